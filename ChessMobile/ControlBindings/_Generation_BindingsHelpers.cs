/*
 * Builds Uno data-binding metadata (BindableType objects) for a data grid row header, several
 * automation peers, two colour pickers, a colour picker button, a drop-down button and a range
 * selector, so the binding engine can create instances and read their properties. Every builder
 * class has a parameterless entry that passes null and an overload that accepts existing metadata.
 * With null, the overload creates its own BindableType from a type index and System.Type; with a
 * value, it fills in the caller's metadata instead. Each overload first passes the metadata to the
 * builder for the base type, so members build up along the inheritance chain before the type's own
 * members are added. Activators and getter delegates are created on first use and kept in private
 * nested static holders, so later calls reuse the same delegates.
 */
using System;
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace ControlBindings
{
	/// <summary>
	/// Builder for the toolkit data grid row header: it adds the row header's inherited
	/// content-control members, an activator when it owns the metadata, and its two separator
	/// dependency properties.
	/// </summary>
	internal static class DataGridRowHeaderBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridRowHeader"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridRowHeader"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// A non-null metadata means a derived type's builder is calling and already created
			// the BindableType under its own index and type; only a null argument creates a new
			// one, here with index 377.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 377,
				type: typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridRowHeader)
			);
			// Base-type members are added before the row header's own, so ContentControlBinding
			// receives the same object and adds its members first.
			global::ControlBindings2.ContentControlBinding.BuildBindableType(bindableType);

			// The activator is added only when this call created the metadata; with
			// caller-supplied metadata, the derived builder adds its own activator, so this one is
			// not registered for the derived type.
			if (metadata == null)
			{
				// The ?? assignment builds the delegate on the first call and stores it in
				// RowHeaderHandlers.Activator; every later call reuses that stored delegate.
				bindableType.AddActivator(RowHeaderHandlers.Activator ?? (RowHeaderHandlers.Activator = CreateInstance));
			}

			// This overload takes the DependencyProperty object itself rather than a name, type
			// and getter delegate.
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridRowHeader.SeparatorBrushProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridRowHeader.SeparatorVisibilityProperty);
			// The same object the caller passed in, or the one created above, is returned, which
			// lets a derived builder ignore the result and keep using its own reference.
			return bindableType;
		}

		/// <summary>
		/// Parameterless factory used as the activator delegate; each call returns a new
		/// DataGridRowHeader.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.Primitives.DataGridRowHeader();
		}

		/// <summary>
		/// Holds the cached activator for the lifetime of the app domain; it stays null until the
		/// first GetBindableType call that creates its own metadata.
		/// </summary>
		private static class RowHeaderHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}

	/// <summary>
	/// Builder for ItemsControlAutomationPeer: it forwards to the framework-element peer builder
	/// and adds no activator and no properties of its own.
	/// </summary>
	internal static class ItemsControlAutomationPeerBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Windows.UI.Xaml.Automation.Peers.ItemsControlAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Windows.UI.Xaml.Automation.Peers.ItemsControlAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 6 and the peer's System.Type are used only when no metadata is passed in;
			// SelectorAutomationPeerBindings passes its own, so this object is not created on that
			// path.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 6,
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ItemsControlAutomationPeer)
			);
			// The framework-element peer members are added to the same metadata object, which is
			// then returned unchanged by this builder.
			global::ControlBindings2.FrameworkElementAutomationPeerBindings.Create(bindableType);

			return bindableType;
		}
	}

	/// <summary>
	/// Builder for SelectorAutomationPeer: it chains to the items-control peer builder, then adds
	/// two read-only boolean properties through getter delegates; no activator is added.
	/// </summary>
	internal static class SelectorAutomationPeerBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Created under index 8 only when called with null; any other caller's metadata keeps
			// that caller's index and type.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 8,
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer)
			);
			// Passing the non-null metadata makes the items-control builder skip creating its own
			// BindableType, so the chain ends up as selector peer, items-control peer,
			// framework-element peer.
			global::ControlBindings.ItemsControlAutomationPeerBindings.GetBindableType(bindableType);

			// This named form supplies the name, CLR type and a getter delegate, with no setter,
			// because CanSelectMultiple is a plain property of the peer rather than a dependency
			// property.
			bindableType.AddProperty(
				propertyName: @"CanSelectMultiple",
				propertyType: typeof(bool),
				propertyGetter: SelectorHandlers.CanSelectMultipleGetter ?? (SelectorHandlers.CanSelectMultipleGetter = new PropertyGetterHandler(GetCanSelectMultiple))
			);
			// Same pattern as above: the getter delegate is created once, cached in
			// SelectorHandlers, and reused by later builds.
			bindableType.AddProperty(
				propertyName: @"IsSelectionRequired",
				propertyType: typeof(bool),
				propertyGetter: SelectorHandlers.IsSelectionRequiredGetter ?? (SelectorHandlers.IsSelectionRequiredGetter = new PropertyGetterHandler(GetIsSelectionRequired))
			);

			return bindableType;
		}

		/// <summary>
		/// The getter ignores requestedPrecedence and reads the CLR property directly; the bool is
		/// boxed to object. An instance of another type fails the cast with InvalidCastException,
		/// and a null instance throws on member access.
		/// </summary>
		private static object GetCanSelectMultiple(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer)instance).CanSelectMultiple;

		/// <summary>
		/// Same cast-and-read pattern as GetCanSelectMultiple, so the same exceptions apply for a
		/// null or wrongly typed instance.
		/// </summary>
		private static object GetIsSelectionRequired(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Windows.UI.Xaml.Automation.Peers.SelectorAutomationPeer)instance).IsSelectionRequired;

		/// <summary>
		/// Getter delegate cache; each field starts null and is set the first time GetBindableType
		/// runs.
		/// </summary>
		private static class SelectorHandlers
		{
			public static global::Uno.UI.DataBinding.PropertyGetterHandler CanSelectMultipleGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsSelectionRequiredGetter;
		}
	}

	/// <summary>
	/// Builder for the toolkit TokenizingTextBoxAutomationPeer: it chains to K.A, then adds a bool
	/// IsReadOnly and a string Value property, each read by a getter delegate; no activator is
	/// added.
	/// </summary>
	internal static class TokenizingTextBoxAutomationPeerBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Automation.Peers.TokenizingTextBoxAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Automation.Peers.TokenizingTextBoxAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 12 and this peer type are used only when the builder is entered with null
			// metadata.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 12,
				type: typeof(global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.TokenizingTextBoxAutomationPeer)
			);
			// The metadata is handed to K.A before this peer's own properties are added, following
			// the same base-first order as the other builders.
			global::ControlBindings.K.A(bindableType);

			// The getter takes no setter, so the binding metadata for IsReadOnly here can only
			// read the value.
			bindableType.AddProperty(
				propertyName: @"IsReadOnly",
				propertyType: typeof(bool),
				propertyGetter: TokenizingTextBoxHandlers.IsReadOnlyGetter ?? (TokenizingTextBoxHandlers.IsReadOnlyGetter = new PropertyGetterHandler(GetIsReadOnly))
			);
			// Value is declared with type string, matching the string the peer's Value property
			// returns through GetValue.
			bindableType.AddProperty(
				propertyName: @"Value",
				propertyType: typeof(string),
				propertyGetter: TokenizingTextBoxHandlers.ValueGetter ?? (TokenizingTextBoxHandlers.ValueGetter = new PropertyGetterHandler(GetValue))
			);

			return bindableType;
		}

		/// <summary>
		/// Casts to TokenizingTextBoxAutomationPeer and boxes IsReadOnly; requestedPrecedence is
		/// not used.
		/// </summary>
		private static object GetIsReadOnly(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.TokenizingTextBoxAutomationPeer)instance).IsReadOnly;

		/// <summary>
		/// Returns the peer's Value as object; a null string passes through as null.
		/// </summary>
		private static object GetValue(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Automation.Peers.TokenizingTextBoxAutomationPeer)instance).Value;

		/// <summary>
		/// Holds both cached getter delegates for this peer's metadata.
		/// </summary>
		private static class TokenizingTextBoxHandlers
		{
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsReadOnlyGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ValueGetter;
		}
	}

	/// <summary>
	/// Builder for the Microsoft.UI.Xaml ColorPicker: it chains to the control builder, adds an
	/// activator when it owns the metadata, and registers nineteen dependency properties.
	/// </summary>
	internal static class ColorPickerBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.UI.Xaml.Controls.ColorPicker"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.UI.Xaml.Controls.ColorPicker"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 389 applies only when this builder creates the metadata; when
			// ToolkitColorPickerBindings calls it, the toolkit picker's object with index 393 is
			// filled in instead.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 389,
				type: typeof(global::Microsoft.UI.Xaml.Controls.ColorPicker)
			);
			// Control-level members are added first, so the colour picker properties below are
			// added after them.
			global::ControlBindings2.ControlBinding.BuildBindableType(bindableType);

			// When called by the toolkit picker builder, metadata is non-null, so this branch is
			// skipped and no Microsoft.UI.Xaml ColorPicker activator is added to the toolkit type.
			if (metadata == null)
			{
				bindableType.AddActivator(ColorPickerHandlers.Activator ?? (ColorPickerHandlers.Activator = CreateInstance));
			}

			// All of these are dependency properties, so each is added by its DependencyProperty
			// object, with no getter delegate or cache field.
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.ColorProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.ColorSpectrumComponentsProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.ColorSpectrumShapeProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsAlphaEnabledProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsAlphaSliderVisibleProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsAlphaTextInputVisibleProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsColorChannelTextInputVisibleProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsColorPreviewVisibleProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsColorSliderVisibleProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsColorSpectrumVisibleProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsHexInputVisibleProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.IsMoreButtonVisibleProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.MaxHueProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.MaxSaturationProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.MaxValueProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.MinHueProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.MinSaturationProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.MinValueProperty);
			bindableType.AddProperty(global::Microsoft.UI.Xaml.Controls.ColorPicker.PreviousColorProperty);
			return bindableType;
		}

		/// <summary>
		/// Activator target for the base ColorPicker; it is reached only through metadata this
		/// builder created itself.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Microsoft.UI.Xaml.Controls.ColorPicker();
		}

		private static class ColorPickerHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}

	/// <summary>
	/// Builder for the toolkit ColorPicker, which chains to ColorPickerBindings and then adds four
	/// palette-related dependency properties and its own activator.
	/// </summary>
	internal static class ToolkitColorPickerBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 393 with the toolkit ColorPicker type; this object is then passed down so the
			// base picker builder fills it in rather than creating one with index 389.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 393,
				type: typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker)
			);
			// Trace with null metadata: a new object with index 393 is created here and passed to
			// ColorPickerBindings, which adds control members and nineteen picker properties but
			// skips its activator, then this builder adds the toolkit activator and four
			// properties.
			global::ControlBindings.ColorPickerBindings.GetBindableType(bindableType);

			if (metadata == null)
			{
				// Registers CreateInstance below, so activation creates the toolkit picker rather
				// than the base ColorPicker.
				bindableType.AddActivator(ToolkitColorPickerHandlers.Activator ?? (ToolkitColorPickerHandlers.Activator = CreateInstance));
			}

			// Palette properties are added after the inherited picker properties, so the toolkit
			// type's metadata carries both sets.
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker.CustomPaletteColorsProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker.CustomPaletteColumnCountProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker.CustomPaletteProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker.IsColorPaletteVisibleProperty);
			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker();
		}

		private static class ToolkitColorPickerHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}

	/// <summary>
	/// Builder for DropDownButton: it chains to the button builder and adds only an activator, with
	/// no properties of its own.
	/// </summary>
	internal static class DropDownButtonBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Windows.UI.Xaml.Controls.DropDownButton"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Windows.UI.Xaml.Controls.DropDownButton"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 381 is used only on a direct call; ColorPickerButtonBindings passes its own
			// metadata, so that object is not created on that path.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 381,
				type: typeof(global::Windows.UI.Xaml.Controls.DropDownButton)
			);
			// Button members are added to the same object before this builder returns it.
			global::ControlBindings2.ButtonBindings.GetBindableType(bindableType);

			// Skipped when ColorPickerButtonBindings is the caller, so its activator remains the
			// only one that builder registers.
			if (metadata == null)
			{
				bindableType.AddActivator(DropDownButtonHandlers.Activator ?? (DropDownButtonHandlers.Activator = CreateInstance));
			}

			return bindableType;
		}

		/// <summary>
		/// Activator target returning a new DropDownButton on each call.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.DropDownButton();
		}

		private static class DropDownButtonHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}

	/// <summary>
	/// Builder for the toolkit ColorPickerButton: it chains through DropDownButtonBindings and adds
	/// one getter-based property plus three dependency properties.
	/// </summary>
	internal static class ColorPickerButtonBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.ColorPickerButton"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.ColorPickerButton"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 385 and the ColorPickerButton type label the whole chain's metadata when this
			// builder is entered with null.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 385,
				type: typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPickerButton)
			);
			// Trace with null metadata: the index-385 object goes to DropDownButtonBindings, which
			// reuses it, adds the button members via ButtonBindings, skips its own activator and
			// returns; this builder then adds its activator and properties.
			global::ControlBindings.DropDownButtonBindings.GetBindableType(bindableType);

			if (metadata == null)
			{
				bindableType.AddActivator(ColorPickerButtonHandlers.Activator ?? (ColorPickerButtonHandlers.Activator = CreateInstance));
			}

			// ColorPicker is exposed through a getter delegate typed as the toolkit ColorPicker,
			// while the three lines below use dependency properties.
			bindableType.AddProperty(
				propertyName: @"ColorPicker",
				propertyType: typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPicker),
				propertyGetter: ColorPickerButtonHandlers.ColorPickerGetter ?? (ColorPickerButtonHandlers.ColorPickerGetter = new PropertyGetterHandler(GetColorPicker))
			);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPickerButton.ColorPickerStyleProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPickerButton.FlyoutPresenterStyleProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPickerButton.SelectedColorProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPickerButton();
		}
		/// <summary>
		/// Casts to ColorPickerButton and returns its ColorPicker, which may be null if the button
		/// has none; requestedPrecedence is ignored.
		/// </summary>
		private static object GetColorPicker(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.ColorPickerButton)instance).ColorPicker;

		/// <summary>
		/// Holds this builder's cached activator and getter delegate; both start null and are set
		/// on the first build.
		/// </summary>
		private static class ColorPickerButtonHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ColorPickerGetter;
		}
	}

	/// <summary>
	/// Builder for RangeBaseAutomationPeer: it chains to the framework-element peer builder, adds
	/// an activator when it owns the metadata, then adds six getter-based properties.
	/// </summary>
	internal static class RangeBaseAutomationPeerBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 12 and the range-base peer type are used only when the builder is entered with
			// null metadata.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 12,
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)
			);
			// The framework-element peer members go in first, as in the items-control peer
			// builder.
			global::ControlBindings2.FrameworkElementAutomationPeerBindings.Create(bindableType);

			// With metadata from RadialGaugeAutomationPeerBindings this branch is skipped, so the
			// range-base activator is not registered on the gauge peer's metadata.
			if (metadata == null)
			{
				bindableType.AddActivator(RangeBaseHandlers.Activator ?? (RangeBaseHandlers.Activator = CreateInstance));
			}

			// Each property below is read-only metadata: a name, a CLR type (bool or double) and a
			// cached getter, with no setter.
			bindableType.AddProperty(
				propertyName: @"IsReadOnly",
				propertyType: typeof(bool),
				propertyGetter: RangeBaseHandlers.IsReadOnlyGetter ?? (RangeBaseHandlers.IsReadOnlyGetter = new PropertyGetterHandler(GetIsReadOnly))
			);
			bindableType.AddProperty(
				propertyName: @"LargeChange",
				propertyType: typeof(double),
				propertyGetter: RangeBaseHandlers.LargeChangeGetter ?? (RangeBaseHandlers.LargeChangeGetter = new PropertyGetterHandler(GetLargeChange))
			);
			bindableType.AddProperty(
				propertyName: @"Maximum",
				propertyType: typeof(double),
				propertyGetter: RangeBaseHandlers.MaximumGetter ?? (RangeBaseHandlers.MaximumGetter = new PropertyGetterHandler(GetMaximum))
			);
			bindableType.AddProperty(
				propertyName: @"Minimum",
				propertyType: typeof(double),
				propertyGetter: RangeBaseHandlers.MinimumGetter ?? (RangeBaseHandlers.MinimumGetter = new PropertyGetterHandler(GetMinimum))
			);
			bindableType.AddProperty(
				propertyName: @"SmallChange",
				propertyType: typeof(double),
				propertyGetter: RangeBaseHandlers.SmallChangeGetter ?? (RangeBaseHandlers.SmallChangeGetter = new PropertyGetterHandler(GetSmallChange))
			);
			bindableType.AddProperty(
				propertyName: @"Value",
				propertyType: typeof(double),
				propertyGetter: RangeBaseHandlers.ValueGetter ?? (RangeBaseHandlers.ValueGetter = new PropertyGetterHandler(GetValue))
			);

			// The returned object now holds the framework-element peer members, possibly the
			// activator, and the six range properties.
			return bindableType;
		}

		/// <summary>
		/// Activator target that constructs a RangeBaseAutomationPeer with no arguments each time
		/// it runs.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer();
		}
		/// <summary>
		/// Each getter below casts the instance to RangeBaseAutomationPeer and boxes the property
		/// value; the precedence argument is unused in all six.
		/// </summary>
		private static object GetIsReadOnly(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).IsReadOnly;
		private static object GetLargeChange(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).LargeChange;
		private static object GetMaximum(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).Maximum;
		private static object GetMinimum(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).Minimum;
		private static object GetSmallChange(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).SmallChange;
		private static object GetValue(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).Value;

		/// <summary>
		/// Seven cached delegates: one activator and six getters, each filled on first use by the
		/// ?? assignments above.
		/// </summary>
		private static class RangeBaseHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsReadOnlyGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler LargeChangeGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler MaximumGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler MinimumGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler SmallChangeGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ValueGetter;
		}
	}

	/// <summary>
	/// Builder for the toolkit RadialGaugeAutomationPeer: it fills the metadata through
	/// RangeBaseAutomationPeerBindings, then adds the same six property names with getters that
	/// cast to the gauge peer type; no activator is added.
	/// </summary>
	internal static class RadialGaugeAutomationPeerBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 18 and the gauge peer type are used only when the builder is entered with null
			// metadata.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 18,
				type: typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer)
			);
			// Passing the metadata makes the range-base builder reuse it and skip its activator,
			// so the gauge metadata gets the framework-element peer members and the range-base
			// properties before the lines below run.
			global::ControlBindings.RangeBaseAutomationPeerBindings.GetBindableType(bindableType);

			// These additions use the RadialGaugeHandlers cache, so their getters are separate
			// delegates from the range-base ones and read through a RadialGaugeAutomationPeer
			// cast.
			bindableType.AddProperty(
				propertyName: @"IsReadOnly",
				propertyType: typeof(bool),
				propertyGetter: RadialGaugeHandlers.IsReadOnlyGetter ?? (RadialGaugeHandlers.IsReadOnlyGetter = new PropertyGetterHandler(GetIsReadOnly))
			);
			bindableType.AddProperty(
				propertyName: @"LargeChange",
				propertyType: typeof(double),
				propertyGetter: RadialGaugeHandlers.LargeChangeGetter ?? (RadialGaugeHandlers.LargeChangeGetter = new PropertyGetterHandler(GetLargeChange))
			);
			bindableType.AddProperty(
				propertyName: @"Maximum",
				propertyType: typeof(double),
				propertyGetter: RadialGaugeHandlers.MaximumGetter ?? (RadialGaugeHandlers.MaximumGetter = new PropertyGetterHandler(GetMaximum))
			);
			bindableType.AddProperty(
				propertyName: @"Minimum",
				propertyType: typeof(double),
				propertyGetter: RadialGaugeHandlers.MinimumGetter ?? (RadialGaugeHandlers.MinimumGetter = new PropertyGetterHandler(GetMinimum))
			);
			bindableType.AddProperty(
				propertyName: @"SmallChange",
				propertyType: typeof(double),
				propertyGetter: RadialGaugeHandlers.SmallChangeGetter ?? (RadialGaugeHandlers.SmallChangeGetter = new PropertyGetterHandler(GetSmallChange))
			);
			bindableType.AddProperty(
				propertyName: @"Value",
				propertyType: typeof(double),
				propertyGetter: RadialGaugeHandlers.ValueGetter ?? (RadialGaugeHandlers.ValueGetter = new PropertyGetterHandler(GetValue))
			);

			return bindableType;
		}

		/// <summary>
		/// Each gauge getter casts to RadialGaugeAutomationPeer, so an instance that is only a
		/// RangeBaseAutomationPeer throws InvalidCastException here; requestedPrecedence is
		/// ignored.
		/// </summary>
		private static object GetIsReadOnly(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer)instance).IsReadOnly;
		private static object GetLargeChange(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer)instance).LargeChange;
		private static object GetMaximum(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer)instance).Maximum;
		private static object GetMinimum(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer)instance).Minimum;
		private static object GetSmallChange(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer)instance).SmallChange;
		private static object GetValue(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> requestedPrecedence)
			=> ((global::Microsoft.Toolkit.Uwp.UI.Controls.RadialGaugeAutomationPeer)instance).Value;

		/// <summary>
		/// Six getter caches with no activator field, matching the builder, which never registers
		/// one for the gauge peer.
		/// </summary>
		private static class RadialGaugeHandlers
		{
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsReadOnlyGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler LargeChangeGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler MaximumGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler MinimumGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler SmallChangeGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ValueGetter;
		}
	}

	/// <summary>
	/// Builder for the toolkit RangeSelector: it adds control members, an activator when it owns
	/// the metadata, and five range dependency properties.
	/// </summary>
	internal static class RangeSelectorBindings
	{
		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType()
			=> GetBindableType(null);

		/// <summary>
		/// Create the bindable metadata for class
		/// <see cref="Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector"/>
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType GetBindableType(
			global::Uno.UI.DataBinding.BindableType metadata
		)
		{
			// Index 375 and the RangeSelector type apply when the builder is entered with null
			// metadata.
			var bindableType = metadata ?? new global::Uno.UI.DataBinding.BindableType(
				typeIndex: 375,
				type: typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector)
			);
			// Control-level members are added to the same object before the RangeSelector
			// properties.
			global::ControlBindings2.ControlBinding.BuildBindableType(bindableType);

			// Only a null argument registers the RangeSelector activator; caller-supplied metadata
			// is left for its owning builder to activate.
			if (metadata == null)
			{
				bindableType.AddActivator(RangeSelectorHandlers.Activator ?? (RangeSelectorHandlers.Activator = CreateInstance));
			}

			// Minimum, Maximum, RangeStart, RangeEnd and StepFrequency are all added as dependency
			// properties, in that order.
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector.MinimumProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector.MaximumProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector.RangeStartProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector.RangeEndProperty);
			bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector.StepFrequencyProperty);
			return bindableType;
		}

		/// <summary>
		/// Activator target returning a new RangeSelector on each call.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Microsoft.Toolkit.Uwp.UI.Controls.RangeSelector();
		}

		/// <summary>
		/// Holds the RangeSelector activator, which is set on the first build that creates its own
		/// metadata.
		/// </summary>
		private static class RangeSelectorHandlers
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
