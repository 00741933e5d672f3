using System;
using Microsoft.Toolkit.Uwp.UI.Controls.Primitives;
using Uno.UI.DataBinding;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings
{
	/// <summary>
	/// BindableType for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridFrozenGrid
	/// </summary>
	internal static class FrozenGridBindings
	{
		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridFrozenGrid
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridFrozenGrid
		/// </summary>
		/// <param name = "bindableType">An existing bindable type to extend, or null to create a new one.</param>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType(Uno.UI.DataBinding.BindableType bindableType)
		{
			// Creates a type only when none is passed; a derived builder's type is extended in
			// place.
			var type = bindableType ?? new Uno.UI.DataBinding.BindableType(353, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridFrozenGrid));

			// Receives the type before the activator and IsFrozen are added.
			GridBindingInitializer.A(type);

			if (bindableType == null)
			{
				// Skipped when extending, so a derived grid keeps its own activator.
				type.AddActivator(FrozenGridCache.Activator ?? (FrozenGridCache.Activator = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}

			// IsFrozen is registered through its dependency property, after the base members.
			type.AddProperty(DataGridFrozenGrid.IsFrozenProperty);

			return type;
		}

		/// <summary>
		/// Create an instance of Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridFrozenGrid
		/// </summary>
		private static object CreateInstance()
			=> new global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridFrozenGrid();

		private static class FrozenGridCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
