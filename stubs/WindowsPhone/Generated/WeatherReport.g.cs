// 替身 (stand-in): Windows Phone 的 XAML 编译器为 App.xaml, MainPage.xaml, QueryCityPage.xaml 和 CityWeather.xaml 生成的代码
// (InitializeComponent 和每个 x:Name 一个字段), 编译进 WeatherReport
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace WeatherReport
{
    public partial class App : Application
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/WeatherReport;component/App.xaml", UriKind.Relative));
        }
    }

    public partial class MainPage : PhoneApplicationPage
    {
        internal Pivot CityPivot;

        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/WeatherReport;component/MainPage.xaml", UriKind.Relative));
            this.CityPivot = (Pivot)this.FindName("CityPivot");
        }
    }

    public partial class QyeryCityPage : PhoneApplicationPage
    {
        internal TextBox CityNameTextBox;

        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/WeatherReport;component/QueryCityPage.xaml", UriKind.Relative));
            this.CityNameTextBox = (TextBox)this.FindName("CityNameTextBox");
        }
    }

    public partial class CityWeather : UserControl
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/WeatherReport;component/CityWeather.xaml", UriKind.Relative));
        }
    }
}
