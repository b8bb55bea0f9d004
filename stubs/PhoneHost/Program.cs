// 替身 (stand-in): 手机。它只做手机的那一部分: 创建 App, 引发 Launching, 导航到 /MainPage.xaml, 然后从标准输入读命令:
//   type TEXT     在页面的文本框中输入 TEXT
//   tap LABEL     点击文字是 LABEL 的按钮或应用程序栏按钮
//   tombstone     墓碑化: Deactivated, 新的 App, 没有保留实例的 Activated, 回到原来的页面
// 输入结束时引发 Closing。每个命令之后, 等下载完成, 打印屏幕。可选参数: 天气服务的地址格式
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using WeatherReport;

namespace PhoneHost
{
    public static class Program
    {
        private static readonly UIThread uiThread = new UIThread();

        private static App app;

        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                WeatherManager.ServiceAddressFormat = args[0];
            }
            RunOnUIThread(() =>
            {
                app = new App();
                PhoneApplicationService.Current.RaiseLaunching();
                app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            });
            PrintScreen();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                RunOnUIThread(() => Execute(line));
                PrintScreen();
            }
            RunOnUIThread(() => PhoneApplicationService.Current.RaiseClosing());
        }

        /// <summary>
        /// 应用没有处理的异常结束程序, 如同在手机上
        /// </summary>
        private static void RunOnUIThread(Action action)
        {
            try
            {
                uiThread.Run(action);
            }
            catch (Exception)
            {
                if (!Application.Current.RaiseUnhandledException())
                {
                    throw;
                }
            }
        }

        private static void Execute(string line)
        {
            string command = line.Split(' ')[0];
            string argument = line.Length > command.Length ? line.Substring(command.Length + 1) : "";
            PhoneApplicationPage page = (PhoneApplicationPage)app.RootFrame.Content;
            if (command == "type")
            {
                Descendants(page).OfType<TextBox>().First().Type(argument);
            }
            else if (command == "tap")
            {
                Button button = Descendants(page).OfType<Button>().FirstOrDefault(b => argument.Equals(b.Content));
                ApplicationBarIconButton barButton = page.ApplicationBar == null ? null
                    : page.ApplicationBar.Buttons.Cast<ApplicationBarIconButton>().FirstOrDefault(b => b.Text == argument);
                if (button != null)
                {
                    button.PerformClick();
                }
                else if (barButton != null)
                {
                    barButton.PerformClick();
                }
                else
                {
                    Console.WriteLine("(屏幕上没有按钮 " + argument + ")");
                }
            }
            else if (command == "tombstone")
            {
                Uri source = app.RootFrame.CurrentSource;
                PhoneApplicationService.Current.RaiseDeactivated();
                app = new App();
                PhoneApplicationService.Current.RaiseActivated(false);
                // Only the current page is reopened, with no back stack, whereas a real phone
                // restores the frame's navigation history when a tombstoned application is
                // activated.
                app.RootFrame.Navigate(source);
            }
            else
            {
                Console.WriteLine("(命令: type TEXT, tap LABEL, tombstone)");
            }
        }

        private static IEnumerable<FrameworkElement> Descendants(FrameworkElement element)
        {
            return element.LogicalChildren.SelectMany(child => new FrameworkElement[] { child }.Concat(Descendants(child)));
        }

        private static void PrintScreen()
        {
            PhoneApplicationPage page = (PhoneApplicationPage)app.RootFrame.Content;
            Console.WriteLine("==== " + app.RootFrame.CurrentSource);
            Print(page);
            foreach (ApplicationBarIconButton button in page.ApplicationBar == null ? new object[0] : page.ApplicationBar.Buttons)
            {
                Console.WriteLine("[" + button.Text + "]");
            }
            Console.WriteLine();
        }

        /// <summary>
        /// 打印元素显示的内容: 只有文字和图标的StackPanel打印成一行, Pivot只显示选中的PivotItem
        /// </summary>
        private static void Print(FrameworkElement element)
        {
            List<string> row = element.LogicalChildren.Select(Text).ToList();
            if (Text(element) != null)
            {
                Console.WriteLine(Text(element));
            }
            else if (element is StackPanel && row.Count > 0 && !row.Contains(null))
            {
                Console.WriteLine(string.Join("  ", row));
            }
            else if (element is Pivot)
            {
                Pivot pivot = (Pivot)element;
                List<PivotItem> items = pivot.Items.Cast<PivotItem>().ToList();
                Console.WriteLine(string.Join("  ", items.Select((item, i) => i == pivot.SelectedIndex ? "<" + item.Header + ">" : item.Header)));
                if (items.Count > 0)
                {
                    Print(items[pivot.SelectedIndex]);
                }
            }
            else
            {
                foreach (FrameworkElement child in element.LogicalChildren)
                {
                    Print(child);
                }
            }
        }

        /// <summary>
        /// 文字, 文本框, 按钮和图标显示的内容; 其他元素是null
        /// </summary>
        private static string Text(FrameworkElement element)
        {
            if (element is TextBlock)
            {
                return ((TextBlock)element).Text;
            }
            if (element is TextBox)
            {
                return "|" + ((TextBox)element).Text + "|";
            }
            if (element is Button)
            {
                return "[" + ((Button)element).Content + "]";
            }
            if (element is Image)
            {
                return "(图标 " + ((Image)element).Source?.UriSource + ")";
            }
            return null;
        }
    }
}
