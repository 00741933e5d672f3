// Stand-in for Uno's Windows.UI.Xaml element base: UIElement, FrameworkElement, the layout value
// types and enums, routed/size events, DataTemplate, Window, Application and Uno's Android
// ApplicationActivity; plus Uno.UI.Controls.BindableView (the base through which Uno elements are
// Android views). No layout or rendering: sizes never change (SizeChanged is not raised).
// Loading/Loaded are raised by Window.Activate for the window's tree, by attaching an element to a
// loaded parent, or by a host through StandIn.LoadTree / RaiseLoading / RaiseLoaded.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;

namespace Uno.UI.Controls
{
    /// <summary>Uno's bindable Android view; every stand-in UIElement derives from it.</summary>
    public class BindableView : Android.Views.ViewGroup
    {
        /// <summary>Binds a property: an x:Bind binding (one with a getter from
        /// BindingHelper.SetBindingXBindProvider) is only recorded and is evaluated by
        /// BindingHelper.ApplyXBind; any other binding is evaluated now and on DataContext changes.</summary>
        public void SetBinding(Windows.UI.Xaml.DependencyProperty dependencyProperty, BindingBase binding)
            => BindingExpression.Set(this, dependencyProperty, binding);
    }
}

namespace Windows.UI.Xaml
{
    public enum Visibility { Visible = 0, Collapsed = 1 }

    public enum HorizontalAlignment { Left = 0, Right = 2, Stretch = 3 }

    public enum VerticalAlignment { Center = 1, Stretch = 3 }

    public enum TextAlignment { Center = 0, Left = 1, Right = 2 }

    public enum TextWrapping { NoWrap = 1 }

    public struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }

        public Thickness(double leftRight, double topBottom) : this(leftRight, topBottom, leftRight, topBottom) { }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }

        public override string ToString() => Left + "," + Top + "," + Right + "," + Bottom;
    }

    public class RoutedEventArgs : EventArgs
    {
        public RoutedEventArgs() { }

        public RoutedEventArgs(object originalSource) { OriginalSource = originalSource; }

        public object OriginalSource { get; internal set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public sealed class SizeChangedEventArgs : RoutedEventArgs
    {
        public Size NewSize { get; }
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    /// <summary>Base of visual elements. In Uno on Android every UIElement is an Android view.</summary>
    public class UIElement : Uno.UI.Controls.BindableView
    {
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register(
            nameof(Visibility), typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible));

        public Visibility Visibility
        {
            get => (Visibility)GetValue(VisibilityProperty);
            set => SetValue(VisibilityProperty, value);
        }

        public event TappedEventHandler Tapped;

        /// <summary>Stand-in front end: raises Tapped at a point relative to this element.</summary>
        public void PerformTap(Point position)
        {
            Tapped?.Invoke(this, new TappedRoutedEventArgs { OriginalSource = this, Position = position });
        }
    }

    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty NameProperty = Reg(nameof(Name), typeof(string), null);
        public static readonly DependencyProperty TagProperty = Reg(nameof(Tag), typeof(object), null);
        public static readonly DependencyProperty DataContextProperty = Reg(nameof(DataContext), typeof(object), null);
        public static readonly DependencyProperty StyleProperty = Reg(nameof(Style), typeof(Style), null);
        public static readonly DependencyProperty WidthProperty = Reg(nameof(Width), typeof(double), double.NaN);
        public static readonly DependencyProperty HeightProperty = Reg(nameof(Height), typeof(double), double.NaN);
        public static readonly DependencyProperty MinWidthProperty = Reg(nameof(MinWidth), typeof(double), 0d);
        public static readonly DependencyProperty MinHeightProperty = Reg(nameof(MinHeight), typeof(double), 0d);
        public static readonly DependencyProperty MaxWidthProperty = Reg(nameof(MaxWidth), typeof(double), double.PositiveInfinity);
        public static readonly DependencyProperty MarginProperty = Reg(nameof(Margin), typeof(Thickness), default(Thickness));
        public static readonly DependencyProperty HorizontalAlignmentProperty = Reg(nameof(HorizontalAlignment), typeof(HorizontalAlignment), HorizontalAlignment.Stretch);
        public static readonly DependencyProperty VerticalAlignmentProperty = Reg(nameof(VerticalAlignment), typeof(VerticalAlignment), VerticalAlignment.Stretch);

        private static DependencyProperty Reg(string name, Type type, object defaultValue)
            => DependencyProperty.Register(name, type, typeof(FrameworkElement), new PropertyMetadata(defaultValue));

        private ResourceDictionary _resources;
        private bool _isLoaded;

        public string Name { get => (string)GetValue(NameProperty); set => SetValue(NameProperty, value); }
        public object Tag { get => GetValue(TagProperty); set => SetValue(TagProperty, value); }
        public object DataContext { get => GetValue(DataContextProperty); set => SetValue(DataContextProperty, value); }
        public Style Style { get => (Style)GetValue(StyleProperty); set => SetValue(StyleProperty, value); }
        public double Width { get => (double)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
        public double Height { get => (double)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }
        public double MinWidth { get => (double)GetValue(MinWidthProperty); set => SetValue(MinWidthProperty, value); }
        public double MinHeight { get => (double)GetValue(MinHeightProperty); set => SetValue(MinHeightProperty, value); }
        public double MaxWidth { get => (double)GetValue(MaxWidthProperty); set => SetValue(MaxWidthProperty, value); }
        public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }
        public HorizontalAlignment HorizontalAlignment { get => (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); set => SetValue(HorizontalAlignmentProperty, value); }
        public VerticalAlignment VerticalAlignment { get => (VerticalAlignment)GetValue(VerticalAlignmentProperty); set => SetValue(VerticalAlignmentProperty, value); }

        public ResourceDictionary Resources
        {
            get => _resources ?? (_resources = new ResourceDictionary());
            set { _resources = value; Uno.UI.ResourceResolverSingleton.ResolvePending(); }
        }

        internal ResourceDictionary ExistingResources => _resources;

        /// <summary>The logical parent: panel, content owner, item owner or tooltip owner.</summary>
        public DependencyObject Parent => _parent;

        public bool IsLoaded => _isLoaded;

        /// <summary>Uno's generated-code flag, true while the element is being built.</summary>
        public bool IsParsing { get; set; }

        /// <summary>Called by generated code when an element is fully built; ends IsParsing.</summary>
        public void CreationComplete() { IsParsing = false; }

        public event TypedEventHandler<FrameworkElement, object> Loading;
        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;
        public event SizeChangedEventHandler SizeChanged;

        /// <summary>Searches the name scope of this element and of its ancestors.</summary>
        public object FindName(string name)
        {
            for (DependencyObject node = this; node != null; node = node._parent)
            {
                var found = NameScope.GetNameScope(node)?.FindName(name) ?? NameScope.FindScopeOfMember(node)?.FindName(name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Stand-in front end: raises Loading for this element alone (marks nothing).</summary>
        public void RaiseLoading() => Loading?.Invoke(this, null);

        /// <summary>Stand-in front end: marks this element loaded and raises Loaded for it alone.</summary>
        public void RaiseLoaded()
        {
            _isLoaded = true;
            Loaded?.Invoke(this, new RoutedEventArgs(this));
        }

        /// <summary>Stand-in front end: marks this element unloaded and raises Unloaded.</summary>
        public void RaiseUnloaded()
        {
            _isLoaded = false;
            Unloaded?.Invoke(this, new RoutedEventArgs(this));
        }

        internal override object GetNonLocalValue(DependencyProperty dp)
        {
            if (dp != StyleProperty)
            {
                var style = Style;
                if (style != null && style.TryGetSetterValue(dp, out var value)) return dp.Coerce(value);
            }
            if (dp == DataContextProperty)
            {
                for (var node = _parent; node != null; node = node._parent)
                {
                    if (node is FrameworkElement fe) return fe.DataContext;
                }
            }
            return base.GetNonLocalValue(dp);
        }

        internal override void OnPropertyChangedInternal(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChangedInternal(args);
            if (args.Property == DataContextProperty)
            {
                BindingExpression.OnTreeChanged(this);
            }
            else if (args.Property == StyleProperty)
            {
                var oldStyle = args.OldValue as Style;
                var newStyle = args.NewValue as Style;
                var properties = (oldStyle?.AllProperties() ?? Enumerable.Empty<DependencyProperty>())
                    .Concat(newStyle?.AllProperties() ?? Enumerable.Empty<DependencyProperty>()).Distinct().ToList();
                foreach (var dp in properties)
                {
                    if (HasLocalValue(dp)) continue;
                    object before = dp.DefaultValue, after = dp.DefaultValue;
                    if (oldStyle != null && oldStyle.TryGetSetterValue(dp, out var o)) before = dp.Coerce(o);
                    if (newStyle != null && newStyle.TryGetSetterValue(dp, out var n)) after = dp.Coerce(n);
                    if (!Equals(before, after)) RaisePropertyChanged(dp, before, after);
                }
            }
        }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            if (includeDeferred) Controls.ToolTipService.CollectToolTip(this, children);
        }
    }

    /// <summary>Uno's template factory: builds the template's root view for an owner.</summary>
    public delegate Android.Views.View FrameworkTemplateBuilder(object owner);

    public class FrameworkTemplate : DependencyObject
    {
        private readonly FrameworkTemplateBuilder _builder;
        private readonly object _owner;

        public FrameworkTemplate() { }

        public FrameworkTemplate(object owner, FrameworkTemplateBuilder factory)
        {
            _owner = owner;
            _builder = factory;
        }

        /// <summary>Builds a new copy of the template's content.</summary>
        public Android.Views.View LoadContent()
            => _builder?.Invoke(_owner);
    }

    public class DataTemplate : FrameworkTemplate
    {
        public DataTemplate() { }

        public DataTemplate(object owner, FrameworkTemplateBuilder factory) : base(owner, factory) { }
    }

    public sealed class Window
    {
        private static readonly Lazy<Window> _current = new Lazy<Window>(() => new Window());
        private UIElement _content;

        private Window() { }

        public static Window Current => _current.Value;

        /// <summary>The window's root; once activated, a new root is loaded (Loading, Loaded).</summary>
        public UIElement Content
        {
            get => _content;
            set
            {
                if (ReferenceEquals(_content, value)) return;
                var old = _content;
                _content = value;
                if (old != null) StandIn.UnloadTree(old);
                Uno.UI.ResourceResolverSingleton.ResolvePending();
                if (Visible && value != null) StandIn.LoadTree(value);
            }
        }

        public bool Visible { get; private set; }

        public event EventHandler Activated;
        public event EventHandler Closed;

        /// <summary>Shows the window: its content tree is loaded (Loading, then Loaded, parents first).</summary>
        public void Activate()
        {
            var first = !Visible;
            Visible = true;
            if (first && _content != null) StandIn.LoadTree(_content);
            Activated?.Invoke(this, EventArgs.Empty);
        }

        public void Close()
        {
            Visible = false;
            if (_content != null) StandIn.UnloadTree(_content);
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }

    public sealed class ApplicationInitializationCallbackParams
    {
        internal ApplicationInitializationCallbackParams() { }
    }

    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    public class Application
    {
        private ResourceDictionary _resources = new ResourceDictionary();

        public Application() { Current = this; }

        public static Application Current { get; private set; }

        public ResourceDictionary Resources
        {
            get => _resources;
            set { _resources = value ?? new ResourceDictionary(); Uno.UI.ResourceResolverSingleton.ResolvePending(); }
        }

        protected virtual void OnLaunched(Windows.ApplicationModel.Activation.LaunchActivatedEventArgs args) { }

        /// <summary>On the UI thread: makes the application through the callback, then calls its
        /// OnLaunched. Returns when both have run; their exception is rethrown here.</summary>
        public static void Start(ApplicationInitializationCallback callback)
        {
            if (callback == null) throw new ArgumentNullException(nameof(callback));
            CoreDispatcher.Main.Invoke(() =>
            {
                callback(new ApplicationInitializationCallbackParams());
                Current?.OnLaunched(new Windows.ApplicationModel.Activation.LaunchActivatedEventArgs());
            });
        }

        public void Exit() { Window.Current.Close(); }
    }

    /// <summary>Uno's Android activity base; its OnCreate does nothing beyond Activity's.</summary>
    public class ApplicationActivity : Android.App.Activity
    {
        protected override void OnCreate(Android.OS.Bundle bundle) { base.OnCreate(bundle); }
    }

    /// <summary>
    /// Stand-in front end for hosts and tests: tree walks, loading, and user actions (click, tap,
    /// select, type, resize) that raise the same events the platform would, the file the user
    /// picks, plus the UI-thread wait.
    /// </summary>
    public static class StandIn
    {
        /// <summary>The UI dispatcher.</summary>
        public static CoreDispatcher Dispatcher => CoreDispatcher.Main;

        /// <summary>Waits until the UI thread's work and idle queues are drained.</summary>
        public static bool WaitForIdle(TimeSpan timeout) => CoreDispatcher.Main.WaitForIdle(timeout);

        /// <summary>Raises Loading, then Loaded, for every element of the tree not loaded yet (menu,
        /// flyout and tooltip content excepted: they load when shown).</summary>
        public static void LoadTree(DependencyObject root)
        {
            // Repeated while handlers attach elements that the pass before did not see.
            for (int pass = 0; pass < 8; pass++)
            {
                var elements = Descendants(root, includeDeferred: false).OfType<FrameworkElement>().Where(e => !e.IsLoaded).ToList();
                if (elements.Count == 0) return;
                foreach (var element in elements) element.RaiseLoading();
                foreach (var element in elements) element.RaiseLoaded();
            }
        }

        /// <summary>Raises Unloaded for every loaded element of the tree.</summary>
        public static void UnloadTree(DependencyObject root)
        {
            foreach (var element in Descendants(root, includeDeferred: true).OfType<FrameworkElement>().Where(e => e.IsLoaded).ToList())
            {
                element.RaiseUnloaded();
            }
        }

        /// <summary>The object and everything below it, parents before children.</summary>
        public static IEnumerable<DependencyObject> Descendants(DependencyObject root, bool includeDeferred = true)
        {
            if (root == null) yield break;
            var stack = new Stack<DependencyObject>();
            var seen = new HashSet<DependencyObject>();
            stack.Push(root);
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                if (!seen.Add(node)) continue;
                yield return node;
                var children = node.GetChildren(includeDeferred);
                for (int i = children.Count - 1; i >= 0; i--) stack.Push(children[i]);
            }
        }

        /// <summary>The children of an object; closed menus, flyouts and tooltips only with includeDeferred.</summary>
        public static IReadOnlyList<DependencyObject> Children(DependencyObject node, bool includeDeferred = false) => node.GetChildren(includeDeferred);

        /// <summary>Clicks a button, toggle, menu item or hyperlink (see their PerformClick).</summary>
        public static void Click(object element)
        {
            switch (element)
            {
                case Controls.Primitives.ButtonBase button: button.PerformClick(); break;
                case Controls.MenuFlyoutItem item: item.PerformClick(); break;
                case Documents.Hyperlink link: link.PerformClick(); break;
                default: throw new ArgumentException("Not clickable: " + element, nameof(element));
            }
        }

        public static void Select(Controls.Primitives.Selector selector, int index) => selector.SelectedIndex = index;

        public static void TypeText(Controls.TextBox textBox, string text) => textBox.PerformTextInput(text);

        /// <summary>Names the file the user chooses at the next file picker.</summary>
        public static void PickFile(string path) => global::Windows.Storage.Pickers.FileOpenPicker.Chosen = path;

        internal static bool IsInLoadedTree(DependencyObject node) => node is FrameworkElement fe && fe.IsLoaded;

        internal static bool ShouldLoadWithParent(DependencyObject parent, DependencyObject child)
            => parent.GetChildren(includeDeferred: false).Contains(child);

        internal static DependencyProperty FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var field = t.GetField(name + "Property", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                if (field != null && field.GetValue(null) is DependencyProperty dp) return dp;
            }
            return null;
        }
    }
}

namespace Windows.ApplicationModel.Activation
{
    public sealed class LaunchActivatedEventArgs
    {
        public LaunchActivatedEventArgs() { }
    }
}
