/*
 * User control that only loads its XAML-defined layout; it holds no other code.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace WeatherReport
{
    public partial class CityWeather : UserControl
    {
        public CityWeather()
        {
            InitializeComponent();
        }
    }
}
