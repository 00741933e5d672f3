/*
 * Registers VirtualizingLayout for Uno binding as a thin step between StaggeredLayoutBindings and
 * LayoutBindings. It forwards the BindableType to LayoutBindings and adds only an activator, with
 * no properties of its own.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class VirtualizingLayoutBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(4, typeof(Microsoft.UI.Xaml.Controls.VirtualizingLayout));

			// Calls GetOrCreateBindableType rather than CreateBindableType, so the same object is
			// extended instead of a new one being made.
			LayoutBindings.GetOrCreateBindableType(bindableType);

			if (type == null)
			{
				bindableType.AddActivator(VirtualizingLayoutCache.Activator ?? (VirtualizingLayoutCache.Activator = () => new Microsoft.UI.Xaml.Controls.VirtualizingLayout()));
			}

			return bindableType;
		}

		private static class VirtualizingLayoutCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
