/*
 * Keeps the followed city names as XML in the application's isolated storage, in one fixed file.
 * Load returns a new empty collection when the file does not exist and otherwise deserializes it.
 * Save opens with FileMode.Create, so an existing file is truncated and fully replaced. Each call
 * opens the user store and disposes it again, so no state is kept between calls.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace WeatherReport
{
    /// <summary>
    /// 在独立存储空间中存储和读取被关注的城市列表
    /// </summary>
    public static class CityListManager
    {
        /// <summary>
        /// 存储城市列表的文件
        /// </summary>
        private const string CityListFile = "CityList.xml";

        /// <summary>
        /// 读取存储的城市列表, 还没有存储过时返回空的列表
        /// </summary>
        public static ObservableCollection<string> Load()
        {
            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!storage.FileExists(CityListFile))
                {
                    return new ObservableCollection<string>();
                }
                using (IsolatedStorageFileStream stream = storage.OpenFile(CityListFile, FileMode.Open))
                {
                    // If the file exists but does not hold a valid serialized collection,
                    // Deserialize throws InvalidOperationException, and the exception reaches the
                    // caller.
                    return (ObservableCollection<string>)new XmlSerializer(typeof(ObservableCollection<string>)).Deserialize(stream);
                }
            }
        }

        /// <summary>
        /// 存储城市列表, 替换以前存储的
        /// </summary>
        public static void Save(ObservableCollection<string> cityList)
        {
            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication())
            using (IsolatedStorageFileStream stream = storage.OpenFile(CityListFile, FileMode.Create))
            {
                new XmlSerializer(typeof(ObservableCollection<string>)).Serialize(stream, cityList);
            }
        }
    }
}
