// 替身 (stand-in): Silverlight 的 XAML 解析器, Application.LoadComponent 用它按程序集中嵌入的 XAML 构造元素。
// 只支持本项目四个 XAML 文件用到的写法: 元素, 属性, 属性元素, x:Name, 事件, {StaticResource}, {Binding Path, Converter=...}, DataTemplate
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows
{
    internal class XamlLoader
    {
        internal static readonly XNamespace Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// XAML 的根对象, 事件处理函数和 x:Name 都属于它
        /// </summary>
        private readonly object component;

        private XamlLoader(object component)
        {
            this.component = component;
        }

        internal static void Load(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new string[] { ";component/" }, StringSplitOptions.None);
            new XamlLoader(component).Fill(component, Read(Assembly.Load(parts[0]), parts[1]), new List<object>());
        }

        /// <summary>
        /// 读取程序集中嵌入的XAML, 没有时返回null
        /// </summary>
        internal static XElement Read(Assembly assembly, string name)
        {
            using (Stream stream = assembly.GetManifestResourceStream(name))
            {
                return stream == null ? null : XElement.Load(stream);
            }
        }

        private object Create(XElement element, List<object> ancestors)
        {
            if (element.Name == Presentation + "DataTemplate")
            {
                return new DataTemplate(() => Create(element.Elements().Single(), ancestors));
            }
            object obj = Activator.CreateInstance(FindType(element.Name));
            Fill(obj, element, ancestors);
            return obj;
        }

        /// <summary>
        /// 默认命名空间的元素在 System.Windows.Controls 或 System.Windows 中, clr-namespace: 的按命名空间和名称查找
        /// </summary>
        private Type FindType(XName name)
        {
            string[] namespaces = name.Namespace == Presentation
                ? new string[] { "System.Windows.Controls", "System.Windows" }
                : new string[] { name.NamespaceName.Replace("clr-namespace:", "").Split(';')[0] };
            foreach (string ns in namespaces)
            {
                Type type = typeof(XamlLoader).Assembly.GetType(ns + "." + name.LocalName) ?? component.GetType().Assembly.GetType(ns + "." + name.LocalName);
                if (type != null)
                {
                    return type;
                }
            }
            throw new InvalidOperationException("XAML 中的元素 " + name + " 找不到类型");
        }

        private void Fill(object obj, XElement element, List<object> ancestors)
        {
            Type type = obj.GetType();
            ancestors = new List<object>(ancestors) { obj };
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == Xaml + "Name")
                {
                    ((FrameworkElement)component).Names[attribute.Value] = obj;
                }
                if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace != XNamespace.None)
                {
                    continue;
                }
                EventInfo eventInfo = type.GetEvent(attribute.Name.LocalName);
                PropertyInfo property = type.GetProperty(attribute.Name.LocalName);
                if (eventInfo != null)
                {
                    MethodInfo handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? throw new InvalidOperationException("找不到事件处理函数 " + attribute.Value);
                    eventInfo.AddEventHandler(obj, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, handler));
                }
                else if (property != null && attribute.Value.StartsWith("{Binding"))
                {
                    // {Binding Path} 或 {Binding Path, Converter={StaticResource key}}
                    string[] parts = attribute.Value.Substring(8, attribute.Value.Length - 9).Split(',');
                    IValueConverter converter = parts.Length > 1 ? (IValueConverter)FindResource(parts[1].Trim().Replace("Converter=", ""), ancestors) : null;
                    ((FrameworkElement)obj).SetBinding(property, parts[0].Trim().Replace("Path=", ""), converter);
                }
                else if (property != null)
                {
                    // Unlike the Silverlight parser, which turns attribute text into the
                    // property's type with type converters, this stub passes the raw string, so
                    // only string properties and StaticResource values can be set this way.
                    property.SetValue(obj, attribute.Value.StartsWith("{StaticResource") ? FindResource(attribute.Value, ancestors) : attribute.Value);
                }
                // 替身没有的布局属性 (Margin, Orientation ...) 跳过
            }
            foreach (XElement child in element.Elements())
            {
                // 属性元素 <Type.Property> 的子元素设置到该属性, 其他子元素设置到 ContentProperty
                bool isPropertyElement = child.Name.LocalName.Contains(".");
                PropertyInfo property = type.GetProperty(isPropertyElement
                    ? child.Name.LocalName.Split('.')[1]
                    : ((ContentPropertyAttribute)Attribute.GetCustomAttribute(type, typeof(ContentPropertyAttribute))).Name);
                foreach (XElement item in isPropertyElement ? child.Elements() : new XElement[] { child })
                {
                    object value = Create(item, ancestors);
                    object current = property.GetValue(obj);
                    if (current is IDictionary)
                    {
                        ((IDictionary)current).Add((string)item.Attribute(Xaml + "Key"), value);
                    }
                    else if (current is IList)
                    {
                        ((IList)current).Add(value);
                    }
                    else
                    {
                        property.SetValue(obj, value);
                    }
                }
            }
        }

        /// <summary>
        /// {StaticResource key}: 从近到远在祖先元素的 Resources 中查找
        /// </summary>
        private static object FindResource(string markup, List<object> ancestors)
        {
            string key = markup.Replace("{StaticResource", "").TrimEnd('}').Trim();
            // Unlike Silverlight, where a StaticResource not found on any ancestor is still looked
            // up in Application.Resources, this stub searches only the ancestors of the element
            // and throws when none of them has the key.
            FrameworkElement owner = ancestors.OfType<FrameworkElement>().LastOrDefault(element => element.Resources.ContainsKey(key))
                ?? throw new InvalidOperationException("找不到资源 " + key);
            return owner.Resources[key];
        }
    }
}
