/*
 * Rewrites a Fahrenheit range string "low-high" as a Celsius range, with each end rounded to a
 * whole number.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;


namespace WeatherReport.Converter
{
    public class TemperatureConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The input must be a non-null string with a '-' after its first character; otherwise
            // IndexOf gives -1 and Substring throws.
            string temperature = value as string;
            // The separator is the first '-' after the first character, so a low below 0°F
            // ("-4-20") keeps its sign.
            string start = temperature.Substring(0, temperature.IndexOf('-', 1));
            string end = temperature.Substring(temperature.IndexOf('-', 1) + 1);
            // Example: "50-68" gives (50-32)*5/9 = 10 and (68-32)*5/9 = 20, so "10-20"; "-4-20"
            // gives -20 and -6.67, which rounds to "-20--7".
            double startCelsius = (double.Parse(start) - 32) * 5 / 9;
            double endCelsius = (double.Parse(end) - 32) * 5 / 9;
            return string.Format("{0}-{1}", Math.Round(startCelsius), Math.Round(endCelsius));
        }




        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
