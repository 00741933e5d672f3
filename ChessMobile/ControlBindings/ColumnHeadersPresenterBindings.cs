using System;
using Microsoft.Toolkit.Uwp.UI.Controls.Primitives;
using Uno.UI.DataBinding;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings
{
	/// <summary>
	/// BindableType for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridColumnHeadersPresenter
	/// </summary>
	internal static class ColumnHeadersPresenterBindings
	{
		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridColumnHeadersPresenter
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridColumnHeadersPresenter
		/// </summary>
		/// <param name = "bindableType">An existing bindable type to extend, or null to create a new one.</param>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType(Uno.UI.DataBinding.BindableType bindableType)
		{
			// Creates a type only for a standalone call. A derived builder's type is extended in
			// place.
			var type = bindableType ?? new Uno.UI.DataBinding.BindableType(344, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridColumnHeadersPresenter));

			// Type is non-null here, so Panel's members are added but Panel's activator is not.
			PanelBindings.CreateBindableType(type);

			if (bindableType == null)
			{
				// The presenter's activator is the only one on a standalone type.
				type.AddActivator(ColumnHeadersPresenterCache.Activator ?? (ColumnHeadersPresenterCache.Activator = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}

			// No members of its own are registered; all bindable members come from Panel and
			// FrameworkElement.
			return type;
		}

		/// <summary>
		/// Create an instance of Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridColumnHeadersPresenter
		/// </summary>
		private static object CreateInstance()
			=> new global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridColumnHeadersPresenter();

		private static class ColumnHeadersPresenterCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
