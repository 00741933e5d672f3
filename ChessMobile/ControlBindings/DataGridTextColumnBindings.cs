/*
 * Registers binding metadata for DataGridTextColumn on top of the bound-column members added by
 * DataGridBoundColumnBindings.ConfigureBindableType. Four text properties are exposed through
 * getter and setter delegates cached in TextColumnCache, while FontFamily is registered through
 * its dependency property. The setters for the value-type properties (size, style and weight)
 * ignore a null value, because unboxing null into a struct would throw. The brush setter accepts
 * null.
 */
using System;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Uno.UI.DataBinding;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings
{
	/// <summary>
	/// BindableType for Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn
	/// </summary>
	internal static class DataGridTextColumnBindings
	{
		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn
		/// </summary>
		/// <param name = "bindableType">An existing bindable type to extend, or null to create a new one.</param>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType(Uno.UI.DataBinding.BindableType bindableType)
		{
			// Reuses a caller's BindableType when one is passed, so a subclass can gather these
			// members into its own type.
			var type = bindableType ?? new Uno.UI.DataBinding.BindableType(31, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn));

			// This runs before the text members are added, so the bound-column members are
			// registered first in the same type.
			global::ControlBindings.DataGridBoundColumnBindings.ConfigureBindableType(type);

			if (bindableType == null)
			{
				// Only a type created here gets this activator; an extending caller supplies its
				// own.
				type.AddActivator(TextColumnCache.Activator ?? (TextColumnCache.Activator = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}

			// FontSize is bound as a double: the getter boxes the column's value and the setter
			// unboxes it.
			type.AddProperty(global::BindingNames.ResourceKeys.SC(), typeof(double), TextColumnCache.FontSizeGetter ?? (TextColumnCache.FontSizeGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetFontSize)), TextColumnCache.FontSizeSetter ?? (TextColumnCache.FontSizeSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetFontSize)));
			type.AddProperty(global::BindingNames.ResourceKeys.Sc(), typeof(global::Windows.UI.Text.FontStyle), TextColumnCache.FontStyleGetter ?? (TextColumnCache.FontStyleGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetFontStyle)), TextColumnCache.FontStyleSetter ?? (TextColumnCache.FontStyleSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetFontStyle)));
			type.AddProperty(global::BindingNames.ResourceKeys.SD(), typeof(global::Windows.UI.Text.FontWeight), TextColumnCache.FontWeightGetter ?? (TextColumnCache.FontWeightGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetFontWeight)), TextColumnCache.FontWeightSetter ?? (TextColumnCache.FontWeightSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetFontWeight)));
			// Foreground is a reference-type Brush, so unlike the three entries above, its setter
			// passes null through.
			type.AddProperty(global::BindingNames.ResourceKeys.pH(), typeof(global::Windows.UI.Xaml.Media.Brush), TextColumnCache.ForegroundGetter ?? (TextColumnCache.ForegroundGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetForeground)), TextColumnCache.ForegroundSetter ?? (TextColumnCache.ForegroundSetter = new Uno.UI.DataBinding.PropertySetterHandler(SetForeground)));
			// FontFamily goes through the dependency-property overload rather than a getter and
			// setter pair.
			type.AddProperty(DataGridTextColumn.FontFamilyProperty);

			return type;
		}

		/// <summary>
		/// Create an instance of Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn
		/// </summary>
		private static object CreateInstance()
			=> new global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn();

		private static object GetFontSize(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn)instance).FontSize;

		private static void SetFontSize(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Unboxing null to double throws NullReferenceException, so a null value is dropped
			// and the current FontSize stays; for example, setting null after 14.0 leaves 14.0.
			if(value != null)
			{
				((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn)instance).FontSize = (double)value;
			}
		}

		private static object GetFontStyle(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn)instance).FontStyle;

		private static void SetFontStyle(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Uses the same null guard as SetFontSize, so a null value leaves the current
			// FontStyle; a boxed value of another type still throws InvalidCastException.
			if(value != null)
			{
				((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn)instance).FontStyle = (global::Windows.UI.Text.FontStyle)value;
			}
		}

		private static object GetFontWeight(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn)instance).FontWeight;

		private static void SetFontWeight(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// A null value is ignored, so the FontWeight struct unboxing never receives null.
			if(value != null)
			{
				((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn)instance).FontWeight = (global::Windows.UI.Text.FontWeight)value;
			}
		}

		/// <summary>
		/// Returns the brush as stored, including null, and ignores precedence.
		/// </summary>
		private static object GetForeground(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn)instance).Foreground;

		/// <summary>
		/// There is no null guard here, so a null value assigns a null Brush to Foreground.
		/// </summary>
		private static void SetForeground(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridTextColumn)instance).Foreground = (global::Windows.UI.Xaml.Media.Brush)value;

		/// <summary>
		/// Holds each delegate after its first creation, so later CreateBindableType calls reuse
		/// the same instances.
		/// </summary>
		private static class TextColumnCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static Uno.UI.DataBinding.PropertyGetterHandler FontSizeGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler FontSizeSetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler FontStyleGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler FontStyleSetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler FontWeightGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler FontWeightSetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler ForegroundGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler ForegroundSetter;
		}
	}
}
