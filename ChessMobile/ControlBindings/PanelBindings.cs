/*
 * Builds the binding metadata for Panel and is also called by the DataGrid presenter bindings,
 * which pass their own BindableType so that the panel members are added to it. CreateBindableType
 * first lets ControlBindings2.FrameworkElementBindings register framework-element members into the
 * same type. It then adds BackgroundTransition as read-write, Children as read-only, and
 * ChildrenTransitions and IsItemsHost through their dependency properties.
 */
using System;
using Uno.UI.DataBinding;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings
{
	/// <summary>
	/// BindableType for Windows.UI.Xaml.Controls.Panel
	/// </summary>
	internal static class PanelBindings
	{
		/// <summary>
		/// Create a bindable type for Windows.UI.Xaml.Controls.Panel
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Create a bindable type for Windows.UI.Xaml.Controls.Panel
		/// </summary>
		/// <param name = "bindableType">An existing bindable type to extend, or null to create a new one.</param>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType(Uno.UI.DataBinding.BindableType bindableType)
		{
			// A null argument starts a new Panel type; otherwise the caller's type is extended and
			// returned.
			var type = bindableType ?? new Uno.UI.DataBinding.BindableType(344, typeof(global::Windows.UI.Xaml.Controls.Panel));

			global::ControlBindings2.FrameworkElementBindings.CreateBindableType(type);

			// Presenter types that pass their own type skip this step, so Panel's activator is
			// never attached to them.
			if (bindableType == null)
			{
				type.AddActivator(PanelCache.Activator ?? (PanelCache.Activator = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}

			type.AddProperty(global::BindingNames.ResourceKeys.SF(), typeof(global::Windows.UI.Xaml.BrushTransition), PanelCache.BackgroundTransitionGetter ?? (PanelCache.BackgroundTransitionGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetBackgroundTransition)), PanelCache.BackgroundTransitionSetter ?? (PanelCache.BackgroundTransitionSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetBackgroundTransition)));
			// Children has a getter but a null setter, so bindings can read the collection but
			// cannot replace it.
			type.AddProperty(global::BindingNames.ResourceKeys.Sf(), typeof(global::Windows.UI.Xaml.Controls.UIElementCollection), PanelCache.ChildrenGetter ?? (PanelCache.ChildrenGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetChildren)), null);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Panel.ChildrenTransitionsProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Panel.IsItemsHostProperty);

			return type;
		}

		/// <summary>
		/// Create an instance of Windows.UI.Xaml.Controls.Panel
		/// </summary>
		private static object CreateInstance()
			=> new global::Windows.UI.Xaml.Controls.Panel();

		private static object GetBackgroundTransition(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Windows.UI.Xaml.Controls.Panel)instance).BackgroundTransition;

		/// <summary>
		/// Casts the value to BrushTransition; null clears the transition, and any other type
		/// throws InvalidCastException.
		/// </summary>
		private static void SetBackgroundTransition(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Windows.UI.Xaml.Controls.Panel)instance).BackgroundTransition = (global::Windows.UI.Xaml.BrushTransition)value;

		/// <summary>
		/// Returns the Children property value and ignores precedence.
		/// </summary>
		private static object GetChildren(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Windows.UI.Xaml.Controls.Panel)instance).Children;

		/// <summary>
		/// Caches delegates after their first creation, so repeated and nested calls reuse them.
		/// </summary>
		private static class PanelCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static Uno.UI.DataBinding.PropertyGetterHandler BackgroundTransitionGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler BackgroundTransitionSetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler ChildrenGetter;
		}
	}
}
