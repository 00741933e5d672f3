/*
 * Builds the Uno binding metadata for DataGridRowGroupHeader so that bindings can create the
 * header and read or write its properties. CreateBindableType either starts a new BindableType or
 * extends one passed in by a caller. It first lets
 * ControlBindings2.ControlBinding.BuildBindableType register inherited members into the same
 * object, then adds the header's own members. Delegates are built on first use and kept in
 * GroupHeaderCache, so repeated calls share one instance per member.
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
	/// BindableType for Microsoft.Toolkit.Uwp.UI.Controls.DataGridRowGroupHeader
	/// </summary>
	internal static class DataGridRowGroupHeaderBindings
	{
		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.DataGridRowGroupHeader
		/// </summary>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Create a bindable type for Microsoft.Toolkit.Uwp.UI.Controls.DataGridRowGroupHeader
		/// </summary>
		/// <param name = "bindableType">An existing bindable type to extend, or null to create a new one.</param>
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType(Uno.UI.DataBinding.BindableType bindableType)
		{
			var type = bindableType ?? new Uno.UI.DataBinding.BindableType(378, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridRowGroupHeader));

			global::ControlBindings2.ControlBinding.BuildBindableType(type);

			if (bindableType == null)
			{
				// Only a type created here gets this activator; a caller extending its own type
				// keeps the activator that constructs its own class.
				type.AddActivator(GroupHeaderCache.Activator ?? (GroupHeaderCache.Activator = new Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}

			// CollectionViewGroup is registered with a getter and a null setter, so bindings can
			// read it through this type but cannot assign it.
			type.AddProperty(global::BindingNames.ResourceKeys.Sd(), typeof(global::Windows.UI.Xaml.Data.ICollectionViewGroup), GroupHeaderCache.CollectionViewGroupGetter ?? (GroupHeaderCache.CollectionViewGroupGetter = new Uno.UI.DataBinding.PropertyGetterHandler(GetCollectionViewGroup)), null);
			type.AddProperty(DataGridRowGroupHeader.HeaderStyleProperty);
			type.AddProperty(DataGridRowGroupHeader.ItemCountVisibilityProperty);
			type.AddProperty(DataGridRowGroupHeader.LevelProperty);
			type.AddProperty(DataGridRowGroupHeader.PropertyNameProperty);
			type.AddProperty(DataGridRowGroupHeader.PropertyNameVisibilityProperty);
			type.AddProperty(DataGridRowGroupHeader.PropertyValueProperty);
			type.AddProperty(DataGridRowGroupHeader.SublevelIndentProperty);

			return type;
		}

		/// <summary>
		/// Create an instance of Microsoft.Toolkit.Uwp.UI.Controls.DataGridRowGroupHeader
		/// </summary>
		private static object CreateInstance()
			=> new global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridRowGroupHeader();

		/// <summary>
		/// The precedence argument is ignored, and the instance must be a DataGridRowGroupHeader or
		/// the cast throws InvalidCastException.
		/// </summary>
		private static object GetCollectionViewGroup(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridRowGroupHeader)instance).CollectionViewGroup;

		private static class GroupHeaderCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static Uno.UI.DataBinding.PropertyGetterHandler CollectionViewGroupGetter;
		}
	}
}
