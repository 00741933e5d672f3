/*
 * Describes the toolkit Loading control to the Uno binding system. It takes ContentControl's
 * entries, adds an activator for Loading and registers the IsLoading dependency property.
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

	internal static class LoadingBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (376, typeof (global::Microsoft.Toolkit.Uwp.UI.Controls.Loading));
			// ContentControl skips its activator because a parent is passed, leaving only
			// Loading's activator below.
			global::ControlBindings2.ContentControlBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				bindableType.AddActivator (global::ControlBindings2.LoadingBinding.LoadingHandlers.Activator ?? (global::ControlBindings2.LoadingBinding.LoadingHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			bindableType.AddProperty (global::Microsoft.Toolkit.Uwp.UI.Controls.Loading.IsLoadingProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.Loading ();
		}

		private static class LoadingHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
