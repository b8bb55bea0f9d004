using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace WeatherReport
{
    /// <summary>
    /// 强类型的本地化字符串资源类
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("WeatherReport.Resource", typeof(Resource).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string AddCityButton
        {
            get { return ResourceManager.GetString("AddCityButton", resourceCulture); }
        }

        public static string ApplicationTitle
        {
            get { return ResourceManager.GetString("ApplicationTitle", resourceCulture); }
        }

        public static string CityExistPrompt
        {
            get { return ResourceManager.GetString("CityExistPrompt", resourceCulture); }
        }

        public static string CityListButton
        {
            get { return ResourceManager.GetString("CityListButton", resourceCulture); }
        }

        public static string CityListPageTitle
        {
            get { return ResourceManager.GetString("CityListPageTitle", resourceCulture); }
        }

        public static string CityNamePrompt
        {
            get { return ResourceManager.GetString("CityNamePrompt", resourceCulture); }
        }

        public static string CurrentCondition
        {
            get { return ResourceManager.GetString("CurrentCondition", resourceCulture); }
        }

        public static string DeleteCityButton
        {
            get { return ResourceManager.GetString("DeleteCityButton", resourceCulture); }
        }

        public static string DeleteCityPrompt
        {
            get { return ResourceManager.GetString("DeleteCityPrompt", resourceCulture); }
        }

        public static string DeleteCityTitle
        {
            get { return ResourceManager.GetString("DeleteCityTitle", resourceCulture); }
        }

        public static string DisableLocationMenu
        {
            get { return ResourceManager.GetString("DisableLocationMenu", resourceCulture); }
        }

        public static string EmptyCityList
        {
            get { return ResourceManager.GetString("EmptyCityList", resourceCulture); }
        }

        public static string EnableLocationMenu
        {
            get { return ResourceManager.GetString("EnableLocationMenu", resourceCulture); }
        }

        public static string ForbidDeletePrompt
        {
            get { return ResourceManager.GetString("ForbidDeletePrompt", resourceCulture); }
        }

        public static string GetCityPrompt
        {
            get { return ResourceManager.GetString("GetCityPrompt", resourceCulture); }
        }

        public static string GetLocationPrompt
        {
            get { return ResourceManager.GetString("GetLocationPrompt", resourceCulture); }
        }

        public static string GetWeatherPrompt
        {
            get { return ResourceManager.GetString("GetWeatherPrompt", resourceCulture); }
        }

        public static string NoDataPrompt
        {
            get { return ResourceManager.GetString("NoDataPrompt", resourceCulture); }
        }

        public static string NoNetworkPrompt
        {
            get { return ResourceManager.GetString("NoNetworkPrompt", resourceCulture); }
        }

        public static string QueryCityButton
        {
            get { return ResourceManager.GetString("QueryCityButton", resourceCulture); }
        }

        public static string QueryCityPageTitle
        {
            get { return ResourceManager.GetString("QueryCityPageTitle", resourceCulture); }
        }

        public static string RefreshButton
        {
            get { return ResourceManager.GetString("RefreshButton", resourceCulture); }
        }

        public static string RemoveStar
        {
            get { return ResourceManager.GetString("RemoveStar", resourceCulture); }
        }

        public static string ReviewButton
        {
            get { return ResourceManager.GetString("ReviewButton", resourceCulture); }
        }

        public static string StarCityButton
        {
            get { return ResourceManager.GetString("StarCityButton", resourceCulture); }
        }
    }
}
