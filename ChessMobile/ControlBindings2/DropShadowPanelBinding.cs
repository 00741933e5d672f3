/*
 * Describes the toolkit DropShadowPanel to the Uno binding system. It builds on ContentControl's
 * registrations, then adds an activator, a read-only DropShadow accessor, a read/write Mask
 * accessor and the shadow dependency properties: blur radius, color, the three offsets, opacity
 * and IsMasked. The hand-written accessors are static methods that cast the untyped instance to
 * DropShadowPanel, and their delegates are cached in DropShadowPanelHandlers.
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

	internal static class DropShadowPanelBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			// As the top of the build, this creates the object. ContentControl and Control see a
			// non-null parent and add their properties without adding activators.
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (384, typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel));
			// ContentControl's chain runs first, so DropShadowPanel's entries are added after
			// those of FrameworkElement, Control and ContentControl.
			global::ControlBindings2.ContentControlBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				bindableType.AddActivator (global::ControlBindings2.DropShadowPanelBinding.DropShadowPanelHandlers.Activator ?? (global::ControlBindings2.DropShadowPanelBinding.DropShadowPanelHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			// DropShadow is exposed for reading only, because the setter argument is null.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rE(), typeof (global::Windows.UI.Composition.DropShadow), global::ControlBindings2.DropShadowPanelBinding.DropShadowPanelHandlers.DropShadowGetter ?? (global::ControlBindings2.DropShadowPanelBinding.DropShadowPanelHandlers.DropShadowGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetDropShadow)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			// Mask is the one entry in this file with both a getter and a setter, each cached in
			// its own handler field.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.re(), typeof (global::Windows.UI.Composition.CompositionBrush), global::ControlBindings2.DropShadowPanelBinding.DropShadowPanelHandlers.MaskGetter ?? (global::ControlBindings2.DropShadowPanelBinding.DropShadowPanelHandlers.MaskGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetMask)), global::ControlBindings2.DropShadowPanelBinding.DropShadowPanelHandlers.MaskSetter ?? (global::ControlBindings2.DropShadowPanelBinding.DropShadowPanelHandlers.MaskSetter = new Uno.UI.DataBinding.PropertySetterHandler (SetMask)));
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel.BlurRadiusProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel.ColorProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel.OffsetXProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel.OffsetYProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel.OffsetZProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel.ShadowOpacityProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel.IsMaskedProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel ();
		}

		private static object GetDropShadow (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel)instance).DropShadow;
		}

		/// <summary>
		/// The precedence argument is ignored, so the plain property value is returned whatever
		/// precedence is asked for.
		/// </summary>
		private static object GetMask (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel)instance).Mask;
		}

		/// <summary>
		/// A null value passes the cast and is assigned as-is. A value that is not a
		/// CompositionBrush throws InvalidCastException before the control is touched.
		/// </summary>
		private static void SetMask (object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Microsoft.Toolkit.Uwp.UI.Controls.DropShadowPanel)instance).Mask = (global::Windows.UI.Composition.CompositionBrush)value;
		}

		/// <summary>
		/// Holds the four delegates after first creation so each later build passes the same
		/// instances to AddProperty.
		/// </summary>
		private static class DropShadowPanelHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler DropShadowGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler MaskGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler MaskSetter;
		}
	}
}
