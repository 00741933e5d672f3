// Stand-in for Uno's item controls in Windows.UI.Xaml.Controls(.Primitives): ItemsControl with
// ItemCollection/ItemsSource/ItemTemplate, Selector (SelectedIndex/Item/Value kept in step, with
// SelectionChanged), ListViewBase/ListView, ListBox, ComboBox and their item containers.
// With an ItemTemplate every item gets an element made by LoadContent with the item as its
// DataContext; without one, GetItemText gives the text an item would show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using Windows.UI.Xaml.Controls.Primitives;

namespace Windows.UI.Xaml.Controls
{
    /// <summary>An ItemsControl's items; read-only for callers while ItemsSource is set.</summary>
    public sealed class ItemCollection : IList<object>, INotifyCollectionChanged
    {
        private readonly List<object> _items = new List<object>();
        private readonly ItemsControl _owner;

        internal ItemCollection(ItemsControl owner) { _owner = owner; }

        internal bool IsBoundToSource { get; set; }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public object this[int index]
        {
            get => _items[index];
            set
            {
                CheckWritable();
                var old = _items[index];
                _items[index] = value;
                Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index));
            }
        }

        public int Count => _items.Count;
        public bool IsReadOnly => IsBoundToSource;

        public void Add(object item) => Insert(_items.Count, item);

        public void Insert(int index, object item)
        {
            CheckWritable();
            InsertInternal(index, item);
        }

        public bool Remove(object item)
        {
            CheckWritable();
            var index = _items.IndexOf(item);
            if (index < 0) return false;
            RemoveAtInternal(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            CheckWritable();
            RemoveAtInternal(index);
        }

        public void Clear()
        {
            CheckWritable();
            ResetInternal(Enumerable.Empty<object>());
        }

        public bool Contains(object item) => _items.Contains(item);
        public int IndexOf(object item) => _items.IndexOf(item);
        public void CopyTo(object[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
        public IEnumerator<object> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();

        internal void InsertInternal(int index, object item)
        {
            _items.Insert(index, item);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }

        internal void RemoveAtInternal(int index)
        {
            var old = _items[index];
            _items.RemoveAt(index);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, old, index));
        }

        internal void ReplaceInternal(int index, object item)
        {
            var old = _items[index];
            _items[index] = item;
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, old, index));
        }

        internal void ResetInternal(IEnumerable source)
        {
            var old = _items.ToList();
            _items.Clear();
            if (source != null) _items.AddRange(source.Cast<object>());
            _owner.OnItemsReset(old);
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void Raise(NotifyCollectionChangedEventArgs e)
        {
            _owner.OnItemsCollectionChanged(e);
            CollectionChanged?.Invoke(this, e);
        }

        private void CheckWritable()
        {
            if (IsBoundToSource) throw new InvalidOperationException("Items cannot be changed while ItemsSource is in use.");
        }
    }

    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(object), typeof(ItemsControl), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).OnItemsSourceChanged(e.OldValue, e.NewValue)));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsControl), new PropertyMetadata(null, (d, e) => ((ItemsControl)d).RebuildContainers()));
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register(
            nameof(DisplayMemberPath), typeof(string), typeof(ItemsControl), new PropertyMetadata(string.Empty));

        private readonly List<FrameworkElement> _containers = new List<FrameworkElement>();

        public ItemsControl() { Items = new ItemCollection(this); }

        public ItemCollection Items { get; }

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public string DisplayMemberPath { get => (string)GetValue(DisplayMemberPathProperty); set => SetValue(DisplayMemberPathProperty, value); }

        /// <summary>Stand-in front end: the text an item shows when there is no template
        /// (DisplayMemberPath member, a container's Content, or the item's ToString).</summary>
        public string GetItemText(int index) => index >= 0 && index < Items.Count ? DisplayText(Items[index]) : null;

        internal string DisplayText(object item)
        {
            if (item is ContentControl container && !(item is ItemsControl)) item = container.Content;
            var path = DisplayMemberPath;
            if (!string.IsNullOrEmpty(path)) item = ReadPath(item, path);
            return item?.ToString();
        }

        /// <summary>
        /// Only dotted public instance properties and fields are followed, and a missing member
        /// gives null. UWP binding paths also accept indexers such as [0].
        /// </summary>
        internal static object ReadPath(object item, string path)
        {
            if (string.IsNullOrEmpty(path)) return item;
            foreach (var name in path.Split('.'))
            {
                if (item == null) return null;
                var type = item.GetType();
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    item = property.GetValue(item, null);
                    continue;
                }
                var field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
                item = field?.GetValue(item);
            }
            return item;
        }

        /// <summary>Item containers are part of the loaded tree unless the items show in a popup.</summary>
        internal virtual bool ItemsAreDeferred => false;

        internal override void CollectChildren(List<DependencyObject> children, bool includeDeferred)
        {
            base.CollectChildren(children, includeDeferred);
            if (includeDeferred || !ItemsAreDeferred)
            {
                foreach (var container in _containers)
                {
                    if (container != null) children.Add(container);
                }
            }
        }

        private void OnItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldNotifier) oldNotifier.CollectionChanged -= OnSourceCollectionChanged;
            Items.IsBoundToSource = newValue != null;
            Items.ResetInternal(newValue as IEnumerable);
            if (newValue is INotifyCollectionChanged notifier) notifier.CollectionChanged += OnSourceCollectionChanged;
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add when e.NewItems?.Count == 1 && e.NewStartingIndex >= 0:
                    Items.InsertInternal(e.NewStartingIndex, e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove when e.OldItems?.Count == 1 && e.OldStartingIndex >= 0:
                    Items.RemoveAtInternal(e.OldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Replace when e.NewItems?.Count == 1 && e.NewStartingIndex >= 0:
                    Items.ReplaceInternal(e.NewStartingIndex, e.NewItems[0]);
                    break;
                default:
                    Items.ResetInternal(ItemsSource as IEnumerable);
                    break;
            }
        }

        internal void OnItemsCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    var added = CreateContainer(e.NewItems[0]);
                    _containers.Insert(e.NewStartingIndex, added);
                    SetParent(added, this);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    var removed = _containers[e.OldStartingIndex];
                    _containers.RemoveAt(e.OldStartingIndex);
                    ReleaseContainer(removed);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    var replaced = _containers[e.NewStartingIndex];
                    var replacement = CreateContainer(e.NewItems[0]);
                    _containers[e.NewStartingIndex] = replacement;
                    ReleaseContainer(replaced);
                    SetParent(replacement, this);
                    break;
            }
            OnItemsChanged(e);
        }

        internal void OnItemsReset(IList<object> oldItems)
        {
            RebuildContainers();
            OnItemsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void RebuildContainers()
        {
            var old = _containers.ToList();
            _containers.Clear();
            foreach (var container in old) ReleaseContainer(container);
            foreach (var item in Items) _containers.Add(CreateContainer(item));
            foreach (var container in _containers) SetParent(container, this);
        }

        /// <summary>
        /// Without a template, a data item gets no element (null), and a templated item uses the
        /// template root itself. UWP always generates a container, such as a ContentPresenter or
        /// ListViewItem, that shows the item.
        /// </summary>
        private FrameworkElement CreateContainer(object item)
        {
            FrameworkElement container = null;
            if (item is FrameworkElement element)
            {
                container = element;
            }
            else if (ItemTemplate != null)
            {
                container = ItemTemplate.LoadContent() as FrameworkElement;
                if (container != null) container.DataContext = item;
            }
            return container;
        }

        private void ReleaseContainer(FrameworkElement container)
        {
            if (container != null && ReferenceEquals(container.LogicalParent, this)) SetParent(container, null);
        }

        protected virtual void OnItemsChanged(object e) { }
    }

    public sealed class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList<object> removedItems, IList<object> addedItems)
        {
            RemovedItems = removedItems ?? new List<object>();
            AddedItems = addedItems ?? new List<object>();
        }

        public IList<object> AddedItems { get; }
        public IList<object> RemovedItems { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// Only Single exists here. UWP also has None, Multiple and Extended, so no multiple selection
    /// is imitated.
    /// </summary>
    public enum ListViewSelectionMode { Single = 1 }

    public class ListViewBase : Selector
    {
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            nameof(SelectionMode), typeof(ListViewSelectionMode), typeof(ListViewBase), new PropertyMetadata(ListViewSelectionMode.Single));

        public ListViewSelectionMode SelectionMode { get => (ListViewSelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
    }

    public class ListView : ListViewBase { }

    public class ListBox : Selector
    {
    }

    public class ComboBox : Selector
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(ComboBox), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register(
            nameof(IsEditable), typeof(bool), typeof(ComboBox), new PropertyMetadata(false));
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(
            nameof(IsDropDownOpen), typeof(bool), typeof(ComboBox), new PropertyMetadata(false));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool IsEditable { get => (bool)GetValue(IsEditableProperty); set => SetValue(IsEditableProperty, value); }
        public bool IsDropDownOpen { get => (bool)GetValue(IsDropDownOpenProperty); set => SetValue(IsDropDownOpenProperty, value); }

        public event EventHandler<object> DropDownOpened;
        public event EventHandler<object> DropDownClosed;

        internal override bool ItemsAreDeferred => true;

        internal override void OnSelectionSynced(object selectedItem)
        {
            Text = selectedItem == null ? (IsEditable ? Text : string.Empty) : DisplayText(selectedItem);
        }

        internal override void OnPropertyChangedInternal(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChangedInternal(args);
            if (args.Property == IsDropDownOpenProperty)
            {
                if ((bool)args.NewValue)
                {
                    DropDownOpened?.Invoke(this, null);
                    StandIn.LoadTree(this);
                }
                else
                {
                    DropDownClosed?.Invoke(this, null);
                }
            }
        }
    }

    public class ComboBoxItem : SelectorItem { }

    public class ListViewItem : SelectorItem { }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    using Windows.UI.Xaml.Controls;

    public class SelectorItem : ContentControl
    {
        /// <summary>
        /// The Selector only writes this flag and never reads it. In UWP, setting a container's
        /// IsSelected changes the owning list's selection.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
            nameof(IsSelected), typeof(bool), typeof(SelectorItem), new PropertyMetadata(false));

        public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }
    }

    /// <summary>Single selection kept in step across SelectedIndex, SelectedItem and SelectedValue;
    /// every change of the selected item, from code or user, raises SelectionChanged once.</summary>
    public class Selector : ItemsControl
    {
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(
            nameof(SelectedIndex), typeof(int), typeof(Selector), new PropertyMetadata(-1));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            nameof(SelectedItem), typeof(object), typeof(Selector), new PropertyMetadata(null));
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(
            nameof(SelectedValue), typeof(object), typeof(Selector), new PropertyMetadata(null));
        public static readonly DependencyProperty SelectedValuePathProperty = DependencyProperty.Register(
            nameof(SelectedValuePath), typeof(string), typeof(Selector), new PropertyMetadata(string.Empty));

        private bool _syncing;
        private bool _hasPendingValue;

        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public object SelectedValue { get => GetValue(SelectedValueProperty); set => SetValue(SelectedValueProperty, value); }
        public string SelectedValuePath { get => (string)GetValue(SelectedValuePathProperty); set => SetValue(SelectedValuePathProperty, value); }

        public event SelectionChangedEventHandler SelectionChanged;

        internal override void OnPropertyChangedInternal(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChangedInternal(args);
            if (_syncing) return;
            if (args.Property == SelectedIndexProperty)
            {
                var index = (int)args.NewValue;
                if (index < -1 || index >= Items.Count)
                {
                    Sync(() => SetValue(SelectedIndexProperty, args.OldValue));
                    throw new ArgumentException("SelectedIndex " + index + " is outside the items.", "value");
                }
                Select(index, SelectedItem);
            }
            else if (args.Property == SelectedItemProperty)
            {
                var index = args.NewValue == null ? -1 : Items.IndexOf(args.NewValue);
                if (index < 0 && args.NewValue != null)
                {
                    // An item that is not in the list is ignored.
                    Sync(() => SetValue(SelectedItemProperty, args.OldValue));
                    return;
                }
                Select(index, args.OldValue);
            }
            else if (args.Property == SelectedValueProperty)
            {
                var index = FindValue(args.NewValue);
                _hasPendingValue = index < 0 && args.NewValue != null;
                if (_hasPendingValue)
                {
                    // Kept until an item with this value arrives.
                    if (SelectedIndex != -1) Select(-1, SelectedItem, keepValue: true);
                    return;
                }
                Select(index, SelectedItem);
            }
            else if (args.Property == SelectedValuePathProperty && SelectedItem != null)
            {
                Sync(() => SetValue(SelectedValueProperty, ValueOf(SelectedItem)));
            }
        }

        protected override void OnItemsChanged(object e)
        {
            base.OnItemsChanged(e);
            var item = SelectedItem;
            if (_hasPendingValue)
            {
                var found = FindValue(SelectedValue);
                if (found >= 0)
                {
                    _hasPendingValue = false;
                    Select(found, item);
                }
                return;
            }
            if (item == null) return;
            var index = Items.IndexOf(item);
            if (index < 0) Select(-1, item);
            else if (index != SelectedIndex) Sync(() => SetValue(SelectedIndexProperty, index));
        }

        internal virtual void OnSelectionSynced(object selectedItem) { }

        private int FindValue(object value)
        {
            if (value == null) return -1;
            for (int i = 0; i < Items.Count; i++)
            {
                if (Equals(ValueOf(Items[i]), value)) return i;
            }
            return -1;
        }

        private object ValueOf(object item) => ReadPath(item, SelectedValuePath);

        private void Select(int index, object oldItem, bool keepValue = false)
        {
            var newItem = index >= 0 ? Items[index] : null;
            Sync(() =>
            {
                SetValue(SelectedIndexProperty, index);
                SetValue(SelectedItemProperty, newItem);
                if (!keepValue) SetValue(SelectedValueProperty, newItem == null ? null : ValueOf(newItem));
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i] is SelectorItem selectorItem) selectorItem.IsSelected = i == index;
                }
            });
            if (!keepValue) _hasPendingValue = false;
            OnSelectionSynced(newItem);
            if (!Equals(oldItem, newItem))
            {
                var removed = oldItem == null ? new List<object>() : new List<object> { oldItem };
                var added = newItem == null ? new List<object>() : new List<object> { newItem };
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(removed, added) { OriginalSource = this });
            }
        }

        private void Sync(Action action)
        {
            var was = _syncing;
            _syncing = true;
            try
            {
                action();
            }
            finally
            {
                _syncing = was;
            }
        }
    }
}
