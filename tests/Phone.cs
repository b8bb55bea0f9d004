/*
 * Base class for the UI tests, which shares one local weather server across every test and gives
 * each test a clean phone. The constructor moves any stored city list into memory, points
 * WeatherManager at the server, sets en-US and sends standard output into Screen; Dispose undoes
 * all of this. Since these steps change process-wide state (the console, the culture, the isolated
 * storage file and the static service State), the assembly attribute turns off parallel test runs.
 * Launch and Descendants give the tests an app started as the phone would start it, and a way to
 * search its element tree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using Microsoft.Phone.Shell;
using PhoneHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeatherReport.Tests
{
    /// <summary>
    /// 每个测试: 独立存储中的城市列表先移开, 测试后恢复; MessageBox 写到标准输出的文字记在 Screen 中;
    /// 天气服务是本机上的 WeatherServer 和它的示例数据
    /// </summary>
    public abstract class Phone : IDisposable
    {
        private const string CityListFile = "CityList.xml";
        /// <summary>
        /// Static, so the port is picked and the server started once per test run, not once per
        /// test.
        /// </summary>
        private static readonly int port = FreePort();
        private static readonly HttpListener weatherServer = WeatherServer.Program.Start(port, Path.Combine(AppContext.BaseDirectory, "data"));
        /// <summary>
        /// Null when no list was stored before the test, so Dispose then deletes whatever the test
        /// wrote.
        /// </summary>
        private readonly byte[] savedCityList;
        private readonly TextWriter console = Console.Out;
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;
        protected readonly StringWriter Screen = new StringWriter();
        protected readonly UIThread UIThread = new UIThread();
        protected readonly string ServiceAddress = string.Format("http://127.0.0.1:{0}/", port);

        protected Phone()
        {
            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (storage.FileExists(CityListFile))
                {
                    using (Stream stream = storage.OpenFile(CityListFile, FileMode.Open))
                    using (MemoryStream copy = new MemoryStream())
                    {
                        stream.CopyTo(copy);
                        savedCityList = copy.ToArray();
                    }
                    // Deleting the file lets each test start with no followed cities.
                    storage.DeleteFile(CityListFile);
                }
            }
            // Set for each test, so a test that points the service elsewhere cannot affect the
            // next one.
            WeatherManager.ServiceAddressFormat = ServiceAddress + "ig/api?weather={0}";
            // en-US keeps the converters from translating, unless a test sets zh-CN itself.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Console.SetOut(Screen);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            CultureInfo.CurrentCulture = culture;
            using (IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (savedCityList != null)
                {
                    using (Stream stream = storage.OpenFile(CityListFile, FileMode.Create))
                    {
                        stream.Write(savedCityList, 0, savedCityList.Length);
                    }
                }
                else if (storage.FileExists(CityListFile))
                {
                    // No list existed before the test, so the one the test wrote is removed.
                    storage.DeleteFile(CityListFile);
                }
            }
        }

        /// <summary>
        /// 如同手机启动应用: 创建App, 引发Launching, 导航到uri
        /// </summary>
        protected App Launch(string uri)
        {
            App app = null;
            UIThread.Run(() =>
            {
                app = new App();
                // Launching clears State, so nothing left by an earlier test can reach this app.
                PhoneApplicationService.Current.RaiseLaunching();
                app.RootFrame.Navigate(new Uri(uri, UriKind.Relative));
            });
            return app;
        }

        protected static IEnumerable<FrameworkElement> Descendants(FrameworkElement element)
        {
            // Walks the logical tree depth-first, giving each child before its own descendants.
            return element.LogicalChildren.SelectMany(child => new FrameworkElement[] { child }.Concat(Descendants(child)));
        }

        private static int FreePort()
        {
            // Port 0 lets the operating system choose a free port; the listener is stopped so the
            // weather server can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int freePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return freePort;
        }
    }
}
