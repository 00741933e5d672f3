/*
 * Describes the toolkit MetadataControl to the Uno binding system. It reuses Control's
 * registrations, adds a MetadataControl activator and registers the Separator,
 * AccessibleSeparator, Items and TextBlockStyle dependency properties. No hand-written accessors
 * are needed.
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

	internal static class MetadataControlBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (374, typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.MetadataControl));
			// Control's properties are added before MetadataControl's four on the same object.
			global::ControlBindings2.ControlBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				bindableType.AddActivator (global::ControlBindings2.MetadataControlBinding.MetadataControlHandlers.Activator ?? (global::ControlBindings2.MetadataControlBinding.MetadataControlHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			// All four entries are dependency properties, so MetadataControlHandlers needs no
			// getter or setter delegates.
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.MetadataControl.SeparatorProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.MetadataControl.AccessibleSeparatorProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.MetadataControl.ItemsProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.MetadataControl.TextBlockStyleProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.MetadataControl ();
		}

		private static class MetadataControlHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
