/*
 * Describes the toolkit DataGrid and DataGridCell controls to the Uno binding engine by filling
 * BindableType descriptors with an activator and property accessors. Each Create method either
 * builds a new descriptor or extends one passed in. It first runs the base control's builder so
 * inherited members are present, then adds the control's own members. Plain CLR properties get
 * hand-written getter and setter delegates, while dependency properties are registered straight
 * from their DependencyProperty fields. Delegates are created on first use and kept in nested
 * static caches, so later descriptor builds reuse the same instances.
 */
namespace ControlBindings2
{
	/// <summary>
	/// Builds the binding descriptor for DataGrid; the private static accessors below are the only
	/// code that touches DataGrid instances on the engine's behalf.
	/// </summary>
	internal static class DataGridBindingProvider
	{
		/// <summary>
		/// Builds a descriptor that belongs to DataGrid itself, so it also gets the activator that
		/// creates DataGrid instances.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return CreateBindableType(null);
		}

		/// <summary>
		/// With a null parent a new descriptor for DataGrid is made; with a non-null parent the
		/// DataGrid members are appended to that descriptor, which lets a type deriving from
		/// DataGrid reuse this list without taking on DataGrid's activator.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType CreateBindableType(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType bindableType;
			bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(416, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid));
			// Inherited members are added before DataGrid's own, so the descriptor holds the
			// Control members followed by those below.
			global::ControlBindings2.ControlBinding.BuildBindableType(bindableType);
			// The activator is added only when this method owns the descriptor; a passed-in parent
			// describes another type whose activator must create that type rather than a plain
			// DataGrid.
			if (parent == null)
			{
				// The ?? assignment creates the delegate on the first call and stores it in the
				// cache, so every later call passes the same instance.
				bindableType.AddActivator(global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.Activator ?? (global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.Activator = new global::Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}
			// The setter is null, so bindings can read Columns and change the collection's
			// contents but cannot assign a different collection; the property name comes from the
			// ResourceKeys call rather than a literal.
			bindableType.AddProperty(global::BindingNames.ResourceKeys.rp(), typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridColumn>), global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.ColumnsGetter ?? (global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.ColumnsGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(GetColumns)), (global::Uno.UI.DataBinding.PropertySetterHandler)null);
			// CurrentColumn is the one column property registered with both a getter and a setter,
			// each cached separately.
			bindableType.AddProperty(global::BindingNames.ResourceKeys.rQ(), typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridColumn), global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.CurrentColumnGetter ?? (global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.CurrentColumnGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(GetCurrentColumn)), global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.CurrentColumnSetter ?? (global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.CurrentColumnSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(SetCurrentColumn)));
			// Registered as a string with both accessors, so bindings can read and assign it.
			bindableType.AddProperty(global::BindingNames.ResourceKeys.rq(), typeof(global::System.String), global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.RowGroupHeaderNameGetter ?? (global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.RowGroupHeaderNameGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(GetRowGroupHeaderPropertyNameAlternative)), global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.RowGroupHeaderNameSetter ?? (global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.RowGroupHeaderNameSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(SetRowGroupHeaderPropertyNameAlternative)));
			// Read-only like Columns: styles can be added to or removed from the collection, but
			// the collection itself is not replaceable through binding.
			bindableType.AddProperty(global::BindingNames.ResourceKeys.rR(), typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Windows.UI.Xaml.Style>), global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.RowGroupHeaderStylesGetter ?? (global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.RowGroupHeaderStylesGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(GetRowGroupHeaderStyles)), (global::Uno.UI.DataBinding.PropertySetterHandler)null);
			// SelectedItems is typed here as the non-generic IList and has no setter, so selection
			// changes through binding happen by editing the list.
			bindableType.AddProperty(global::BindingNames.ResourceKeys.rr(), typeof(global::System.Collections.IList), global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.SelectedItemsGetter ?? (global::ControlBindings2.DataGridBindingProvider.DataGridDelegateCache.SelectedItemsGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(GetSelectedItems)), (global::Uno.UI.DataBinding.PropertySetterHandler)null);
			// From here on each property is registered by its DependencyProperty field, which
			// already carries the name and type, so no getter or setter delegates are needed.
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.AlternatingRowBackgroundProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.AlternatingRowForegroundProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.AreRowDetailsFrozenProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.AreRowGroupHeadersFrozenProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.AutoGenerateColumnsProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.CanUserReorderColumnsProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.CanUserResizeColumnsProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.CanUserSortColumnsProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.CellStyleProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.ClipboardCopyModeProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.ColumnHeaderHeightProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.ColumnHeaderStyleProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.ColumnWidthProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.DataFetchSizeProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.DragIndicatorStyleProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.DropLocationIndicatorStyleProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.FrozenColumnCountProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.GridLinesVisibilityProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.HeadersVisibilityProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.HorizontalGridLinesBrushProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.HorizontalScrollBarVisibilityProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.IsReadOnlyProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.IsValidProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.IncrementalLoadingThresholdProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.IncrementalLoadingTriggerProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.ItemsSourceProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.MaxColumnWidthProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.MinColumnWidthProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.RowBackgroundProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.RowDetailsTemplateProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.RowDetailsVisibilityModeProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.RowForegroundProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.RowHeightProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.RowHeaderWidthProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.RowHeaderStyleProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.RowStyleProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.SelectionModeProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.SelectedIndexProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.SelectedItemProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.VerticalGridLinesBrushProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid.VerticalScrollBarVisibilityProperty);
			return bindableType;
		}
		/// <summary>
		/// Used only as the activator when the descriptor is DataGrid's own; it calls the
		/// parameterless constructor.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid();
		}

		/// <summary>
		/// Each getter ignores the precedence argument and casts the instance, so passing anything
		/// that is not a DataGrid or a subclass throws InvalidCastException.
		/// </summary>
		private static object GetColumns(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid)instance).Columns;
		}

		private static object GetCurrentColumn(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid)instance).CurrentColumn;
		}

		/// <summary>
		/// The value is cast before assignment; null passes the cast and is stored, while a value
		/// of another type throws InvalidCastException.
		/// </summary>
		private static void SetCurrentColumn(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid)instance).CurrentColumn = (global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridColumn)value;
		}
		private static object GetRowGroupHeaderPropertyNameAlternative(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid)instance).RowGroupHeaderPropertyNameAlternative;
		}

		/// <summary>
		/// A null value passes the string cast and is assigned as is; a non-string value throws.
		/// </summary>
		private static void SetRowGroupHeaderPropertyNameAlternative(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid)instance).RowGroupHeaderPropertyNameAlternative = (string)value;
		}
		private static object GetRowGroupHeaderStyles(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid)instance).RowGroupHeaderStyles;
		}

		/// <summary>
		/// Returns the grid's live SelectedItems list, not a copy made here.
		/// </summary>
		private static object GetSelectedItems(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Microsoft.Toolkit.Uwp.UI.Controls.DataGrid)instance).SelectedItems;
		}
		/// <summary>
		/// Holds one slot per delegate; each stays null until the first CreateBindableType call
		/// fills it, then the stored delegate is reused.
		/// </summary>
		private static class DataGridDelegateCache
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ColumnsGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler CurrentColumnGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler CurrentColumnSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler RowGroupHeaderNameGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler RowGroupHeaderNameSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler RowGroupHeaderStylesGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler SelectedItemsGetter;
		}
	}
}
namespace ControlBindings
{
	/// <summary>
	/// Builds the descriptor for DataGridCell using the same pattern as the DataGrid provider: base
	/// members first, activator only for its own descriptor, then its own members.
	/// </summary>
	internal static class DataGridCellBindingProvider
	{
		/// <summary>
		/// Builds a descriptor owned by DataGridCell, so it includes the activator.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType CreateCellBindableType()
		{
			return CreateCellBindableType(null);
		}

		/// <summary>
		/// A non-null parent gets the cell members appended and no activator, the same rule as the
		/// DataGrid overload.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType CreateCellBindableType(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType bindableType;
			bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(376, typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridCell));
			// The inherited members come from the ContentControl builder, which lives in the
			// ControlBindings2 namespace and is therefore fully qualified here.
			global::ControlBindings2.ContentControlBinding.BuildBindableType(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(global::ControlBindings.DataGridCellBindingProvider.DataGridCellDelegateCache.Activator ?? (global::ControlBindings.DataGridCellBindingProvider.DataGridCellDelegateCache.Activator = new global::Uno.UI.DataBinding.ActivatorDelegate(CreateInstance)));
			}
			// IsValid is the only member DataGridCell adds on top of the ContentControl members,
			// registered by its DependencyProperty field.
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridCell.IsValidProperty);
			return bindableType;
		}
		/// <summary>
		/// Wired in only when the descriptor is the cell's own; it calls the parameterless
		/// constructor.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.DataGridCell();
		}
		/// <summary>
		/// Caches only the activator, since the cell adds no properties that need hand-written
		/// accessors.
		/// </summary>
		private static class DataGridCellDelegateCache
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
