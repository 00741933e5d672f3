/*
 * Describes the toolkit MenuItem to the Uno binding system as an ItemsControl. It adds a MenuItem
 * activator, a read-only IsOpened accessor and the Header and HeaderTemplate dependency
 * properties.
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

	internal static class MenuItemBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (387, typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.MenuItem));
			// MenuItem extends ItemsControl's description directly, not Menu's, so Menu-only
			// entries such as SelectedMenuItem are not included.
			global::ControlBindings2.ItemsControlBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				bindableType.AddActivator (global::ControlBindings2.MenuItemBinding.MenuItemHandlers.Activator ?? (global::ControlBindings2.MenuItemBinding.MenuItemHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			// The key from ResourceKeys.ri() is shared with Menu, but this getter reads
			// MenuItem.IsOpened and fails with InvalidCastException for a non-MenuItem instance.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.ri(), typeof (System.Boolean), global::ControlBindings2.MenuItemBinding.MenuItemHandlers.IsOpenedGetter ?? (global::ControlBindings2.MenuItemBinding.MenuItemHandlers.IsOpenedGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetIsOpened)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.MenuItem.HeaderProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.MenuItem.HeaderTemplateProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.MenuItem ();
		}

		private static object GetIsOpened (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MenuItem)instance).IsOpened;
		}

		private static class MenuItemHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsOpenedGetter;
		}
	}
}
