using System;
using Microsoft.Toolkit.Uwp.UI.Controls.Primitives;
using Uno.UI.DataBinding;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings
{
	/// <summary>
	/// BindableType for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridDetailsPresenter
	/// </summary>
	internal static class DetailsPresenterBindings
	{
		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridDetailsPresenter
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridDetailsPresenter
		/// </summary>
		/// <param name = "bindableType">An existing bindable type to extend, or null to create a new one.</param>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType(Uno.UI.DataBinding.BindableType bindableType)
		{
			// Creates a type only when none is passed in, otherwise extends the caller's.
			var type = bindableType ?? new Uno.UI.DataBinding.BindableType(345, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridDetailsPresenter));

			// Passing a non-null type adds Panel's members but skips Panel's activator, leaving
			// this one.
			PanelBindings.CreateBindableType(type);

			if (bindableType == null)
			{
				type.AddActivator(DetailsPresenterCache.Activator ?? (DetailsPresenterCache.Activator = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}

			// ContentHeight is added after the inherited members and is registered through its
			// dependency property.
			type.AddProperty(DataGridDetailsPresenter.ContentHeightProperty);

			return type;
		}

		/// <summary>
		/// Create an instance of Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridDetailsPresenter
		/// </summary>
		private static object CreateInstance()
			=> new global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridDetailsPresenter();

		/// <summary>
		/// Activator delegate built once and reused.
		/// </summary>
		private static class DetailsPresenterCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
