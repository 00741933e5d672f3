/*
 * Registers DockPanel for Uno binding by extending a BindableType after PanelBindings has added
 * the panel members to the same object. DockPanel then adds its activator, when it owns the
 * registration, followed by the Dock, LastChildFill and Padding dependency properties.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class DockPanelBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(346, typeof(Microsoft.Toolkit.Uwp.UI.Controls.DockPanel));

			// Panel members are registered first on the shared instance, from a class in the
			// ControlBindings namespace.
			ControlBindings.PanelBindings.CreateBindableType(bindableType);

			if (type == null)
			{
				bindableType.AddActivator(DockPanelCache.Activator ?? (DockPanelCache.Activator = () => new Microsoft.Toolkit.Uwp.UI.Controls.DockPanel()));
			}
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.DockProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.LastChildFillProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.DockPanel.PaddingProperty);

			return bindableType;
		}

		private static class DockPanelCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
