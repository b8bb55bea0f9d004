/*
 * Holds what the weather view shows for one place: the update time, the current condition,
 * humidity, wind and icon, plus the list of forecast entries. Every setter follows the pattern of
 * Weather, raising PropertyChanged with the property's name only when a different value is stored.
 * Changes inside the list travel separately, through the collection and through each entry.
 */
using System;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace WeatherReport
{
    public class WeatherPivot : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String property)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// The time is kept as text exactly as assigned; nothing here parses or formats it.
        /// </summary>
        private string updateTime;
        public string UpdateTime
        {
            get
            {
                return updateTime;
            }
            set
            {
                if (updateTime != value)
                {
                    updateTime = value;
                    NotifyPropertyChanged("UpdateTime");
                }
            }
        }

        private string currentCondition;
        public string CurrentCondition
        {
            get
            {
                return currentCondition;
            }
            set
            {
                if (currentCondition != value)
                {
                    currentCondition = value;
                    NotifyPropertyChanged("CurrentCondition");
                }
            }
        }

        private string currentHumidity;
        public string CurrentHumidity
        {
            get
            {
                return currentHumidity;
            }
            set
            {
                if (currentHumidity != value)
                {
                    currentHumidity = value;
                    NotifyPropertyChanged("CurrentHumidity");
                }
            }
        }
        private string currentWind;
        public string CurrentWind
        {
            get
            {
                return currentWind;
            }
            set
            {
                if (currentWind != value)
                {
                    currentWind = value;
                    NotifyPropertyChanged("CurrentWind");
                }
            }
        }
        private BitmapImage currentIcon;
        public BitmapImage CurrentIcon
        {
            get
            {
                return currentIcon;
            }
            set
            {
                // Reference comparison, as for Weather.Icon.
                if (currentIcon != value)
                {
                    currentIcon = value;
                    NotifyPropertyChanged("CurrentIcon");
                }
            }
        }

        private ObservableCollection<Weather> weatherList;
        /// <summary>
        /// Three levels notify independently: replacing the collection raises "WeatherList", adding
        /// or removing entries raises the collection's CollectionChanged, and editing an entry
        /// raises that Weather's own PropertyChanged.
        /// </summary>
        public ObservableCollection<Weather> WeatherList
        {
            get
            {
                return weatherList;
            }
            set
            {
                // The check is by reference, so assigning the same collection again after changing
                // its contents raises nothing here.
                if (weatherList != value)
                {
                    weatherList = value;
                    NotifyPropertyChanged("WeatherList");
                }
            }
        }
    }


}
