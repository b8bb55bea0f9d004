/*
 * Fetches one city's weather as XML and writes it into a WeatherPivot. GetWeather turns the name
 * into a code through CityCode.CityCodeDic, or keeps the name itself, fills ServiceAddressFormat
 * with it and starts an asynchronous download. When the download completes, the handler parses the
 * reply. It shows a message box on a network error or on a problem_cause element. Otherwise it
 * fills the current conditions and builds a new forecast list. Data reads the data attribute of a
 * named child element.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using ChinaCityCode;

namespace WeatherReport
{
    /// <summary>
    /// 从天气服务获取城市的天气
    /// </summary>
    public static class WeatherManager
    {
        /// <summary>
        /// 天气服务的地址格式, {0}是城市代码
        /// </summary>
        public static string ServiceAddressFormat = "http://www.google.com/ig/api?weather={0}";

        /// <summary>
        /// 下载城市的天气, 完成后填入weatherPivot
        /// </summary>
        public static void GetWeather(string city, WeatherPivot weatherPivot)
        {
            //城市代码表中没有的城市用输入的名称查询
            string code;
            if (!CityCode.CityCodeDic.TryGetValue(city, out code))
            {
                code = city;
            }
            // A city that is not in the table, for example "Paris", is sent as its own name,
            // giving ...?weather=Paris with the default format.
            Uri address = new Uri(string.Format(ServiceAddressFormat, code));
            WebClient webClient = new WebClient();
            webClient.DownloadStringCompleted += (sender, e) =>
            {
                if (e.Error != null)
                {
                    MessageBox.Show(Resource.NoNetworkPrompt);
                    return;
                }
                // A reply with no weather element, or a later missing element or data attribute,
                // throws inside this handler, and no fields are filled after that point.
                XElement weather = XElement.Parse(e.Result).Element("weather");
                //天气服务不认识这个城市
                if (weather.Element("problem_cause") != null)
                {
                    MessageBox.Show(Resource.NoDataPrompt);
                    return;
                }
                XElement current = weather.Element("current_conditions");
                weatherPivot.UpdateTime = Data(weather.Element("forecast_information"), "current_date_time");
                weatherPivot.CurrentCondition = Data(current, "condition");
                weatherPivot.CurrentHumidity = Data(current, "humidity");
                weatherPivot.CurrentWind = Data(current, "wind_condition");
                //图标的路径相对于天气服务的地址
                weatherPivot.CurrentIcon = new BitmapImage(new Uri(address, Data(current, "icon")));
                ObservableCollection<Weather> weatherList = new ObservableCollection<Weather>();
                foreach (XElement forecast in weather.Elements("forecast_conditions"))
                {
                    // The temperature text is low and high joined by a hyphen; for example, low 3
                    // and high 12 give "3-12".
                    weatherList.Add(new Weather()
                    {
                        Day = Data(forecast, "day_of_week"),
                        Tempreture = Data(forecast, "low") + "-" + Data(forecast, "high"),
                        Condition = Data(forecast, "condition"),
                        Icon = new BitmapImage(new Uri(address, Data(forecast, "icon")))
                    });
                }
                // The list is assigned only after all forecast elements are added, so WeatherList
                // never holds a partly built list.
                weatherPivot.WeatherList = weatherList;
            };
            // This returns before the download finishes. Until the handler above runs,
            // weatherPivot keeps whatever values it had.
            webClient.DownloadStringAsync(address);
        }

        /// <summary>
        /// 子元素name的data属性
        /// </summary>
        private static string Data(XElement element, string name)
        {
            // A missing child or data attribute throws NullReferenceException; an empty data
            // attribute returns an empty string.
            return element.Element(name).Attribute("data").Value;
        }
    }
}
