/*
 * Tests for the value converters that the CityWeather template applies to each forecast day:
 * Fahrenheit ranges become Celsius, and day and condition names are translated only when the
 * current culture is zh-CN. The Phone base class sets en-US before each test and restores the
 * culture afterwards, so a test that needs Chinese sets zh-CN itself.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using WeatherReport.Converter;
using Xunit;

namespace WeatherReport.Tests
{
    public class ConverterTests : Phone
    {
        /// <summary>
        /// Calls Convert the way a binding would, with string as target type, no converter
        /// parameter and the current culture.
        /// </summary>
        private static object Convert(System.Windows.Data.IValueConverter converter, string value)
        {
            return converter.Convert(value, typeof(string), null, CultureInfo.CurrentCulture);
        }

        [Fact]
        public void CityWeatherShowsAForecastDayConverted()
        {
            CultureInfo.CurrentCulture = new CultureInfo("zh-CN");
            WeatherPivot weatherPivot = new WeatherPivot();
            weatherPivot.WeatherList = new ObservableCollection<Weather>() { new Weather() { Day = "Mon", Tempreture = "50-68", Condition = "Clear" } };
            CityWeather cityWeather = new CityWeather() { DataContext = weatherPivot };

            // The template runs each converter: 50-68 °F gives (50-32)*5/9 = 10 and (68-32)*5/9 =
            // 20, and Mon and Clear are translated.
            Assert.Equal(new[] { "周一", "10-20", "晴" }, Descendants(cityWeather).OfType<ListBox>().Single().Items.Cast<StackPanel>().Single().Children.OfType<TextBlock>().Select(textBlock => textBlock.Text));
        }

        [Fact]
        public void TemperatureConverterRoundsCelsiusAndKeepsABelowZeroLow()
        {
            // 33 °F gives 0.56, rounded to 1; 45 °F gives 7.22, rounded to 7.
            Assert.Equal("1-7", Convert(new TemperatureConverter(), "33-45"));
            // The minus of a below-zero low is kept apart from the range's own dash: -4 °F gives
            // -20, 20 °F gives -6.67, rounded to -7, so the result is -20--7.
            Assert.Equal("-20--7", Convert(new TemperatureConverter(), "-4-20"));
        }

        [Fact]
        public void ConditionConverterTranslatesListedConditionsOnlyUnderZhCN()
        {
            // Under the default en-US the condition comes back unchanged.
            Assert.Equal("Mostly Sunny", Convert(new ConditionConverter(), "Mostly Sunny"));
            CultureInfo.CurrentCulture = new CultureInfo("zh-CN");
            Assert.Equal("以晴为主", Convert(new ConditionConverter(), "Mostly Sunny"));
            // A condition missing from the list is returned as given, even under zh-CN.
            Assert.Equal("Partly Cloudy", Convert(new ConditionConverter(), "Partly Cloudy"));
        }

        [Fact]
        public void DayConverterTranslatesUnderZhCNAndEmptiesAnUnlistedDay()
        {
            Assert.Equal("Mon", Convert(new DayConverter(), "Mon"));
            CultureInfo.CurrentCulture = new CultureInfo("zh-CN");
            Assert.Equal("周一", Convert(new DayConverter(), "Mon"));
            // An unlisted day gives an empty string instead of the input.
            Assert.Equal("", Convert(new DayConverter(), "Monday"));
        }
    }
}
