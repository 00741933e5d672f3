/*
 * Registers GridView for Uno binding. It adds no properties of its own, only ListViewBase's
 * members through ControlBindings.ListViewBaseBindings and, when it owns the registration, a
 * GridView activator. AdaptiveGridViewBindings reuses it as its base step.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class GridViewBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(416, typeof(Windows.UI.Xaml.Controls.GridView));

			ControlBindings.ListViewBaseBindings.CreateBindableType(bindableType);

			if (type == null)
			{
				bindableType.AddActivator(GridViewCache.Activator ?? (GridViewCache.Activator = () => new Windows.UI.Xaml.Controls.GridView()));
			}

			// Example: when called from AdaptiveGridViewBindings, only the ListViewBase members
			// are added here.
			return bindableType;
		}

		private static class GridViewCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
