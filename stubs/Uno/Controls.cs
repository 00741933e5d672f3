// Stand-in for Uno's Windows.UI.Xaml.Controls (and .Primitives) element classes: Control,
// ContentControl, UserControl, Page, Frame, panels (StackPanel, Canvas, Grid), TextBlock,
// TextBox, Image, ScrollViewer, ToolTip/ToolTipService, buttons and toggles. Item and menu
// controls are in Items.cs and Menus.cs. Properties are plain dependency properties; containers
// link their children into the stand-in's logical tree. Nothing is measured or drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Windows.UI.Text;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Windows.UI.Xaml.Controls
{
    public enum Orientation { Vertical = 0, Horizontal = 1 }

    /// <summary>
    /// This stub has no Hidden member (value 2). UWP's ScrollBarVisibility has Disabled, Auto,
    /// Hidden and Visible.
    /// </summary>
    public enum ScrollBarVisibility { Disabled = 0, Auto = 1, Visible = 3 }

    public enum ScrollMode { Disabled = 0, Enabled = 1 }

    /// <summary>A list whose items are linked into the logical tree under an owner.</summary>
    public class ParentedCollection<T> : Collection<T>
    {
        private readonly DependencyObject _owner;

        internal ParentedCollection(DependencyObject owner) { _owner = owner; }

        internal event Action Changed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            DependencyObject.SetParent(item as DependencyObject, _owner);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            var old = this[index];
            base.SetItem(index, item);
            if (!ReferenceEquals(old, item)) DependencyObject.SetParent(old as DependencyObject, null);
            DependencyObject.SetParent(item as DependencyObject, _owner);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            var old = this[index];
            base.RemoveItem(index);
            DependencyObject.SetParent(old as DependencyObject, null);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            var old = new List<T>(this);
            base.ClearItems();
            foreach (var item in old) DependencyObject.SetParent(item as DependencyObject, null);
            Changed?.Invoke();
        }

        internal void CollectInto(List<DependencyObject> children)
        {
            foreach (var item in this)
            {
                if (item is DependencyObject d) children.Add(d);
            }
        }
    }

    public sealed class UIElementCollection : ParentedCollection<UIElement>
    {
        internal UIElementCollection(DependencyObject owner) : base(owner) { }
    }

    public class Control : FrameworkElement
    {
        public static readonly DependencyProperty PaddingProperty = Reg(nameof(Padding), typeof(Thickness), default(Thickness));
        public static readonly DependencyProperty BackgroundProperty = Reg(nameof(Background), typeof(Brush), null);
        public static readonly DependencyProperty ForegroundProperty = Reg(nameof(Foreground), typeof(Brush), null);
        public static readonly DependencyProperty FontWeightProperty = Reg(nameof(FontWeight), typeof(FontWeight), FontWeights.Normal);
        public static readonly DependencyProperty IsEnabledProperty = Reg(nameof(IsEnabled), typeof(bool), true);
        public static readonly DependencyProperty HorizontalContentAlignmentProperty = Reg(nameof(HorizontalContentAlignment), typeof(HorizontalAlignment), HorizontalAlignment.Left);

        private static DependencyProperty Reg(string name, Type type, object defaultValue)
            => DependencyProperty.Register(name, type, typeof(Control), new PropertyMetadata(defaultValue));

        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public Brush Background { get => (Brush)GetValue(BackgroundProperty); set => SetValue(BackgroundProperty, value); }
        public Brush Foreground { get => (Brush)GetValue(ForegroundProperty); set => SetValue(ForegroundProperty, value); }
        public FontWeight FontWeight { get => (FontWeight)GetValue(FontWeightProperty); set => SetValue(FontWeightProperty, value); }
        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public HorizontalAlignment HorizontalContentAlignment { get => (HorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); set => SetValue(HorizontalContentAlignmentProperty, value); }
    }

    public class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            nameof(Content), typeof(object), typeof(ContentControl), new PropertyMetadata(null, OnContentChanged));

        public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ReplaceChild(d, e.OldValue, e.NewValue as UIElement);
        }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            if (Content is UIElement element) children.Add(element);
        }
    }

    public class UserControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            nameof(Content), typeof(UIElement), typeof(UserControl), new PropertyMetadata(null, OnContentChanged));

        public UIElement Content { get => (UIElement)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ReplaceChild(d, e.OldValue, e.NewValue as DependencyObject);
        }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            if (Content != null) children.Add(Content);
        }
    }

    public class Page : UserControl
    {
        public Frame Frame { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e) { }

        protected internal virtual void OnNavigatingFrom(NavigatingCancelEventArgs e) { }

        protected internal virtual void OnNavigatedFrom(NavigationEventArgs e) { }
    }

    /// <summary>Shows pages: Navigate creates the page through its parameterless constructor and
    /// makes it the frame's Content.</summary>
    public class Frame : ContentControl
    {
        private readonly List<KeyValuePair<Type, object>> _backStack = new List<KeyValuePair<Type, object>>();
        private KeyValuePair<Type, object> _current;

        public event NavigatedEventHandler Navigated;

        public bool Navigate(Type sourcePageType) => Navigate(sourcePageType, null);

        public bool Navigate(Type sourcePageType, object parameter)
        {
            if (sourcePageType == null) throw new ArgumentNullException(nameof(sourcePageType));
            // Nothing reads this back stack, and this stub has no GoBack, CanGoBack or BackStack,
            // which UWP's Frame provides.
            if (_current.Key != null) _backStack.Add(_current);
            Show(sourcePageType, parameter, NavigationMode.New);
            // This stub always returns true. UWP returns false when the navigation is cancelled.
            return true;
        }

        private void Show(Type pageType, object parameter, NavigationMode mode)
        {
            var oldPage = Content as Page;
            var args = new NavigationEventArgs(pageType, parameter, mode);
            // These cancel args carry no Cancel flag, so a page cannot stop the navigation as it
            // can in UWP. This stub also raises no Frame.Navigating event.
            oldPage?.OnNavigatingFrom(new NavigatingCancelEventArgs(pageType, parameter, mode));
            object page;
            try
            {
                page = Activator.CreateInstance(pageType, nonPublic: true);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            _current = new KeyValuePair<Type, object>(pageType, parameter);
            if (page is Page newPage) newPage.Frame = this;
            Content = page;
            oldPage?.OnNavigatedFrom(args);
            (page as Page)?.OnNavigatedTo(args);
            Navigated?.Invoke(this, args);
        }
    }

    public class Panel : FrameworkElement
    {
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register(
            nameof(Background), typeof(Brush), typeof(Panel), new PropertyMetadata(null));
        public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register(
            nameof(Padding), typeof(Thickness), typeof(Panel), new PropertyMetadata(default(Thickness)));

        public Panel() { Children = new UIElementCollection(this); }

        public UIElementCollection Children { get; }

        public Brush Background { get => (Brush)GetValue(BackgroundProperty); set => SetValue(BackgroundProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            Children.CollectInto(children);
        }
    }

    public class StackPanel : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
            nameof(Orientation), typeof(Orientation), typeof(StackPanel), new PropertyMetadata(Orientation.Vertical));

        public Orientation Orientation { get => (Orientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = DependencyProperty.RegisterAttached("Left", typeof(double), typeof(Canvas), new PropertyMetadata(0d));
        public static readonly DependencyProperty TopProperty = DependencyProperty.RegisterAttached("Top", typeof(double), typeof(Canvas), new PropertyMetadata(0d));

        public static double GetLeft(UIElement element) => (double)element.GetValue(LeftProperty);
        public static void SetLeft(UIElement element, double length) => element.SetValue(LeftProperty, length);
        public static double GetTop(UIElement element) => (double)element.GetValue(TopProperty);
        public static void SetTop(UIElement element, double length) => element.SetValue(TopProperty, length);
    }

    public class Grid : Panel
    {
        public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), new PropertyMetadata(0));
        public static void SetRow(DependencyObject element, int value) => element.SetValue(RowProperty, value);
    }

    public class ScrollViewer : ContentControl
    {
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = DependencyProperty.RegisterAttached(
            nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ScrollViewer), new PropertyMetadata(ScrollBarVisibility.Disabled));
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.RegisterAttached(
            nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(ScrollViewer), new PropertyMetadata(ScrollBarVisibility.Visible));
        public static readonly DependencyProperty VerticalScrollModeProperty = DependencyProperty.RegisterAttached(
            nameof(VerticalScrollMode), typeof(ScrollMode), typeof(ScrollViewer), new PropertyMetadata(ScrollMode.Enabled));

        public ScrollBarVisibility HorizontalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); set => SetValue(HorizontalScrollBarVisibilityProperty, value); }
        public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }
        public ScrollMode VerticalScrollMode { get => (ScrollMode)GetValue(VerticalScrollModeProperty); set => SetValue(VerticalScrollModeProperty, value); }
        public static void SetVerticalScrollMode(DependencyObject element, ScrollMode verticalScrollMode) => element.SetValue(VerticalScrollModeProperty, verticalScrollMode);
    }

    public class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(TextBlock), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ForegroundProperty = Reg(nameof(Foreground), typeof(Brush), null);
        public static readonly DependencyProperty FontSizeProperty = Reg(nameof(FontSize), typeof(double), 14d);
        public static readonly DependencyProperty FontWeightProperty = Reg(nameof(FontWeight), typeof(FontWeight), FontWeights.Normal);
        public static readonly DependencyProperty TextWrappingProperty = Reg(nameof(TextWrapping), typeof(TextWrapping), TextWrapping.NoWrap);
        public static readonly DependencyProperty HorizontalTextAlignmentProperty = Reg(nameof(HorizontalTextAlignment), typeof(TextAlignment), TextAlignment.Left);
        public static readonly DependencyProperty PaddingProperty = Reg(nameof(Padding), typeof(Thickness), default(Thickness));

        private static DependencyProperty Reg(string name, Type type, object defaultValue)
            => DependencyProperty.Register(name, type, typeof(TextBlock), new PropertyMetadata(defaultValue));

        private bool _syncing;

        public TextBlock() { Inlines = new InlineCollection(this); }

        /// <summary>The text; with Inlines, the concatenated text of the inlines.</summary>
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public InlineCollection Inlines { get; }

        public Brush Foreground { get => (Brush)GetValue(ForegroundProperty); set => SetValue(ForegroundProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontWeight FontWeight { get => (FontWeight)GetValue(FontWeightProperty); set => SetValue(FontWeightProperty, value); }
        public TextWrapping TextWrapping { get => (TextWrapping)GetValue(TextWrappingProperty); set => SetValue(TextWrappingProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        /// <summary>Recomputes Text from the inlines (called when they change).</summary>
        internal void SyncTextFromInlines()
        {
            if (_syncing) return;
            _syncing = true;
            try
            {
                Text = Inlines.GetText();
            }
            finally
            {
                _syncing = false;
            }
        }

        internal override void OnPropertyChangedInternal(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChangedInternal(args);
            if (args.Property == TextProperty && !_syncing && Inlines.Count > 0)
            {
                // Setting Text replaces the inline content, as in UWP.
                _syncing = true;
                try
                {
                    Inlines.Clear();
                }
                finally
                {
                    _syncing = false;
                }
            }
        }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            Inlines.CollectInto(children);
        }
    }

    public sealed class TextChangedEventArgs : RoutedEventArgs
    {
        public TextChangedEventArgs(object originalSource) : base(originalSource) { }
    }

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class TextBox : Control
    {
        public static readonly DependencyProperty TextProperty = Reg(nameof(Text), typeof(string), string.Empty);
        public static readonly DependencyProperty AcceptsReturnProperty = Reg(nameof(AcceptsReturn), typeof(bool), false);
        public static readonly DependencyProperty IsReadOnlyProperty = Reg(nameof(IsReadOnly), typeof(bool), false);
        public static readonly DependencyProperty TextWrappingProperty = Reg(nameof(TextWrapping), typeof(TextWrapping), TextWrapping.NoWrap);
        public static readonly DependencyProperty MaxLengthProperty = Reg(nameof(MaxLength), typeof(int), 0);

        private static DependencyProperty Reg(string name, Type type, object defaultValue)
            => DependencyProperty.Register(name, type, typeof(TextBox), new PropertyMetadata(defaultValue));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value ?? string.Empty); }
        public bool AcceptsReturn { get => (bool)GetValue(AcceptsReturnProperty); set => SetValue(AcceptsReturnProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public TextWrapping TextWrapping { get => (TextWrapping)GetValue(TextWrappingProperty); set => SetValue(TextWrappingProperty, value); }
        public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }

        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }

        /// <summary>Raised whenever Text changes.</summary>
        public event TextChangedEventHandler TextChanged;

        /// <summary>Stand-in front end: the user replaces the text (ignored when read-only; line
        /// breaks are dropped unless AcceptsReturn).</summary>
        public void PerformTextInput(string text)
        {
            if (IsReadOnly) return;
            text = text ?? string.Empty;
            if (!AcceptsReturn) text = text.Replace("\r", string.Empty).Replace("\n", string.Empty);
            if (MaxLength > 0 && text.Length > MaxLength) text = text.Substring(0, MaxLength);
            Text = text;
            SelectionStart = text.Length;
            SelectionLength = 0;
        }

        internal override void OnPropertyChangedInternal(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChangedInternal(args);
            if (args.Property == TextProperty) TextChanged?.Invoke(this, new TextChangedEventArgs(this));
        }
    }

    public class Image : FrameworkElement
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(
            nameof(Source), typeof(ImageSource), typeof(Image), new PropertyMetadata(null));

        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
    }

    public class ToolTip : ContentControl
    {
    }

    public static class ToolTipService
    {
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.RegisterAttached(
            "ToolTip", typeof(object), typeof(ToolTipService), new PropertyMetadata(null, OnToolTipChanged));

        public static object GetToolTip(DependencyObject element) => element.GetValue(ToolTipProperty);

        public static void SetToolTip(DependencyObject element, object value) => element.SetValue(ToolTipProperty, value);

        private static void OnToolTipChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DependencyObject.ReplaceChild(d, e.OldValue, e.NewValue as ToolTip);
        }

        /// <summary>The tooltip set on an element, a deferred child of it in the tree.</summary>
        internal static void CollectToolTip(DependencyObject element, List<DependencyObject> children)
        {
            if (element.GetValue(ToolTipProperty) is ToolTip tip) children.Add(tip);
        }
    }

    public class Button : ButtonBase
    {
    }

    public class CheckBox : ToggleButton { }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    using Windows.UI.Xaml.Controls;

    public class ButtonBase : ContentControl
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            nameof(Command), typeof(System.Windows.Input.ICommand), typeof(ButtonBase), new PropertyMetadata(null));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            nameof(CommandParameter), typeof(object), typeof(ButtonBase), new PropertyMetadata(null));

        public System.Windows.Input.ICommand Command { get => (System.Windows.Input.ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        public event RoutedEventHandler Click;

        /// <summary>Stand-in front end: a user click. Does nothing when disabled; otherwise runs
        /// OnToggle (toggle buttons flip IsChecked), raises Click, then executes Command with
        /// CommandParameter when the command can execute.</summary>
        public void PerformClick()
        {
            if (!IsEnabled) return;
            OnToggle();
            Click?.Invoke(this, new RoutedEventArgs(this));
            var command = Command;
            var parameter = CommandParameter;
            if (command != null && command.CanExecute(parameter)) command.Execute(parameter);
        }

        protected virtual void OnToggle() { }
    }

    public class ToggleButton : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            nameof(IsChecked), typeof(bool?), typeof(ToggleButton), new PropertyMetadata(false));
        public static readonly DependencyProperty IsThreeStateProperty = DependencyProperty.Register(
            nameof(IsThreeState), typeof(bool), typeof(ToggleButton), new PropertyMetadata(false));

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public bool IsThreeState { get => (bool)GetValue(IsThreeStateProperty); set => SetValue(IsThreeStateProperty, value); }

        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;
        public event RoutedEventHandler Indeterminate;

        protected override void OnToggle()
        {
            var current = IsChecked;
            if (current == true) IsChecked = IsThreeState ? (bool?)null : false;
            else if (current == null) IsChecked = false;
            else IsChecked = true;
        }

        internal override void OnPropertyChangedInternal(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChangedInternal(args);
            if (args.Property != IsCheckedProperty) return;
            var value = (bool?)args.NewValue;
            var handler = value == true ? Checked : value == false ? Unchecked : Indeterminate;
            handler?.Invoke(this, new RoutedEventArgs(this));
        }
    }
}

namespace Windows.UI.Xaml.Navigation
{
    /// <summary>
    /// Only New is defined here. UWP also has Back, Forward and Refresh.
    /// </summary>
    public enum NavigationMode { New = 0 }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Type sourcePageType, object parameter, NavigationMode mode)
        {
            SourcePageType = sourcePageType;
            Parameter = parameter;
            NavigationMode = mode;
        }

        public Type SourcePageType { get; }
        public object Parameter { get; }
        public NavigationMode NavigationMode { get; }
    }

    /// <summary>
    /// In this stub it derives from NavigationEventArgs. In UWP it is a separate class with a
    /// Cancel property.
    /// </summary>
    public sealed class NavigatingCancelEventArgs : NavigationEventArgs
    {
        public NavigatingCancelEventArgs(Type sourcePageType, object parameter, NavigationMode mode) : base(sourcePageType, parameter, mode) { }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);
}
