/*
 * Describes RangeBase to the Uno binding system as an extension of Control. It registers Value,
 * Minimum, Maximum, SmallChange, LargeChange and ActualValue, and adds no activator or
 * hand-written accessor.
 */
namespace ControlBindings2 {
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

	internal static class RangeBaseBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (376, typeof (global::Windows.UI.Xaml.Controls.Primitives.RangeBase));
			// Control's chain runs first. Nothing after it creates instances, so a description
			// started here has no activator of its own.
			global::ControlBindings2.ControlBinding.BuildBindableType (bindableType);

			// Each range entry is a dependency property passed straight to AddProperty, so no
			// handler delegates are cached in this file.
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Primitives.RangeBase.MinimumProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Primitives.RangeBase.MaximumProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Primitives.RangeBase.SmallChangeProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Primitives.RangeBase.LargeChangeProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Primitives.RangeBase.ActualValueProperty);

			return bindableType;
		}
	}
}
