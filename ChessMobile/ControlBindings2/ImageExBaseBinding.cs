/*
 * Describes the toolkit ImageExBase to the Uno binding system as an extension of Control. It adds
 * read-only WaitUntilLoaded and IsInitialized accessors and the image dependency properties:
 * stretch, decode size and type, caching, lazy loading, placeholder and source. No activator is
 * added here, even when parent is null, so a description built by CreateBindableType alone carries
 * none. ImageExBinding reuses these entries by passing its own object in.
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

	internal static class ImageExBaseBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (382, typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase));
			// Control's properties go on first, and the image-specific entries follow on the same
			// object.
			global::ControlBindings2.ControlBinding.BuildBindableType (bindableType);

			// WaitUntilLoaded is registered as Boolean with a null setter, so it is readable but
			// not writable through this entry.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rF(), typeof (System.Boolean), global::ControlBindings2.ImageExBaseBinding.ImageExBaseHandlers.WaitUntilLoadedGetter ?? (global::ControlBindings2.ImageExBaseBinding.ImageExBaseHandlers.WaitUntilLoadedGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetWaitUntilLoaded)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			// IsInitialized is also a read-only Boolean. Its getter returns the bool boxed as
			// object.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rf(), typeof (System.Boolean), global::ControlBindings2.ImageExBaseBinding.ImageExBaseHandlers.IsInitializedGetter ?? (global::ControlBindings2.ImageExBaseBinding.ImageExBaseHandlers.IsInitializedGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetIsInitialized)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.StretchProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.DecodePixelHeightProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.DecodePixelTypeProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.DecodePixelWidthProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.IsCacheEnabledProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.EnableLazyLoadingProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.LazyLoadingThresholdProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.PlaceholderSourceProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.PlaceholderStretchProperty);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase.SourceProperty);

			return bindableType;
		}

		/// <summary>
		/// Casts the instance to ImageExBase, so subclasses such as ImageEx are accepted and
		/// unrelated objects throw InvalidCastException.
		/// </summary>
		private static object GetWaitUntilLoaded (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase)instance).WaitUntilLoaded;
		}

		private static object GetIsInitialized (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.ImageExBase)instance).IsInitialized;
		}

		/// <summary>
		/// Only getters are cached here, because this binding defines no activator or setter.
		/// </summary>
		private static class ImageExBaseHandlers
		{
			public static global::Uno.UI.DataBinding.PropertyGetterHandler WaitUntilLoadedGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsInitializedGetter;
		}
	}
}
