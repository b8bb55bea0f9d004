/*
 * xUnit tests that drive the whole App through the Phone base class: cities are added through the
 * query page, empty and duplicate names are refused, and the list is persisted and carried across
 * closing and tombstoning. Each test launches an App on the base UIThread, then raises lifecycle
 * events on PhoneApplicationService.Current the way the phone would. Results are checked on
 * App.CityList, on what CityListManager.Load reads back, on the frame's current page and URI, and
 * on the prompts captured in Screen.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Xunit;

namespace WeatherReport.Tests
{
    public class AppTests : Phone
    {
        /// <summary>
        /// 打开查询城市页面, 输入城市名称并点击查询
        /// </summary>
        private void AddCity(App app, string name)
        {
            // The page is opened only when it is not already shown, because a refused name leaves
            // the app on the query page while a successful add moves it elsewhere.
            UIThread.Run(() =>
            {
                if (!(app.RootFrame.Content is QyeryCityPage))
                {
                    app.RootFrame.Navigate(new Uri("/QueryCityPage.xaml", UriKind.Relative));
                }
                QyeryCityPage page = (QyeryCityPage)app.RootFrame.Content;
                ((TextBox)page.FindName("CityNameTextBox")).Type(name);
                // Single requires exactly one Button among the page's descendants and throws
                // otherwise.
                Descendants(page).OfType<Button>().Single().PerformClick();
            });
        }

        [Fact]
        public void AnAddedCityIsFollowedSavedAndShownSelected()
        {
            App app = Launch("/MainPage.xaml");
            AddCity(app, "上海");
            AddCity(app, "北京");

            Assert.Equal(new[] { "上海", "北京" }, app.CityList);
            Assert.Equal(new[] { "上海", "北京" }, CityListManager.Load());
            // After an add the frame is on MainPage, with the last added city passed
            // percent-escaped in the city query parameter.
            Assert.Equal("/MainPage.xaml?city=%E5%8C%97%E4%BA%AC", app.RootFrame.CurrentSource.OriginalString);
            Pivot pivot = (Pivot)((MainPage)app.RootFrame.Content).FindName("CityPivot");
            Assert.Equal("北京", ((PivotItem)pivot.Items[pivot.SelectedIndex]).Header);
        }

        [Fact]
        public void AnEmptyOrFollowedNameIsRefusedWithItsPrompt()
        {
            App app = Launch("/QueryCityPage.xaml");
            AddCity(app, "");
            // An empty name prints only the name prompt, and the list stays empty.
            Assert.Equal(Resource.CityNamePrompt + Environment.NewLine, Screen.ToString());
            Assert.Empty(app.CityList);

            AddCity(app, "北京");
            AddCity(app, "北京");
            // EndsWith, because Screen still holds the prompt from the empty name entered earlier
            // in this test.
            Assert.EndsWith(Resource.CityExistPrompt + Environment.NewLine, Screen.ToString());
            Assert.Equal(new[] { "北京" }, CityListManager.Load());
            // A refused duplicate stays on the query page instead of returning to MainPage.
            Assert.IsType<QyeryCityPage>(app.RootFrame.Content);
        }

        [Fact]
        public void ANewLaunchLoadsTheSavedCities()
        {
            App app = Launch("/MainPage.xaml");
            Assert.Empty(app.CityList);
            AddCity(app, "北京");
            UIThread.Run(() => PhoneApplicationService.Current.RaiseClosing());

            // The second Launch builds a new App, and its list must come from the storage written
            // before it.
            Assert.Equal(new[] { "北京" }, Launch("/MainPage.xaml").CityList);
        }

        [Fact]
        public void ATombstonedAppGetsItsCitiesBackFromState()
        {
            App app = Launch("/MainPage.xaml");
            // 没有存储的城市只在State中
            app.CityList.Add("广州");
            UIThread.Run(() => PhoneApplicationService.Current.RaiseDeactivated());
            // A new App created without Launching stands for the instance the phone builds after
            // tombstoning; the stub keeps State in a static dictionary, so it survives.
            App activated = new App();
            UIThread.Run(() => PhoneApplicationService.Current.RaiseActivated(false));
            // Same, not Equal: the list object put into State is the one handed back, with nothing
            // copied in between.
            Assert.Same(app.CityList, activated.CityList);

            // 保留了实例的应用不读State
            UIThread.Run(() => PhoneApplicationService.Current.RaiseDeactivated());
            // Clearing the list first shows whether Activated with a preserved instance writes
            // State back into it; it must not.
            activated.CityList = null;
            UIThread.Run(() => PhoneApplicationService.Current.RaiseActivated(true));
            Assert.Null(activated.CityList);
        }
    }
}
