/*
 * Describes the toolkit ImageEx control to the Uno binding system. It reuses ImageExBase's chain
 * (ImageExBase, then Control, then FrameworkElement), adds an activator for ImageEx and registers
 * the NineGrid dependency property.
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

	internal static class ImageExBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (383, typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageEx));
			// ImageExBase adds no activator, so the one registered below is the only activator in
			// an ImageEx description.
			global::ControlBindings2.ImageExBaseBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				bindableType.AddActivator (global::ControlBindings2.ImageExBinding.ImageExHandlers.Activator ?? (global::ControlBindings2.ImageExBinding.ImageExHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageEx.NineGridProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.ImageEx ();
		}

		private static class ImageExHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
