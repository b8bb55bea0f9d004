/*
 * Binding value converter that turns three-letter English weekday abbreviations into Chinese
 * weekday names, but only when the current thread culture is zh-CN. Under any other culture the
 * value is returned unchanged. Converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Globalization;
using System.Threading;

namespace WeatherReport.Converter
{
    public class DayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The culture argument passed in by the binding is ignored; the thread's culture
            // decides whether to translate.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            // The match is exact, so "Mon" stays "Mon" under "en-US" and also under "zh-TW".
            if (currentCulture.Name != "zh-CN") return value;
            // Under zh-CN, an input that matches no case comes back as this empty string, not as
            // the original value; so does a non-string input, because day is then null.
            string result = "";
            string day = value as string;
            switch (day)
            {
                case "Mon":
                    result = "周一";
                    break;
                case "Tue":
                    result = "周二";
                    break;
                case "Wed":
                    result = "周三";
                    break;
                case "Thu":
                    result = "周四";
                    break;
                case "Fri":
                    result = "周五";
                    break;
                case "Sat":
                    result = "周六";
                    break;
                case "Sun":
                    result = "周日";
                    break;                                
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            // Returning UnsetValue hands no value back to the binding, so edits in the target
            // never reach the source.
            return DependencyProperty.UnsetValue;
        }
    }
}
