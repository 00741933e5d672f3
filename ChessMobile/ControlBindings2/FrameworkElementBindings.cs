/*
 * Builds the data-binding description of FrameworkElement, which binding code uses to create such
 * elements and to read and write their members through delegates. CreateBindableType either starts
 * a new BindableType or fills one a caller passes in. It first lets UIElementBindings register the
 * inherited UIElement members on that same object, then adds FrameworkElement's own members. Plain
 * CLR properties get a getter delegate and, when writable, a setter delegate, while dependency
 * properties are registered by their DependencyProperty field. Each delegate is created on first
 * use and kept in the nested cache class, so later builds reuse it.
 */
namespace ControlBindings2
{
	/// <summary>
	/// Holds no state except the nested delegate cache; the two builders are its only non-private
	/// methods.
	/// </summary>
	internal static class FrameworkElementBindings
	{
		/// <summary>
		/// Building FrameworkElement as the described type itself goes through here: passing null
		/// makes the overload below allocate a new description and attach an activator.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// When _baseType is given, members are added to that object and the same object is
		/// returned; with null, a new one is created, filled and returned.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType CreateBindableType(global::Uno.UI.DataBinding.BindableType _baseType)
		{
			// Only the null case makes FrameworkElement the described type; the number and the
			// Type go to the BindableType constructor as given, and a supplied base keeps whatever
			// it was built with.
			var type = _baseType ?? new global::Uno.UI.DataBinding.BindableType(340, typeof(global::Windows.UI.Xaml.FrameworkElement));

			// UIElement members go in first, on the same object, so the result covers both levels.
			// This call always passes a non-null base, so UIElementBindings never attaches its
			// UIElement activator to a FrameworkElement description.
			global::ControlBindings2.UIElementBindings.CreateBindableType(type);
			// Only a description created above gets an activator, so the plain FrameworkElement
			// constructor is attached only when FrameworkElement itself is the described type.
			if (_baseType is null)
			{
				// The ?? assignment creates the delegate on the first build and stores it in the
				// cache; later builds pass the stored instance. Every getter and setter below uses
				// the same pattern.
				type.AddActivator(FrameworkElementDelegateCache.ActivatorCache ?? (FrameworkElementDelegateCache.ActivatorCache = new global::Uno.UI.DataBinding.ActivatorDelegate(Activator)));
			}

			#region Property Descriptors
			// Arguments are name key, value type, getter and setter. A null setter, as here for
			// Triggers, leaves binding with no delegate to write the member through.
			type.AddProperty(global::BindingNames.ResourceKeys.rA(), typeof(global::Windows.UI.Xaml.TriggerCollection), FrameworkElementDelegateCache.TriggersGetter ?? (FrameworkElementDelegateCache.TriggersGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(FrameworkElementٴTriggersٴGetter)), null);
			// Typed bool? so the getter can return a boxed bool or null; the matching setter
			// ignores null.
			type.AddProperty(global::BindingNames.ResourceKeys.ra(), typeof(global::System.Nullable<global::System.Boolean>), FrameworkElementDelegateCache.AreDimensionsConstrainedGetter ?? (FrameworkElementDelegateCache.AreDimensionsConstrainedGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(FrameworkElementٴAreDimensionsConstrainedٴGetter)), FrameworkElementDelegateCache.AreDimensionsConstrainedSetter ?? (FrameworkElementDelegateCache.AreDimensionsConstrainedSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(FrameworkElementٴAreDimensionsConstrainedٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.qB(), typeof(global::Windows.UI.Xaml.ResourceDictionary), FrameworkElementDelegateCache.ResourcesGetter ?? (FrameworkElementDelegateCache.ResourcesGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(FrameworkElementٴResourcesٴGetter)), FrameworkElementDelegateCache.ResourcesSetter ?? (FrameworkElementDelegateCache.ResourcesSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(FrameworkElementٴResourcesٴSetter)));
			// Parent, IsLoaded and BaseUri are likewise registered with a getter only.
			type.AddProperty(global::BindingNames.ResourceKeys.QY(), typeof(global::Windows.UI.Xaml.DependencyObject), FrameworkElementDelegateCache.ParentGetter ?? (FrameworkElementDelegateCache.ParentGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(FrameworkElementٴParentٴGetter)), null);
			type.AddProperty(global::BindingNames.ResourceKeys.rB(), typeof(global::System.Boolean), FrameworkElementDelegateCache.IsParsingGetter ?? (FrameworkElementDelegateCache.IsParsingGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(FrameworkElementٴIsParsingٴGetter)), FrameworkElementDelegateCache.IsParsingSetter ?? (FrameworkElementDelegateCache.IsParsingSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(FrameworkElementٴIsParsingٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.rb(), typeof(global::System.Nullable<global::System.Int32>), FrameworkElementDelegateCache.RenderPhaseGetter ?? (FrameworkElementDelegateCache.RenderPhaseGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(FrameworkElementٴRenderPhaseٴGetter)), FrameworkElementDelegateCache.RenderPhaseSetter ?? (FrameworkElementDelegateCache.RenderPhaseSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(FrameworkElementٴRenderPhaseٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.rC(), typeof(global::System.Boolean), FrameworkElementDelegateCache.IsLoadedGetter ?? (FrameworkElementDelegateCache.IsLoadedGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(FrameworkElementٴIsLoadedٴGetter)), null);
			type.AddProperty(global::BindingNames.ResourceKeys.rc(), typeof(global::System.Uri), FrameworkElementDelegateCache.BaseUriGetter ?? (FrameworkElementDelegateCache.BaseUriGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(FrameworkElementٴBaseUriٴGetter)), null);
			// From here on, members are registered by their DependencyProperty field alone: no
			// key, type or delegate is passed and nothing is cached for them.
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.ActualHeightProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.ActualWidthProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.FlowDirectionProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.LanguageProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.ActualThemeProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.TagProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.StyleProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.RequestedThemeProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.FocusVisualSecondaryThicknessProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.FocusVisualSecondaryBrushProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.FocusVisualPrimaryThicknessProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.FocusVisualPrimaryBrushProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.FocusVisualMarginProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.AllowFocusWhenDisabledProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.AllowFocusOnInteractionProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.StretchAffectsMeasureProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.BackgroundProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.IsEnabledProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.NameProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.MarginProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.HorizontalAlignmentProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.VerticalAlignmentProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.WidthProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.HeightProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.MinWidthProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.MinHeightProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.MaxWidthProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.MaxHeightProperty);
			type.AddProperty(global::Windows.UI.Xaml.FrameworkElement.TransitionsProperty);
			#endregion

			// The object passed in or created above, now holding both the UIElement and the
			// FrameworkElement members.
			return type;
		}

		/// <summary>
		/// Stored as the activator; each call returns a new element.
		/// </summary>
		private static object Activator() => new global::Windows.UI.Xaml.FrameworkElement();

		/// <summary>
		/// Every accessor here accepts precedence but does not use it, casts instance to
		/// FrameworkElement (InvalidCastException for any other type) and reads or writes the CLR
		/// property directly.
		/// </summary>
		private static object FrameworkElementٴTriggersٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			return that.Triggers;
		}

		private static object FrameworkElementٴAreDimensionsConstrainedٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			return that.AreDimensionsConstrained;
		}

		/// <summary>
		/// Unboxing to bool? accepts a boxed bool; a boxed value of another type, such as an int,
		/// throws InvalidCastException.
		/// </summary>
		private static void FrameworkElementٴAreDimensionsConstrainedٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			// A null value returns without touching the element, so binding null leaves the
			// previous AreDimensionsConstrained in place rather than setting it to null.
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
				that.AreDimensionsConstrained = (global::System.Nullable<global::System.Boolean>)value;
			}
		}

		private static object FrameworkElementٴResourcesٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			return that.Resources;
		}

		/// <summary>
		/// There is no null check here, unlike the value-type setters: a null value is cast and
		/// assigned, so Resources receives null.
		/// </summary>
		private static void FrameworkElementٴResourcesٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			that.Resources = (global::Windows.UI.Xaml.ResourceDictionary)value;
		}

		private static object FrameworkElementٴParentٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			return that.Parent;
		}

		private static object FrameworkElementٴIsParsingٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			return that.IsParsing;
		}

		/// <summary>
		/// Without this guard, unboxing null to bool would throw NullReferenceException.
		/// </summary>
		private static void FrameworkElementٴIsParsingٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
				that.IsParsing = (global::System.Boolean)value;
			}
		}

		private static object FrameworkElementٴRenderPhaseٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			return that.RenderPhase;
		}

		/// <summary>
		/// Works like the AreDimensionsConstrained setter: a boxed int 2 sets RenderPhase to 2, and
		/// null leaves it unchanged.
		/// </summary>
		private static void FrameworkElementٴRenderPhaseٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
				that.RenderPhase = (global::System.Nullable<global::System.Int32>)value;
			}
		}

		private static object FrameworkElementٴIsLoadedٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			return that.IsLoaded;
		}

		private static object FrameworkElementٴBaseUriٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.FrameworkElement)instance;
			return that.BaseUri;
		}

		/// <summary>
		/// Has one static field per accessor delegate plus the activator. Each field stays null
		/// until a build reaches its registration line and then keeps that delegate, so every later
		/// build reuses the same instances.
		/// </summary>
		private static class FrameworkElementDelegateCache
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate ActivatorCache;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler TriggersGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler AreDimensionsConstrainedGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler AreDimensionsConstrainedSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ResourcesGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler ResourcesSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ParentGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsParsingGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler IsParsingSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler RenderPhaseGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler RenderPhaseSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsLoadedGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler BaseUriGetter;
		}
	}
}
