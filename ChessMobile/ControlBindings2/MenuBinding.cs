/*
 * Describes the toolkit Menu to the Uno binding system as an ItemsControl. It adds an activator,
 * read-only SelectedMenuItem and IsOpened accessors, and the orientation, flyout style, tooltip
 * and input-gesture dependency properties.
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

	internal static class MenuBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (390, typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.Menu));
			// ItemsControl's chain runs first, so the description also has ItemsControl's,
			// Control's and FrameworkElement's entries.
			global::ControlBindings2.ItemsControlBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				bindableType.AddActivator (global::ControlBindings2.MenuBinding.MenuHandlers.Activator ?? (global::ControlBindings2.MenuBinding.MenuHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			// SelectedMenuItem is typed as MenuItem and read-only here. Its value is whatever the
			// Menu reports, including null.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rI(), typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.MenuItem), global::ControlBindings2.MenuBinding.MenuHandlers.SelectedMenuItemGetter ?? (global::ControlBindings2.MenuBinding.MenuHandlers.SelectedMenuItemGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetSelectedMenuItem)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			// IsOpened uses the key from BindingNames.ResourceKeys.ri(), the same key
			// MenuItemBinding uses for its own IsOpened.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.ri(), typeof (System.Boolean), global::ControlBindings2.MenuBinding.MenuHandlers.IsOpenedGetter ?? (global::ControlBindings2.MenuBinding.MenuHandlers.IsOpenedGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetIsOpened)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.Menu.OrientationProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.Menu.MenuFlyoutStyleProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.Menu.TooltipStyleProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.Menu.TooltipPlacementProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.Menu.InputGestureTextProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.Menu.AllowTooltipProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.Menu ();
		}

		/// <summary>
		/// The precedence argument is ignored. The current property value is returned as object.
		/// </summary>
		private static object GetSelectedMenuItem (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.Menu)instance).SelectedMenuItem;
		}

		private static object GetIsOpened (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.Menu)instance).IsOpened;
		}

		private static class MenuHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler SelectedMenuItemGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsOpenedGetter;
		}
	}
}
