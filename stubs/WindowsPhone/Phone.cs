// 替身 (stand-in): Windows Phone SDK 的页面, 导航和应用服务 (Microsoft.Phone.Controls, Microsoft.Phone.Shell, System.Windows.Navigation),
// 只含本项目用到的成员, 以及宿主 (手机) 引发生命周期事件和点击的方法
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public Uri CurrentSource { get; private set; }

        /// <summary>
        /// 导航到 "/Page.xaml?k=v": 创建这个XAML的x:Class指定的页面, 查询参数放入NavigationContext
        /// </summary>
        public bool Navigate(Uri source)
        {
            // Unlike Silverlight, where Navigate only starts an asynchronous navigation and the
            // page, Navigated and OnNavigatedTo come later, this stub builds the page, raises
            // Navigated and calls OnNavigatedTo before it returns, so a caller can read Content
            // and CurrentSource right after the call.
            string[] parts = source.OriginalString.TrimStart('/').Split('?');
            Assembly assembly = Application.Current.GetType().Assembly;
            XElement xaml = XamlLoader.Read(assembly, parts[0]);
            Type pageType = xaml == null ? null : assembly.GetType((string)xaml.Attribute(XamlLoader.Xaml + "Class"));
            if (pageType == null)
            {
                if (NavigationFailed != null)
                {
                    NavigationFailed(this, new NavigationFailedEventArgs());
                }
                return false;
            }
            Dictionary<string, string> queryString = new Dictionary<string, string>();
            foreach (string pair in parts.Length > 1 ? parts[1].Split('&') : new string[0])
            {
                string[] keyValue = pair.Split('=');
                queryString[keyValue[0]] = Uri.UnescapeDataString(keyValue[1]);
            }
            PhoneApplicationPage page = (PhoneApplicationPage)Activator.CreateInstance(pageType);
            page.NavigationService = new NavigationService(this);
            page.NavigationContext = new NavigationContext(queryString);
            Content = page;
            CurrentSource = source;
            NavigationEventArgs e = new NavigationEventArgs();
            if (Navigated != null)
            {
                Navigated(this, e);
            }
            page.OnNavigatedTo(e);
            return true;
        }
    }

    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; internal set; }

        public Microsoft.Phone.Shell.ApplicationBar ApplicationBar { get; set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }

    public class Pivot : ItemsControl
    {
        public int SelectedIndex { get; set; }
    }

    public class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        /// <summary>
        /// 系统为墓碑化的应用保留State, 新的应用实例激活时仍能读到
        /// </summary>
        private static readonly Dictionary<string, object> state = new Dictionary<string, object>();

        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IDictionary<string, object> State
        {
            get { return state; }
        }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;

        /// <summary>
        /// 宿主用: 应用从开始菜单启动, 没有保留的State
        /// </summary>
        public void RaiseLaunching()
        {
            state.Clear();
            if (Launching != null)
            {
                Launching(this, new LaunchingEventArgs());
            }
        }

        /// <summary>
        /// 宿主用: 应用回到前台
        /// </summary>
        public void RaiseActivated(bool isApplicationInstancePreserved)
        {
            if (Activated != null)
            {
                Activated(this, new ActivatedEventArgs(isApplicationInstancePreserved));
            }
        }

        /// <summary>
        /// 宿主用: 应用转入后台
        /// </summary>
        public void RaiseDeactivated()
        {
            if (Deactivated != null)
            {
                Deactivated(this, new DeactivatedEventArgs());
            }
        }

        /// <summary>
        /// 宿主用: 应用关闭
        /// </summary>
        public void RaiseClosing()
        {
            if (Closing != null)
            {
                Closing(this, new ClosingEventArgs());
            }
        }
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
        public ActivatedEventArgs(bool isApplicationInstancePreserved)
        {
            IsApplicationInstancePreserved = isApplicationInstancePreserved;
        }

        public bool IsApplicationInstancePreserved { get; private set; }
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ApplicationBar
    {
        public ApplicationBar()
        {
            Buttons = new List<ApplicationBarIconButton>();
        }

        public IList Buttons { get; private set; }
    }

    public class ApplicationBarIconButton
    {
        public string Text { get; set; }

        public event EventHandler Click;

        /// <summary>
        /// 宿主用: 用户点击应用程序栏按钮
        /// </summary>
        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }
}

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
    }

    public sealed class NavigationContext
    {
        internal NavigationContext(IDictionary<string, string> queryString)
        {
            QueryString = queryString;
        }

        public IDictionary<string, string> QueryString { get; private set; }
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}
