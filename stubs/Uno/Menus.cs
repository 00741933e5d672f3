// Stand-in for Uno's menus and flyouts: FlyoutBase/Flyout/MenuFlyout, MenuFlyoutItem (with
// Command/CommandParameter and Click), ToggleMenuFlyoutItem, MenuFlyoutSubItem,
// MenuFlyoutSeparator, MenuBar/MenuBarItem; WinUI 2's TabView (Microsoft.UI.Xaml.Controls)
// and the Windows Community Toolkit's DockPanel. Menu and flyout content is in the logical tree
// (for resources and names) but is loaded only when opened (PerformOpen / ShowAt).
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;

namespace Windows.UI.Xaml.Controls
{
    public class MenuFlyoutItemBase : Control { }

    public class MenuFlyoutItem : MenuFlyoutItemBase
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(MenuFlyoutItem), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            nameof(Command), typeof(System.Windows.Input.ICommand), typeof(MenuFlyoutItem), new PropertyMetadata(null));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            nameof(CommandParameter), typeof(object), typeof(MenuFlyoutItem), new PropertyMetadata(null));

        /// <summary>The item's text; when not set, the Label of a XamlUICommand Command (as UWP).</summary>
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public System.Windows.Input.ICommand Command { get => (System.Windows.Input.ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        public event RoutedEventHandler Click;

        /// <summary>Stand-in front end: a user picks the item. Does nothing when disabled; otherwise
        /// runs OnToggle (toggle items flip IsChecked), raises Click, then executes Command with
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

        internal override object GetNonLocalValue(DependencyProperty dp)
        {
            var value = base.GetNonLocalValue(dp);
            if (dp == TextProperty && string.IsNullOrEmpty(value as string) && Command is XamlUICommand command && !string.IsNullOrEmpty(command.Label))
            {
                return command.Label;
            }
            return value;
        }
    }

    public class ToggleMenuFlyoutItem : MenuFlyoutItem
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            nameof(IsChecked), typeof(bool), typeof(ToggleMenuFlyoutItem), new PropertyMetadata(false));

        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }

        protected override void OnToggle() { IsChecked = !IsChecked; }
    }

    public class MenuFlyoutSeparator : MenuFlyoutItemBase { }

    public class MenuFlyoutSubItem : MenuFlyoutItemBase
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(MenuFlyoutSubItem), new PropertyMetadata(string.Empty));

        public MenuFlyoutSubItem() { Items = new ParentedCollection<MenuFlyoutItemBase>(this); }

        public IList<MenuFlyoutItemBase> Items { get; }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public bool IsOpen { get; private set; }

        /// <summary>Stand-in front end: opens the submenu, loading its items.</summary>
        public void PerformOpen()
        {
            IsOpen = true;
            foreach (var item in Items) StandIn.LoadTree(item);
        }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            if (includeDeferred) ((ParentedCollection<MenuFlyoutItemBase>)Items).CollectInto(children);
        }
    }

    public class MenuBar : Control
    {
        public MenuBar() { Items = new ParentedCollection<MenuBarItem>(this); }

        public IList<MenuBarItem> Items { get; }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            ((ParentedCollection<MenuBarItem>)Items).CollectInto(children);
        }
    }

    public class MenuBarItem : Control
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(string), typeof(MenuBarItem), new PropertyMetadata(string.Empty));

        public MenuBarItem() { Items = new ParentedCollection<MenuFlyoutItemBase>(this); }

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public IList<MenuFlyoutItemBase> Items { get; }

        public bool IsOpen { get; private set; }

        /// <summary>Stand-in front end: opens this menu, loading its top-level items.</summary>
        public void PerformOpen()
        {
            IsOpen = true;
            foreach (var item in Items) StandIn.LoadTree(item);
        }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            if (includeDeferred) ((ParentedCollection<MenuFlyoutItemBase>)Items).CollectInto(children);
        }
    }

    public class Flyout : FlyoutBase
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            nameof(Content), typeof(UIElement), typeof(Flyout), new PropertyMetadata(null, OnContentChanged));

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

    public class MenuFlyout : FlyoutBase
    {
        public MenuFlyout() { Items = new ParentedCollection<MenuFlyoutItemBase>(this); }

        public IList<MenuFlyoutItemBase> Items { get; }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            ((ParentedCollection<MenuFlyoutItemBase>)Items).CollectInto(children);
        }
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    using Windows.UI.Xaml.Controls;

    public enum FlyoutPlacementMode
    {
        /// <summary>
        /// Only Top and Auto are defined in this stub; the platform enum also has Bottom, Left,
        /// Right, Full and the edge-aligned placements.
        /// </summary>
        Top = 0, Auto = 13,
    }

    /// <summary>
    /// This stub carries only Placement; the platform class also has Position, ShowMode and
    /// ExclusionRect.
    /// </summary>
    public class FlyoutShowOptions
    {
        public FlyoutPlacementMode Placement { get; set; } = FlyoutPlacementMode.Auto;
    }

    /// <summary>Popup content shown next to an element. ShowAt links it under the target and loads
    /// its content; Hide unloads it. Opened/Closed are raised.</summary>
    public class FlyoutBase : DependencyObject
    {
        public FrameworkElement Target { get; private set; }
        public bool IsOpen { get; private set; }
        public FlyoutShowOptions LastShowOptions { get; private set; }

        public event EventHandler<object> Opening;
        public event EventHandler<object> Opened;
        public event EventHandler<object> Closed;

        public void ShowAt(DependencyObject placementTarget, FlyoutShowOptions showOptions)
        {
            Target = placementTarget as FrameworkElement;
            LastShowOptions = showOptions;
            SetParent(this, placementTarget);
            Opening?.Invoke(this, null);
            IsOpen = true;
            foreach (var child in GetChildren(includeDeferred: false)) StandIn.LoadTree(child);
            Opened?.Invoke(this, null);
        }

        public void Hide()
        {
            if (!IsOpen) return;
            IsOpen = false;
            foreach (var child in GetChildren(includeDeferred: true)) StandIn.UnloadTree(child);
            Closed?.Invoke(this, null);
        }
    }
}

namespace Microsoft.UI.Xaml.Controls
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Only Equal exists in this stub; WinUI 2 also has SizeToContent and Compact.
    /// </summary>
    public enum TabViewWidthMode { Equal = 0 }

    /// <summary>WinUI 2 tab strip: TabItems (any objects; TabViewItems are linked into the tree),
    /// one selected tab.</summary>
    public class TabView : Control
    {
        public static readonly DependencyProperty TabWidthModeProperty = DependencyProperty.Register(
            nameof(TabWidthMode), typeof(TabViewWidthMode), typeof(TabView), new PropertyMetadata(TabViewWidthMode.Equal));
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(
            nameof(SelectedIndex), typeof(int), typeof(TabView), new PropertyMetadata(-1));

        public TabView()
        {
            var items = new ParentedCollection<object>(this);
            items.Changed += () =>
            {
                if (SelectedIndex < 0 && items.Count > 0) SelectedIndex = 0;
                else if (SelectedIndex >= items.Count) SelectedIndex = items.Count - 1;
            };
            TabItems = items;
        }

        public IList<object> TabItems { get; }
        public TabViewWidthMode TabWidthMode { get => (TabViewWidthMode)GetValue(TabWidthModeProperty); set => SetValue(TabWidthModeProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }

        public event SelectionChangedEventHandler SelectionChanged;

        internal override void OnPropertyChangedInternal(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChangedInternal(args);
            if (args.Property != SelectedIndexProperty) return;
            int oldIndex = (int)args.OldValue, newIndex = (int)args.NewValue;
            var removed = new List<object>();
            var added = new List<object>();
            if (oldIndex >= 0 && oldIndex < TabItems.Count) removed.Add(TabItems[oldIndex]);
            if (newIndex >= 0 && newIndex < TabItems.Count) added.Add(TabItems[newIndex]);
            for (int i = 0; i < TabItems.Count; i++)
            {
                if (TabItems[i] is TabViewItem tab) tab.IsSelected = i == newIndex;
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(removed, added) { });
        }

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            ((ParentedCollection<object>)TabItems).CollectInto(children);
        }
    }

    public class TabViewItem : ListViewItem
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            nameof(Header), typeof(object), typeof(TabViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty IsClosableProperty = DependencyProperty.Register(
            nameof(IsClosable), typeof(bool), typeof(TabViewItem), new PropertyMetadata(true));

        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public bool IsClosable { get => (bool)GetValue(IsClosableProperty); set => SetValue(IsClosableProperty, value); }
    }
}

namespace Microsoft.Toolkit.Uwp.UI.Controls
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    public enum Dock { Left = 0, Top = 1, Right = 2, Bottom = 3 }

    /// <summary>Toolkit panel docking each child to a side; the last child fills when LastChildFill.</summary>
    public class DockPanel : Panel
    {
        public static readonly DependencyProperty DockProperty = DependencyProperty.RegisterAttached(
            "Dock", typeof(Dock), typeof(DockPanel), new PropertyMetadata(Dock.Left));
        public static readonly DependencyProperty LastChildFillProperty = DependencyProperty.Register(
            nameof(LastChildFill), typeof(bool), typeof(DockPanel), new PropertyMetadata(true));

        public bool LastChildFill { get => (bool)GetValue(LastChildFillProperty); set => SetValue(LastChildFillProperty, value); }

        public static void SetDock(DependencyObject obj, Dock value) => obj.SetValue(DockProperty, value);
    }
}
