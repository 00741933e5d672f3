/*
 * Describes the CameraPreview control to the Uno binding system. Control's entries are registered
 * first, then an activator that builds a new CameraPreview, a read-only CameraHelper accessor and
 * the IsFrameSourceGroupButtonVisible dependency property. All of them go onto one BindableType,
 * either a new one or one passed in by a caller.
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

	internal static class CameraPreviewBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			// With no parent, a new description for CameraPreview is made. With a parent, entries
			// are only added to the caller's object.
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (372, typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.CameraPreview));
			global::ControlBindings2.ControlBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				// Skipped when a parent is passed, so only the type that started the build can add
				// an activator.
				bindableType.AddActivator (global::ControlBindings2.CameraPreviewBinding.CameraPreviewHandlers.Activator ?? (global::ControlBindings2.CameraPreviewBinding.CameraPreviewHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			// The setter is null, so bindings can read CameraHelper through this entry but cannot
			// assign it.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rD(), typeof (global::Microsoft.Toolkit.Uwp.Helpers.CameraHelper), global::ControlBindings2.CameraPreviewBinding.CameraPreviewHandlers.CameraHelperGetter ?? (global::ControlBindings2.CameraPreviewBinding.CameraPreviewHandlers.CameraHelperGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetCameraHelper)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.CameraPreview.IsFrameSourceGroupButtonVisibleProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.CameraPreview ();
		}

		/// <summary>
		/// Any instance that is not a CameraPreview throws InvalidCastException. The precedence
		/// argument is not read.
		/// </summary>
		private static object GetCameraHelper (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.CameraPreview)instance).CameraHelper;
		}

		/// <summary>
		/// Each delegate is created on first use and kept, so later builds pass the same delegate
		/// instance.
		/// </summary>
		private static class CameraPreviewHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler CameraHelperGetter;
		}
	}
}
