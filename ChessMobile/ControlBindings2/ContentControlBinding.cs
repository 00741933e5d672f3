/*
 * Describes ContentControl to the Uno binding system. It first applies Control's registrations to
 * the same BindableType, then adds a ContentControl activator, a read-only ContentTemplateRoot
 * accessor and the Content, ContentTemplate, ContentTemplateSelector and ContentTransitions
 * dependency properties. DropShadowPanel and Loading build on this by passing their own instance
 * as parent.
 */
namespace ControlBindings2 {
	using System;
	using System.Runtime.CompilerServices;
	using System.Windows;
	using Uno.UI.Xaml;
	using Uno.Extensions;
	using Uno.UI.DataBinding;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Input;
	using Windows.UI.Xaml.Controls.Primitives;
	using Windows.UI.Xaml.Navigation;

	internal static class ContentControlBinding
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return BuildBindableType((Uno.UI.DataBinding.BindableType)null);
		}

		internal static Uno.UI.DataBinding.IBindableType BuildBindableType (Uno.UI.DataBinding.BindableType parent)
		{
			Uno.UI.DataBinding.BindableType bindableType = parent ?? new Uno.UI.DataBinding.BindableType (375, typeof (global::Windows.UI.Xaml.Controls.ContentControl));
			// The base is called before any local entry, so Control's properties are already on
			// the object when ContentControl's are added.
			global::ControlBindings2.ControlBinding.BuildBindableType (bindableType);

			if ((object)parent == null) {
				// Only a top-level build adds this activator. When a derived binding passes itself
				// as parent, that binding chooses its own.
				bindableType.AddActivator (global::ControlBindings2.ContentControlBinding.ContentControlHandlers.Activator ?? (global::ControlBindings2.ContentControlBinding.ContentControlHandlers.Activator = new Uno.UI.DataBinding.ActivatorDelegate (CreateInstance)));
			}
			// ContentTemplateRoot is declared as an Android View and gets no setter, so it can be
			// read through bindings but not written.
			bindableType.AddProperty (global::BindingNames.ResourceKeys.rd(), typeof (global::Android.Views.View), global::ControlBindings2.ContentControlBinding.ContentControlHandlers.ContentTemplateRootGetter ?? (global::ControlBindings2.ContentControlBinding.ContentControlHandlers.ContentTemplateRootGetter = new Uno.UI.DataBinding.PropertyGetterHandler (GetContentTemplateRoot)), (Uno.UI.DataBinding.PropertySetterHandler)null);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ContentControl.ContentProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ContentControl.ContentTemplateProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ContentControl.ContentTemplateSelectorProperty);
			bindableType.AddProperty (global::Windows.UI.Xaml.Controls.ContentControl.ContentTransitionsProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ContentControl ();
		}

		/// <summary>
		/// Returns the control's current template root, which may be null before the content
		/// template is applied.
		/// </summary>
		private static object GetContentTemplateRoot (object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ContentControl)instance).ContentTemplateRoot;
		}

		private static class ContentControlHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ContentTemplateRootGetter;
		}
	}
}
