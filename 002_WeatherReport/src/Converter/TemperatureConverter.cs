using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;


namespace WeatherReport.Converter
{
    /// <summary>
    /// Expects a Fahrenheit range of the form "low-high" and returns rounded Celsius. For example,
    /// "50-68" becomes "10-20".
    /// </summary>
    public class TemperatureConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string tmpString = value as string;
            // The separator is the first '-' after the first character, so a low below 0°F
            // ("-4-20") keeps its sign.
            string start = tmpString.Substring(0, tmpString.IndexOf('-', 1));
            string end = tmpString.Substring(tmpString.IndexOf('-', 1) + 1);
            double start2 = (double.Parse(start) - 32) * 5 / 9;
            double end2 = (double.Parse(end) - 32) * 5 / 9;
            // Math.Round rounds halves to even. For example, 32.9°F gives 0.5 and shows as 0,
            // while 33°F gives 0.56 and shows as 1.
            string result = string.Format("{0}-{1}", Math.Round(start2), Math.Round(end2));
            return result;
        }




        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
