/*
 * Builds the application bar in code and fills the Pivot on each navigation. There is one item per
 * city in App.CityList, and each item's CityWeather is bound to its own WeatherPivot, which an
 * asynchronous download fills later. The add button opens the city query page.
 */
using System;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace WeatherReport
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// MainPage类的构造函数
        /// </summary>
        public MainPage()
        {
            InitializeComponent();

            //应用程序栏按钮的文字来自资源
            ApplicationBarIconButton addCityButton = new ApplicationBarIconButton();
            addCityButton.Text = Resource.AddCityButton;
            addCityButton.Click += AddCityButton_Click;
            ApplicationBar = new ApplicationBar();
            ApplicationBar.Buttons.Add(addCityButton);
        }

        /// <summary>
        /// 每个被关注的城市一个PivotItem, 并获取它的天气; 选中参数city指定的城市
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            string selectedCity;
            NavigationContext.QueryString.TryGetValue("city", out selectedCity);
            foreach (string city in (App.Current as App).CityList)
            {
                if (city == selectedCity)
                {
                    // Items.Count before the Add is the index the new item will get. For example,
                    // the third city (two items already present) selects index 2. Without a city
                    // parameter selectedCity stays null, so no item is selected here.
                    CityPivot.SelectedIndex = CityPivot.Items.Count;
                }
                WeatherPivot weatherPivot = new WeatherPivot();
                CityPivot.Items.Add(new PivotItem() { Header = city, Content = new CityWeather() { DataContext = weatherPivot } });
                // The DataContext is set before the download starts, so the values GetWeather
                // writes into weatherPivot later reach the control already on the page.
                WeatherManager.GetWeather(city, weatherPivot);
            }
        }

        /// <summary>
        /// 点击添加按钮后打开查询城市的页面
        /// </summary>
        private void AddCityButton_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/QueryCityPage.xaml", UriKind.Relative));
        }
    }
}
