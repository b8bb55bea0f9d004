/*
 * Turns an English weather condition name into its Simplified Chinese text for a WPF binding, but
 * only when the current thread runs under the zh-CN culture. Under any other culture the bound
 * value comes back untouched. Conversion runs one way only: ConvertBack hands the binding engine
 * no value.
 */
using System;

using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Threading;


namespace WeatherReport.Converter
{
    public class ConditionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The culture argument passed in by the binding is ignored; the check reads the
            // thread's culture, and the name must equal "zh-CN" exactly, so "zh-TW" or "zh-Hans"
            // also pass the value through.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            if (currentCulture.Name != "zh-CN")
            {
                return value;
            }

            string conditionString = "";
            // A value that is not a string becomes null here, so it falls to the default branch
            // and the original object is returned as is.
            string condition = value as string;
            // Matching is exact and case-sensitive, so "clear" or "Mostly sunny" reach the default
            // branch.
            switch (condition)
            {
                case "Mostly Sunny":
                    conditionString = "以晴为主";
                    break;
                case "Clear":
                    conditionString = "晴";
                    break;
                case "Partly Sunny":
                    conditionString = "晴间多云";
                    break;
                case "Fog":
                    conditionString = "雾";
                    break;
                case "Chance of Rain":
                    conditionString = "可能有雨";
                    break;
                case "Overcast":
                    conditionString = "阴";
                    break;
                case "Cloudy":
                    conditionString = "多云";
                    break;
                case "Rain":
                    conditionString = "雨";
                    break;
                case "Storm":
                    conditionString = "暴风雨";
                    break;
                case "Chance of Snow":
                    conditionString = "可能有雪";
                    break;
                case "Chance of Snow Showers":
                    conditionString = "可能有雨夹雪";
                    break;
                case "Chance of Showers":
                    conditionString = "可能有阵雨";
                    break;
                case "Snow":
                    conditionString = "雪";
                    break;
                // Any name not listed here, including null, is passed through unchanged, as under
                // other cultures.
                default:
                    return value;
            }
            return conditionString;
        }




        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // UnsetValue tells the binding engine that no value is produced, so an edit in the
            // target never reaches the source.
            return DependencyProperty.UnsetValue;
        }
    }
}
