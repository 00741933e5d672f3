/*
 * Registers StaggeredPanel for Uno binding, following the same pattern as DockPanelBindings. Panel
 * members go onto the BindableType through PanelBindings first, then StaggeredPanel adds its
 * activator and its column width, padding and spacing properties.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class StaggeredPanelBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(348, typeof(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredPanel));

			// Shares ControlBindings.PanelBindings with DockPanelBindings as the base step.
			ControlBindings.PanelBindings.CreateBindableType(bindableType);

			if (type == null)
			{
				// Only a fresh registration adds this factory; a subclass passing its own
				// BindableType supplies its own activator.
				bindableType.AddActivator(StaggeredPanelCache.Activator ?? (StaggeredPanelCache.Activator = () => new Microsoft.Toolkit.Uwp.UI.Controls.StaggeredPanel()));
			}
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredPanel.DesiredColumnWidthProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredPanel.PaddingProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredPanel.ColumnSpacingProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.StaggeredPanel.RowSpacingProperty);

			return bindableType;
		}

		private static class StaggeredPanelCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
