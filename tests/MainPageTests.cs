/*
 * Tests of the start page against the local weather server started in the Phone base class.
 * ShowCities saves a city list, then launches the app, so MainPage builds one PivotItem per saved
 * city and downloads its weather. Each test then reads the page's text blocks and images, or the
 * prompts captured in Screen.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Xunit;

namespace WeatherReport.Tests
{
    public class MainPageTests : Phone
    {
        /// <summary>
        /// 关注cities, 启动应用并导航到uri, 等天气下载完成
        /// </summary>
        private App ShowCities(string uri, params string[] cities)
        {
            // Saving before Launch is required: the App reads the stored list while it starts.
            CityListManager.Save(new ObservableCollection<string>(cities));
            return Launch(uri);
        }

        /// <summary>
        /// 第index个城市的CityWeather显示的文字
        /// </summary>
        private static string[] Texts(MainPage page, int index)
        {
            PivotItem pivotItem = (PivotItem)((Pivot)page.FindName("CityPivot")).Items[index];
            // Only TextBlocks inside the item's CityWeather count, in depth-first order.
            return Descendants((CityWeather)pivotItem.Content).OfType<TextBlock>().Select(textBlock => textBlock.Text).ToArray();
        }

        [Fact]
        public void TheStartPageHasAPivotItemForEachFollowedCityAndAnAddCityButton()
        {
            App app = ShowCities("/MainPage.xaml", "北京", "上海");
            MainPage page = (MainPage)app.RootFrame.Content;

            // One PivotItem per city, in the saved order, with the name as header.
            Assert.Equal(new object[] { "北京", "上海" }, ((Pivot)page.FindName("CityPivot")).Items.Cast<PivotItem>().Select(pivotItem => pivotItem.Header));
            ApplicationBarIconButton addCityButton = (ApplicationBarIconButton)page.ApplicationBar.Buttons.Cast<object>().Single();
            Assert.Equal(Resource.AddCityButton, addCityButton.Text);
            // The add button's click handler navigates the frame to the query page.
            addCityButton.PerformClick();
            Assert.IsType<QyeryCityPage>(app.RootFrame.Content);
        }

        [Fact]
        public void ACityShowsTheWeatherOfItsCode()
        {
            MainPage page = (MainPage)ShowCities("/MainPage.xaml", "北京").RootFrame.Content;

            // Under en-US the day and condition texts are not translated.
            Assert.Equal(new[] { "2026-12-13 08:00:00 +0000", "Mostly Sunny", "Humidity: 27%", "Wind: N at 9 mph",
                "Sun", "-4-7", "Clear", "Mon", "-5-5", "Partly Sunny", "Tue", "-7-2", "Chance of Snow", "Wed", "-9-1", "Overcast" }, Texts(page, 0));
            Image icon = Descendants(page).OfType<Image>().Last();
            // The last Image is the forecast's icon; its path is resolved against the local
            // service address.
            Assert.Equal(new Uri(ServiceAddress + "ig/images/weather/cloudy.gif"), icon.Source.UriSource);
            // A successful download prints no prompt.
            Assert.Equal("", Screen.ToString());
        }

        [Fact]
        public void ANameNotInTheTableGoesAsTypedAndAnUnknownPlaceHasNoData()
        {
            MainPage page = (MainPage)ShowCities("/MainPage.xaml", "Shanghai", "纽约").RootFrame.Content;

            // Shanghai is not a key in the table, so it is sent to the service exactly as typed.
            Assert.Equal("Light rain", Texts(page, 0)[1]);
            // An unknown place gets no data, so every text stays null and the no-data prompt is
            // shown once.
            Assert.All(Texts(page, 1), text => Assert.Null(text));
            Assert.Equal(Resource.NoDataPrompt + Environment.NewLine, Screen.ToString());
        }

        [Fact]
        public void AFailedDownloadShowsTheNoNetworkPrompt()
        {
            // A loopback address where the test expects no server to answer; the Phone constructor
            // sets the format again for the next test.
            WeatherManager.ServiceAddressFormat = "http://127.0.0.1:1/ig/api?weather={0}";
            ShowCities("/MainPage.xaml", "北京");

            Assert.Equal(Resource.NoNetworkPrompt + Environment.NewLine, Screen.ToString());
        }
    }
}
