// 替身 (stand-in): Silverlight for Windows Phone 7 的元素树 (System.Windows): 逻辑树, 名称, 资源, 继承的 DataContext 和绑定
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;

namespace System.Windows
{
    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        private readonly List<FrameworkElement> logicalChildren = new List<FrameworkElement>();
        private readonly List<BindingExpression> bindings = new List<BindingExpression>();
        private object dataContext;
        private object boundSource;

        /// <summary>
        /// x:Name 登记的元素
        /// </summary>
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public FrameworkElement()
        {
            Resources = new Dictionary<string, object>();
        }

        public FrameworkElement Parent { get; private set; }

        public Dictionary<string, object> Resources { get; private set; }

        /// <summary>
        /// 宿主用: 逻辑子元素
        /// </summary>
        public IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return logicalChildren; }
        }

        /// <summary>
        /// 没有设置时继承父元素的DataContext
        /// </summary>
        public object DataContext
        {
            get { return dataContext ?? (Parent == null ? null : Parent.DataContext); }
            set
            {
                dataContext = value;
                UpdateBindings();
            }
        }

        public object FindName(string name)
        {
            // Throws KeyNotFoundException for an unknown name, whereas Silverlight's FindName
            // returns null when nothing matches.
            return Names[name];
        }

        internal void SetBinding(PropertyInfo property, string path, IValueConverter converter)
        {
            bindings.Add(new BindingExpression() { Property = property, Path = path, Converter = converter });
        }

        internal void AddLogicalChild(object child)
        {
            FrameworkElement element = child as FrameworkElement;
            if (element != null)
            {
                element.Parent = this;
                logicalChildren.Add(element);
                element.UpdateBindings();
            }
        }

        internal void RemoveLogicalChild(object child)
        {
            FrameworkElement element = child as FrameworkElement;
            if (element != null && logicalChildren.Remove(element))
            {
                element.Parent = null;
            }
        }

        /// <summary>
        /// DataContext改变后重新计算本元素和子元素的绑定, 并监听新数据源的PropertyChanged
        /// </summary>
        private void UpdateBindings()
        {
            object source = DataContext;
            if (bindings.Count > 0 && source != boundSource)
            {
                if (boundSource is INotifyPropertyChanged)
                {
                    ((INotifyPropertyChanged)boundSource).PropertyChanged -= Source_PropertyChanged;
                }
                boundSource = source;
                if (source is INotifyPropertyChanged)
                {
                    ((INotifyPropertyChanged)source).PropertyChanged += Source_PropertyChanged;
                }
            }
            foreach (BindingExpression binding in bindings)
            {
                Apply(binding);
            }
            foreach (FrameworkElement child in logicalChildren.ToArray())
            {
                child.UpdateBindings();
            }
        }

        private void Source_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (BindingExpression binding in bindings)
            {
                if (binding.Path == e.PropertyName)
                {
                    Apply(binding);
                }
            }
        }

        private void Apply(BindingExpression binding)
        {
            object source = DataContext;
            if (source == null)
            {
                return;
            }
            PropertyInfo sourceProperty = source.GetType().GetProperty(binding.Path);
            if (sourceProperty == null)
            {
                // A bad path throws here, whereas Silverlight does not throw and only reports the
                // binding error in debug output. Path is also a single property name, with no
                // dotted or indexed paths.
                throw new InvalidOperationException(string.Format("绑定路径 {0} 不在 {1} 中", binding.Path, source.GetType()));
            }
            object value = sourceProperty.GetValue(source);
            if (binding.Converter != null)
            {
                value = binding.Converter.Convert(value, binding.Property.PropertyType, null, CultureInfo.CurrentCulture);
            }
            if (!Equals(binding.Property.GetValue(this), value))
            {
                binding.Property.SetValue(this, value);
            }
        }

        private class BindingExpression
        {
            public PropertyInfo Property;
            public string Path;
            public IValueConverter Converter;
        }
    }

    /// <summary>
    /// 子元素集合: 加入的元素成为所有者的逻辑子元素
    /// </summary>
    public class PresentationFrameworkCollection<T> : Collection<T>
    {
        private readonly FrameworkElement owner;

        internal PresentationFrameworkCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Only insertion and Clear update the logical tree. Remove and the indexer setter leave
        /// the old element attached to the owner, while in Silverlight removing an element from the
        /// collection also takes it out of the tree.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            owner.AddLogicalChild(item);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                owner.RemoveLogicalChild(item);
            }
            base.ClearItems();
        }
    }

    /// <summary>
    /// ItemTemplate: LoadContent 每次按模板的XAML构造新的元素
    /// </summary>
    public class DataTemplate
    {
        private readonly Func<object> create;

        internal DataTemplate(Func<object> create)
        {
            this.create = create;
        }

        public object LoadContent()
        {
            return create();
        }
    }
}

namespace System.Windows.Markup
{
    /// <summary>
    /// XAML 中元素的直接子元素设置到这个属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
