using System;
using Java.Interop;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Uno.UI.DataBinding;
using Uno.UI.Extensions;

namespace ControlBindings
{
	/// <summary>
	/// BindableType for Microsoft.Toolkit.Uwp.UI.Controls.DataGridRow
	/// </summary>
	internal static class DataGridRowBindings
	{
		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.DataGridRow
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.DataGridRow
		/// </summary>
		/// <param name = "bindableType">An existing bindable type to extend, or null to create a new one.</param>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType(Uno.UI.DataBinding.BindableType bindableType)
		{
			// When a derived control's builder passes in its type, the row's members are added to
			// that type; otherwise a new type is made for DataGridRow alone.
			var type = bindableType ?? new Uno.UI.DataBinding.BindableType(375, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridRow));

			global::ControlBindings2.ControlBinding.BuildBindableType(type);

			if (bindableType == null)
			{
				// Only the standalone call adds an activator. When extending, the caller adds its
				// own, so one activator per type creates the right class.
				type.AddActivator(RowActivatorCache.Activator ?? (RowActivatorCache.Activator = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}

			// These members are registered through their dependency properties, after the base
			// members.
			type.AddProperty(DataGridRow.DetailsTemplateProperty);
			type.AddProperty(DataGridRow.DetailsVisibilityProperty);
			type.AddProperty(DataGridRow.HeaderProperty);
			type.AddProperty(DataGridRow.HeaderStyleProperty);
			type.AddProperty(DataGridRow.IsValidProperty);

			return type;
		}

		/// <summary>
		/// Create an instance of Microsoft.Toolkit.Uwp.UI.Controls.DataGridRow
		/// </summary>
		private static object CreateInstance()
			=> new global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridRow();

		private static class RowActivatorCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
