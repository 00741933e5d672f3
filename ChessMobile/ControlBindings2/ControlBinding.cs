/*
 * Describes Control, the base for most bindings here, to the Uno binding system. It passes the
 * BindableType on to FrameworkElementBindings, adds a Control activator when it is the top of the
 * build, and registers Control's dependency properties. A call such as
 * DropShadowPanelBinding.CreateBindableType() runs like this: DropShadowPanel passes its new
 * object to ContentControl, ContentControl passes it here, and this passes it to
 * FrameworkElementBindings. The entries are then added in the order FrameworkElement, Control,
 * ContentControl, DropShadowPanel.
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

	internal static class ControlBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			// Reached with a null parent only through CreateBindableType. Every derived binding
			// shown passes its own instance in.
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (370, typeof (global::Windows.UI.Xaml.Controls.Control));
			// The base builder is called as CreateBindableType with the instance, unlike the
			// BuildBindableType calls the other bindings make. It runs before Control's properties
			// are added.
			global::ControlBindings2.FrameworkElementBindings.CreateBindableType (bindableType);

			if ((object)parent == null) {
				// Added only when Control itself is being described, so derived descriptions do
				// not gain a Control activator.
				bindableType.AddActivator (global::ControlBindings2.ControlBinding.ControlHandlers.Activator ?? (global::ControlBindings2.ControlBinding.ControlHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			// Every Control entry below is a dependency property. That is why ControlHandlers
			// holds only the activator and no getter or setter delegates.
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.FontStretchProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.CharacterSpacingProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.IsTextScaleFactorEnabledProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.ElementSoundModeProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.RequiresPointerProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.DefaultStyleResourceUriProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.IsTemplateKeyTipTargetProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.TemplateProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.ForegroundProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.FontWeightProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.FontSizeProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.FontFamilyProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.FontStyleProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.PaddingProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.BorderThicknessProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.BorderBrushProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.CornerRadiusProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.TabNavigationProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.IsTemplateFocusTargetProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.IsFocusEngagedProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.IsFocusEngagementEnabledProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.FocusStateProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.IsTabStopProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.TabIndexProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.XYFocusUpProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.XYFocusDownProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.XYFocusLeftProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.XYFocusRightProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.UseSystemFocusVisualsProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.BackgroundSizingProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.HorizontalContentAlignmentProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.Control.VerticalContentAlignmentProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.Control ();
		}

		/// <summary>
		/// Caches the activator delegate after its first creation so repeated top-level builds
		/// reuse it.
		/// </summary>
		private static class ControlHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
