// 替身 (stand-in): Silverlight for Windows Phone 7 的 System.Windows 应用程序类型, 只含本项目用到的成员
using System.Collections;
using System.Collections.Generic;
using System.Windows.Interop;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
            Host = new SilverlightHost();
            ApplicationLifetimeObjects = new List<object>();
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; private set; }

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// App.xaml 中声明的服务, 如 PhoneApplicationService
        /// </summary>
        public IList ApplicationLifetimeObjects { get; private set; }

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// 读取程序集中嵌入的XAML ("/Assembly;component/Page.xaml") 并构造component
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        /// <summary>
        /// 宿主用: 报告应用未处理的异常, 返回应用是否处理了它
        /// </summary>
        public bool RaiseUnhandledException()
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs();
            if (UnhandledException != null)
            {
                UnhandledException(this, e);
            }
            return e.Handled;
        }
    }

    /// <summary>
    /// Has only Handled, while the Silverlight class also carries the exception in ExceptionObject.
    /// </summary>
    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class DependencyProperty
    {
        public static readonly object UnsetValue = new object();
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 手机的屏幕在这里是标准输出
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// Writes the text to standard output and returns at once, unlike Silverlight, where Show
        /// blocks on a modal dialog and returns a MessageBoxResult.
        /// </summary>
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public SilverlightHost()
        {
            Settings = new Settings();
        }

        public Settings Settings { get; private set; }
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, Globalization.CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, Globalization.CultureInfo culture);
    }
}

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// 只记住图片的地址; 替身不下载也不绘制图片
    /// </summary>
    public class BitmapImage
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; private set; }
    }
}

// 以下两个命名空间只被 using 引用
namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
