/*
 * Registers AdaptiveGridView with the Uno binding layer by building or extending a BindableType.
 * The GridView chain registers the inherited members on the same object first, then this class
 * adds its own activator and properties. CreateBindableType starts a fresh registration, while
 * GetOrCreateBindableType also serves subclasses that pass in their own instance. Delegates are
 * cached in a nested static class so repeated registrations reuse them.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class AdaptiveGridViewBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(422, typeof(Microsoft.Toolkit.Uwp.UI.Controls.AdaptiveGridView));

			GridViewBindings.GetOrCreateBindableType(bindableType);

			if (type == null)
			{
				// The activator is added only when this type owns the registration, so a subclass
				// that passes its own BindableType never gets an AdaptiveGridView factory from
				// here.
				bindableType.AddActivator(AdaptiveGridViewCache.Activator ?? (AdaptiveGridViewCache.Activator = () => new Microsoft.Toolkit.Uwp.UI.Controls.AdaptiveGridView()));
			}
			// ItemsPanel is exposed through a cached getter only, and the null setter leaves it
			// read-only for bindings.
			bindableType.AddProperty(BindingNames.ResourceKeys.Sr(), typeof(global::Windows.UI.Xaml.Controls.ItemsPanelTemplate), AdaptiveGridViewCache.ItemsPanelGetter ?? (AdaptiveGridViewCache.ItemsPanelGetter = ((object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) =>
					{
						return ((global::Microsoft.Toolkit.Uwp.UI.Controls.AdaptiveGridView)instance).ItemsPanel;
					})), null);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.AdaptiveGridView.ItemClickCommandProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.AdaptiveGridView.ItemHeightProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.AdaptiveGridView.OneRowModeEnabledProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.AdaptiveGridView.DesiredWidthProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.AdaptiveGridView.StretchContentForSingleRowProperty);

			return bindableType;
		}

		private static class AdaptiveGridViewCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static Uno.UI.DataBinding.PropertyGetterHandler ItemsPanelGetter;
		}
	}
}
