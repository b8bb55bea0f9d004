// 替身 (stand-in): Silverlight for Windows Phone 7 的控件 (System.Windows.Controls), 只含本项目的代码和 XAML 用到的成员; 不做布局和绘制
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace System.Windows.Controls
{
    [ContentProperty("Content")]
    public class ContentControl : FrameworkElement
    {
        private object content;

        public object Content
        {
            get { return content; }
            set
            {
                RemoveLogicalChild(content);
                content = value;
                AddLogicalChild(value);
            }
        }
    }

    public class UserControl : ContentControl
    {
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        /// <summary>
        /// 宿主用: 用户点击按钮
        /// </summary>
        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this, new RoutedEventArgs());
            }
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : FrameworkElement
    {
        /// <summary>
        /// 选中的是文本末尾的这么多字符
        /// </summary>
        private int selectionLength;

        public TextBox()
        {
            Text = "";
        }

        public string Text { get; set; }

        public event RoutedEventHandler GotFocus;

        public void SelectAll()
        {
            selectionLength = Text.Length;
        }

        /// <summary>
        /// 宿主用: 用户点入文本框 (获得焦点) 再输入文字, 输入的文字替换选中的文字
        /// </summary>
        public void Type(string text)
        {
            if (GotFocus != null)
            {
                GotFocus(this, new RoutedEventArgs());
            }
            Text = Text.Substring(0, Text.Length - selectionLength) + text;
            selectionLength = 0;
        }
    }

    public class Image : FrameworkElement
    {
        /// <summary>
        /// Typed as BitmapImage here; in Silverlight, Image.Source is an ImageSource.
        /// </summary>
        public BitmapImage Source { get; set; }
    }

    [ContentProperty("Children")]
    public class StackPanel : FrameworkElement
    {
        public StackPanel()
        {
            Children = new PresentationFrameworkCollection<UIElement>(this);
        }

        public PresentationFrameworkCollection<UIElement> Children { get; private set; }
    }

    /// <summary>
    /// 设置ItemsSource后, 按ItemTemplate为每一项生成元素, 该项是元素的DataContext
    /// </summary>
    [ContentProperty("Items")]
    public class ItemsControl : FrameworkElement
    {
        private IEnumerable itemsSource;

        public ItemsControl()
        {
            Items = new PresentationFrameworkCollection<object>(this);
        }

        public PresentationFrameworkCollection<object> Items { get; private set; }

        public DataTemplate ItemTemplate { get; set; }

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                if (itemsSource is INotifyCollectionChanged)
                {
                    ((INotifyCollectionChanged)itemsSource).CollectionChanged -= ItemsSource_CollectionChanged;
                }
                itemsSource = value;
                if (itemsSource is INotifyCollectionChanged)
                {
                    ((INotifyCollectionChanged)itemsSource).CollectionChanged += ItemsSource_CollectionChanged;
                }
                ItemsSource_CollectionChanged(this, null);
            }
        }

        private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Items.Clear();
            foreach (object item in itemsSource ?? new object[0])
            {
                // Each change rebuilds every element, and a null ItemTemplate makes this throw.
                // Silverlight updates only the changed items and, without a template, shows each
                // item's ToString().
                FrameworkElement element = (FrameworkElement)ItemTemplate.LoadContent();
                element.DataContext = item;
                Items.Add(element);
            }
        }
    }

    public class ListBox : ItemsControl
    {
    }
}
