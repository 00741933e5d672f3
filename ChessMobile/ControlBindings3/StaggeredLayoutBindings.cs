/*
 * Registers StaggeredLayout for Uno binding on top of the VirtualizingLayout and Layout steps.
 * CreateBindableType creates the BindableType here and passes it down. Layout's members go on
 * first, VirtualizingLayout adds none, and then this step adds the StaggeredLayout activator and
 * three spacing and width properties.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class StaggeredLayoutBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(7, typeof(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredLayout));

			// Worked count: Layout adds four members, so a fresh registration ends with seven
			// properties and one activator.
			VirtualizingLayoutBindings.GetOrCreateBindableType(bindableType);

			if (type == null)
			{
				bindableType.AddActivator(StaggeredLayoutCache.Activator ?? (StaggeredLayoutCache.Activator = () => new Microsoft.Toolkit.Uwp.UI.Controls.StaggeredLayout()));
			}
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredLayout.DesiredColumnWidthProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredLayout.ColumnSpacingProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredLayout.RowSpacingProperty);

			return bindableType;
		}

		private static class StaggeredLayoutCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
