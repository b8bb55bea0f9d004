/*
 * Holds one forecast entry for display: day, temperature text, condition text and icon. It raises
 * PropertyChanged whenever a setter stores a different value, so a bound view redraws just that
 * field.
 */
using System;
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace WeatherReport
{
    public class Weather : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The name passed must match the property's name exactly, including the spelling
        /// "Tempreture", because bindings look the property up by that string.
        /// </summary>
        private void NotifyPropertyChanged(String property)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        private string day;
        public string Day
        {
            get
            {
                return day;
            }
            set
            {
                // Each setter stores and notifies only on a real change; assigning the value
                // already held raises nothing.
                if (value != day)
                {
                    day = value;
                    NotifyPropertyChanged("Day");
                }
            }
        }
        private string tempreture;
        public string Tempreture
        {
            get
            {
                return tempreture;
            }
            set
            {
                if (tempreture != value)
                {
                    tempreture = value;
                    NotifyPropertyChanged("Tempreture");
                }
            }
        }

        private string condition;
        public string Condition
        {
            get
            {
                return condition;
            }
            set
            {
                if (condition != value)
                {
                    condition = value;
                    NotifyPropertyChanged("Condition");
                }
            }
        }

        private BitmapImage icon;
        public BitmapImage Icon
        {
            get
            {
                return icon;
            }
            set
            {
                // BitmapImage is compared by reference, so a new image object with the same source
                // still counts as a change.
                if (icon != value)
                {
                    icon = value;
                    NotifyPropertyChanged("Icon");
                }
            }
        }
    }
}
