/*
 * Supplies the binding metadata for DataGridTemplateColumn: an activator plus getter and setter
 * pairs for its two template properties. CreateBindableType first has
 * DataGridColumnBindings.ConfigureBindableType add the column base members to the same
 * BindableType, then adds the template members. A type passed in by a caller therefore ends up
 * holding both the base and the template members. The accessor methods cast the boxed instance and
 * value and forward to the column's CLR properties, and their delegates are created once and
 * cached in TemplateColumnCache.
 */
using System;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Uno.UI.DataBinding;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings
{
	/// <summary>
	/// BindableType for Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn
	/// </summary>
	internal static class DataGridTemplateColumnBindings
	{
		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn
		/// </summary>
		/// <param name = "bindableType">An existing bindable type to extend, or null to create a new one.</param>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType(Uno.UI.DataBinding.BindableType bindableType)
		{
			// When bindableType is null, a new type for DataGridTemplateColumn is started;
			// otherwise the caller's type is extended and returned.
			var type = bindableType ?? new Uno.UI.DataBinding.BindableType(25, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn));

			global::ControlBindings.DataGridColumnBindings.ConfigureBindableType(type);

			if (bindableType == null)
			{
				// This is skipped when extending, so a caller's type does not gain an activator
				// that would build a DataGridTemplateColumn instead of its own class.
				type.AddActivator(TemplateColumnCache.Activator ?? (TemplateColumnCache.Activator = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}

			// Both templates are read-write, and each ?? assignment builds its delegate on the
			// first call only and reuses it afterwards.
			type.AddProperty(global::BindingNames.ResourceKeys.SE(), typeof(global::Windows.UI.Xaml.DataTemplate), TemplateColumnCache.CellEditingTemplateGetter ?? (TemplateColumnCache.CellEditingTemplateGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetCellEditingTemplate)), TemplateColumnCache.CellEditingTemplateSetter ?? (TemplateColumnCache.CellEditingTemplateSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetCellEditingTemplate)));
			type.AddProperty(global::BindingNames.ResourceKeys.Se(), typeof(global::Windows.UI.Xaml.DataTemplate), TemplateColumnCache.CellTemplateGetter ?? (TemplateColumnCache.CellTemplateGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetCellTemplate)), TemplateColumnCache.CellTemplateSetter ?? (TemplateColumnCache.CellTemplateSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetCellTemplate)));

			return type;
		}

		/// <summary>
		/// Create an instance of Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn
		/// </summary>
		private static object CreateInstance()
			=> new global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn();

		/// <summary>
		/// Ignores precedence and returns the template straight from the column; an instance that
		/// is not a DataGridTemplateColumn makes the cast throw.
		/// </summary>
		private static object GetCellEditingTemplate(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn)instance).CellEditingTemplate;

		/// <summary>
		/// A null value passes the reference cast and clears the template, while a value of any
		/// other type throws InvalidCastException.
		/// </summary>
		private static void SetCellEditingTemplate(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn)instance).CellEditingTemplate = (global::Windows.UI.Xaml.DataTemplate)value;

		private static object GetCellTemplate(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn)instance).CellTemplate;

		private static void SetCellTemplate(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTemplateColumn)instance).CellTemplate = (global::Windows.UI.Xaml.DataTemplate)value;

		private static class TemplateColumnCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static Uno.UI.DataBinding.PropertyGetterHandler CellEditingTemplateGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler CellEditingTemplateSetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler CellTemplateGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler CellTemplateSetter;
		}
	}
}
