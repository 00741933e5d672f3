/*
 * Builds the panel's child elements from a data template and a sequence of items, one element per
 * item. Setting either ItemsSource or ItemTemplate fires a change callback that leads into
 * RefreshChildrenView. That method empties Children and loads a fresh element for every item, so
 * no element is reused across refreshes.
 */
namespace App.Controls
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using Android.Runtime;
    using App.Flyouts;
    using log4net;
    using Windows.UI.Xaml;

    internal class TemplatedItemsPanel : AttachedProperties
    {
        private static readonly ILog mlog = MyLogManager.GetCurrentClassLogger();

        /// <summary>
        /// itemTemplateProperty.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            BindingNames.ResourceKeys.Vt(), typeof(DataTemplate), typeof(TemplatedItemsPanel), new PropertyMetadata(null, OnItemTemplateChanged));

        /// <summary>
        /// itemsSourceProperty.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            BindingNames.ResourceKeys.Vb(), typeof(IEnumerable), typeof(TemplatedItemsPanel), new PropertyMetadata(null, OnItemsSourceChanged));

        public TemplatedItemsPanel()
        {
        }

        /// <summary>
        /// Handle-based constructor in the form the Xamarin Android runtime uses to wrap an
        /// existing Java instance; it only forwards to the base class.
        /// </summary>
        public TemplatedItemsPanel(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        private static void OnItemTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = d as TemplatedItemsPanel;
            // A template change rebuilds only when items are present.
            if (panel.ItemsSource != null)
            {
                RefreshChildrenView(panel, panel.ItemsSource);
            }
        }

        /// <summary>
        /// Gets or sets itemTemplaterprop.
        /// </summary>
        [Bindable(true)]
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets itemsSourceProp
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable ItemsSource
        {
            get => GetValue(ItemsSourceProperty) as IEnumerable;
            set
            {
                // Null clears the local value instead of storing null, so the property falls back
                // to its other value sources, whose registered default is null.
                if (value == null)
                {
                    ClearValue(ItemsSourceProperty);
                }
                else
                {
                    SetValue(ItemsSourceProperty, value);
                }
            }
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = (TemplatedItemsPanel)d;
            var oldValue = (IEnumerable)e.OldValue;
            var newValue = (IEnumerable)e.NewValue;

            // This is a reference comparison: assigning the same collection instance again does
            // not rebuild.
            if (oldValue != newValue)
            {
                RefreshChildrenView(panel, newValue);
            }
        }

        protected virtual void OnItemsChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue != newValue)
            {
                RefreshChildrenView(this, newValue);
            }
        }

        private static void RefreshChildrenView(TemplatedItemsPanel panel, IEnumerable newValue)
        {
            // Children are cleared first, so a null source or a missing template leaves the panel
            // empty rather than showing stale elements.
            panel.Children.Clear();

            if (newValue != null)
            {
                foreach (var item in newValue)
                {
                    // The template is read once per item; if it is null the method returns after
                    // the clear, e.g. three items and no template give zero children.
                    var template = panel.ItemTemplate;
                    if (template == null)
                    {
                        return;
                    }

                    // Each item gets a freshly loaded template copy whose DataContext is that
                    // item, so three items give three children in source order.
                    var newView = template.LoadContent() as FrameworkElement;
                    newView.DataContext = item;

                    panel.Children.Add(newView);
                }
            }
        }
    }
}
