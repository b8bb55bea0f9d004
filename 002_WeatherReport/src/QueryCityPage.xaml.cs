/*
 * Page where the user adds a city by name. On Query it rejects an empty name or one already in the
 * app-wide city list. Otherwise it appends the name, saves the whole list through CityListManager,
 * and navigates to the main page. The city goes into the URI as an escaped query parameter, so
 * names with spaces or symbols arrive intact.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace WeatherReport
{
    public partial class QyeryCityPage : PhoneApplicationPage
    {
        /// <summary>
        /// QyeryCityPage类的构造函数
        /// </summary>
        public QyeryCityPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 点击Query后的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryButton_Click(object sender, RoutedEventArgs e)
        {
            //判断文本框中是否输入有效的数据
            if (string.IsNullOrEmpty(CityNameTextBox.Text))
            {
                // Reached only for null or zero-length text; a name made only of spaces passes on
                // to the next checks.
                MessageBox.Show(Resource.CityNamePrompt);
                return;
            }
            //判断记录中是否有和输入字符串的城市
            if ((App.Current as App).CityList.Contains(CityNameTextBox.Text))
            {
                // The list's Contains uses exact string equality, so "Beijing" and "beijing" count
                // as different cities.
                MessageBox.Show(Resource.CityExistPrompt);
                return;
            }

            //添加城市名称到城市记录便变量中
            (App.Current as App).CityList.Add(CityNameTextBox.Text);
            //存储城市名称到独立的存储空间
            CityListManager.Save((App.Current as App).CityList);
            //导航到天气页面
            this.NavigationService.Navigate(new Uri(string.Format("/MainPage.xaml?city={0}", Uri.EscapeDataString(CityNameTextBox.Text)), UriKind.Relative));
        }

        /// <summary>
        /// Selecting all the text on focus lets a new name overwrite the previous entry in one
        /// step.
        /// </summary>
        private void CityNameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            CityNameTextBox.SelectAll();
        }
    }
}
