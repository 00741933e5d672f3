/*
 * Registers Layout as the root of the layout chain. Unlike the other registrations here it calls
 * no base, so it is the last step when VirtualizingLayoutBindings and StaggeredLayoutBindings pass
 * their instance down. It adds two read-only CLR accessors and two dependency properties.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class LayoutBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(4, typeof(Microsoft.UI.Xaml.Controls.Layout));

			// Example: StaggeredLayoutBindings.CreateBindableType reaches here with a non-null
			// type, so no Layout activator is added.
			if (type == null)
			{
				bindableType.AddActivator(LayoutCache.Activator ?? (LayoutCache.Activator = () => new Microsoft.UI.Xaml.Controls.Layout()));
			}
			// Dispatcher and IsStoreInitialized get cached getters and null setters, so bindings
			// can read them but not write them.
			bindableType.AddProperty(BindingNames.ResourceKeys.RR(), typeof(global::Windows.UI.Core.CoreDispatcher), LayoutCache.DispatcherGetter ?? (LayoutCache.DispatcherGetter = ((object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) =>
					{
						return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).Dispatcher;
					})), null);
			bindableType.AddProperty(BindingNames.ResourceKeys.Rr(), typeof(bool), LayoutCache.IsStoreInitializedGetter ?? (LayoutCache.IsStoreInitializedGetter = ((object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) =>
					{
						return ((global::Microsoft.UI.Xaml.Controls.Layout)instance).IsStoreInitialized;
					})), null);
			// DataContext and TemplatedParent are the only dependency properties registered at
			// this level.
			bindableType.AddProperty(Microsoft.UI.Xaml.Controls.Layout.DataContextProperty);
			bindableType.AddProperty(Microsoft.UI.Xaml.Controls.Layout.TemplatedParentProperty);

			return bindableType;
		}

		private static class LayoutCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static Uno.UI.DataBinding.PropertyGetterHandler DispatcherGetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler IsStoreInitializedGetter;
		}
	}
}
