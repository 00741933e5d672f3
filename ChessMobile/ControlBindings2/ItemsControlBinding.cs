/*
 * Describes ItemsControl to the Uno binding system. It builds on Control, adds an activator, and
 * adds hand-written accessors for ItemContainerGenerator, ItemsPanelRoot, Items and GroupStyle. It
 * then registers the dependency properties for item templates, styles, panels, source, grouping
 * and display path. Menu and MenuItem pass their own object in to inherit all of this. Each
 * accessor casts the instance to ItemsControl and ignores the precedence argument, and its
 * delegate is cached in ItemsControlHandlers.
 */
namespace ControlBindings2 {
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows;
	using Uno.UI.Xaml;
	using Uno.Extensions;
	using Uno.UI.DataBinding;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Input;
	using Windows.UI.Xaml.Controls.Primitives;
	using Windows.UI.Xaml.Navigation;

	internal static class ItemsControlBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			// A new description is made only when ItemsControl itself is the top of the build.
			// Menu and MenuItem supply the object instead.
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (384, typeof (global::Windows.UI.Xaml.Controls.ItemsControl));
			// Control's chain runs before any ItemsControl entry, so base properties precede the
			// ones added here.
			global::ControlBindings2.ControlBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				bindableType.AddActivator (global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.Activator ?? (global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			// ItemContainerGenerator is read-only here, because no setter is given.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rG(), typeof (global::Windows.UI.Xaml.Controls.ItemContainerGenerator), global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.ItemContainerGeneratorGetter ?? (global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.ItemContainerGeneratorGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetItemContainerGenerator)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			// ItemsPanelRoot gets both a getter and a setter, so bindings can read and replace the
			// panel.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rg(), typeof (global::Windows.UI.Xaml.Controls.Panel), global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.ItemsPanelRootGetter ?? (global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.ItemsPanelRootGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetItemsPanelRoot)), global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.ItemsPanelRootSetter ?? (global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.ItemsPanelRootSetter = new Uno.UI.DataBinding.PropertySetterHandler (SetItemsPanelRoot)));
			// Items is read-only as a property, but the ItemCollection it returns is the control's
			// live collection.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rH(), typeof (global::Windows.UI.Xaml.Controls.ItemCollection), global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.ItemsGetter ?? (global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.ItemsGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetItems)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			// GroupStyle is registered as an IObservableVector of GroupStyle with no setter, so
			// bindings get the collection but cannot replace it.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rh(), typeof (global::Windows.Foundation.Collections.IObservableVector<Windows.UI.Xaml.Controls.GroupStyle>), global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.GroupStyleGetter ?? (global::ControlBindings2.ItemsControlBinding.ItemsControlHandlers.GroupStyleGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetGroupStyle)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.GroupStyleSelectorProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.ItemContainerTransitionsProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.ItemsPanelProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.ItemTemplateProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.ItemTemplateSelectorProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.ItemContainerStyleProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.ItemContainerStyleSelectorProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.IsGroupingProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ItemsControl.DisplayMemberPathProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ItemsControl ();
		}

		private static object GetItemContainerGenerator (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsControl)instance).ItemContainerGenerator;
		}

		private static object GetItemsPanelRoot (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsControl)instance).ItemsPanelRoot;
		}

		/// <summary>
		/// A value that is not a Panel throws InvalidCastException. Null passes the cast and is
		/// assigned.
		/// </summary>
		private static void SetItemsPanelRoot (object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Windows.UI.Xaml.Controls.ItemsControl)instance).ItemsPanelRoot = (global::Windows.UI.Xaml.Controls.Panel)value;
		}

		private static object GetItems (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsControl)instance).Items;
		}

		private static object GetGroupStyle (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsControl)instance).GroupStyle;
		}

		/// <summary>
		/// One cached delegate per accessor. Each is created on the first build and reused
		/// afterwards.
		/// </summary>
		private static class ItemsControlHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ItemContainerGeneratorGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ItemsPanelRootGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler ItemsPanelRootSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ItemsGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler GroupStyleGetter;
		}
	}
}
