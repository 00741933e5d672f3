/*
 * Builds the data-binding description of UIElement in the same way FrameworkElementBindings does
 * for FrameworkElement, and is the step that builder runs before adding its own members.
 * CreateBindableType either creates a BindableType for UIElement or fills a supplied one, after
 * first handing the object to BindableViewBindings. CLR-only members, such as transforms, sizes
 * and keyboard accelerators, are exposed through a getter delegate and an optional setter delegate
 * that are cached lazily in a nested static class. The remaining members are registered through
 * their DependencyProperty fields.
 */
namespace ControlBindings2
{
	/// <summary>
	/// Holds no state except the nested delegate cache.
	/// </summary>
	internal static class UIElementBindings
	{
		/// <summary>
		/// Used when UIElement itself is the described type; FrameworkElementBindings calls the
		/// other overload with its own object instead.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType CreateBindableType() => CreateBindableType(null);

		/// <summary>
		/// Fills _baseType when it is given and returns it; with null, it creates, fills and
		/// returns a new description. When FrameworkElementBindings calls this, it ignores the
		/// return value because the object it passed is changed in place.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType CreateBindableType(global::Uno.UI.DataBinding.BindableType _baseType)
		{
			// UIElement becomes the described type only when no base is given; the number is
			// passed through to the constructor as given.
			var type = _baseType ?? new global::Uno.UI.DataBinding.BindableType(303, typeof(global::Windows.UI.Xaml.UIElement));

			// The same object is handed to BindableViewBindings first, so whatever that builder
			// registers lands before UIElement's members. That builder is reached through
			// CreateBindableViewBindableType rather than a CreateBindableType overload.
			global::ControlBindings2.BindableViewBindings.CreateBindableViewBindableType(type);
			// The activator is attached only when this call created the description, so a
			// FrameworkElement description built through FrameworkElementBindings never gets a
			// UIElement constructor from here.
			if (_baseType is null)
			{
				// The first build creates the delegate and stores it; later builds reuse the
				// stored one, as with every delegate registered below.
				type.AddActivator(UIElementDelegateCache.ActivatorCache ?? (UIElementDelegateCache.ActivatorCache = new global::Uno.UI.DataBinding.ActivatorDelegate(Activator)));
			}

			#region Property Descriptors
			// The setter slot is null, so binding can read ActualOffset but has no delegate to
			// write it. UIContext, ActualSize, DesiredSize and RenderSize below are registered the
			// same way.
			type.AddProperty(global::BindingNames.ResourceKeys.RS(), typeof(global::System.Numerics.Vector3), UIElementDelegateCache.ActualOffsetGetter ?? (UIElementDelegateCache.ActualOffsetGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴActualOffsetٴGetter)), null);
			type.AddProperty(global::BindingNames.ResourceKeys.Rs(), typeof(global::Windows.UI.UIContext), UIElementDelegateCache.UIContextGetter ?? (UIElementDelegateCache.UIContextGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴUIContextٴGetter)), null);
			// Transitions are reference types, so their setters assign whatever arrives, including
			// null. The Vector3, Matrix4x4 and float setters skip null instead.
			type.AddProperty(global::BindingNames.ResourceKeys.RT(), typeof(global::Windows.UI.Xaml.Vector3Transition), UIElementDelegateCache.TranslationTransitionGetter ?? (UIElementDelegateCache.TranslationTransitionGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴTranslationTransitionٴGetter)), UIElementDelegateCache.TranslationTransitionSetter ?? (UIElementDelegateCache.TranslationTransitionSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴTranslationTransitionٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.Rt(), typeof(global::Windows.UI.Xaml.ScalarTransition), UIElementDelegateCache.OpacityTransitionGetter ?? (UIElementDelegateCache.OpacityTransitionGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴOpacityTransitionٴGetter)), UIElementDelegateCache.OpacityTransitionSetter ?? (UIElementDelegateCache.OpacityTransitionSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴOpacityTransitionٴSetter)));
			// Matrix4x4 is a struct: the getter returns a boxed copy, so changing that copy does
			// not change the element until it is written back through the setter.
			type.AddProperty(global::BindingNames.ResourceKeys.RU(), typeof(global::System.Numerics.Matrix4x4), UIElementDelegateCache.TransformMatrixGetter ?? (UIElementDelegateCache.TransformMatrixGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴTransformMatrixٴGetter)), UIElementDelegateCache.TransformMatrixSetter ?? (UIElementDelegateCache.TransformMatrixSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴTransformMatrixٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.Ru(), typeof(global::Windows.UI.Xaml.Vector3Transition), UIElementDelegateCache.ScaleTransitionGetter ?? (UIElementDelegateCache.ScaleTransitionGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴScaleTransitionٴGetter)), UIElementDelegateCache.ScaleTransitionSetter ?? (UIElementDelegateCache.ScaleTransitionSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴScaleTransitionٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.RV(), typeof(global::System.Numerics.Vector3), UIElementDelegateCache.ScaleGetter ?? (UIElementDelegateCache.ScaleGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴScaleٴGetter)), UIElementDelegateCache.ScaleSetter ?? (UIElementDelegateCache.ScaleSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴScaleٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.Rv(), typeof(global::Windows.UI.Xaml.ScalarTransition), UIElementDelegateCache.RotationTransitionGetter ?? (UIElementDelegateCache.RotationTransitionGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴRotationTransitionٴGetter)), UIElementDelegateCache.RotationTransitionSetter ?? (UIElementDelegateCache.RotationTransitionSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴRotationTransitionٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.RW(), typeof(global::System.Numerics.Vector3), UIElementDelegateCache.RotationAxisGetter ?? (UIElementDelegateCache.RotationAxisGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴRotationAxisٴGetter)), UIElementDelegateCache.RotationAxisSetter ?? (UIElementDelegateCache.RotationAxisSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴRotationAxisٴSetter)));
			// Rotation is the only float member; its value must arrive boxed as float, as the
			// setter's unbox shows.
			type.AddProperty(global::BindingNames.ResourceKeys.qE(), typeof(global::System.Single), UIElementDelegateCache.RotationGetter ?? (UIElementDelegateCache.RotationGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴRotationٴGetter)), UIElementDelegateCache.RotationSetter ?? (UIElementDelegateCache.RotationSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴRotationٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.Rw(), typeof(global::System.Numerics.Vector3), UIElementDelegateCache.TranslationGetter ?? (UIElementDelegateCache.TranslationGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴTranslationٴGetter)), UIElementDelegateCache.TranslationSetter ?? (UIElementDelegateCache.TranslationSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴTranslationٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.RX(), typeof(global::System.Numerics.Vector3), UIElementDelegateCache.CenterPointGetter ?? (UIElementDelegateCache.CenterPointGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴCenterPointٴGetter)), UIElementDelegateCache.CenterPointSetter ?? (UIElementDelegateCache.CenterPointSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴCenterPointٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.Rx(), typeof(global::System.Numerics.Vector2), UIElementDelegateCache.ActualSizeGetter ?? (UIElementDelegateCache.ActualSizeGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴActualSizeٴGetter)), null);
			// XamlRoot gets both a getter and a setter, and its setter passes null through.
			type.AddProperty(global::BindingNames.ResourceKeys.RY(), typeof(global::Windows.UI.Xaml.XamlRoot), UIElementDelegateCache.XamlRootGetter ?? (UIElementDelegateCache.XamlRootGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴXamlRootٴGetter)), UIElementDelegateCache.XamlRootSetter ?? (UIElementDelegateCache.XamlRootSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴXamlRootٴSetter)));
			type.AddProperty(global::BindingNames.ResourceKeys.Ry(), typeof(global::Windows.Foundation.Size), UIElementDelegateCache.DesiredSizeGetter ?? (UIElementDelegateCache.DesiredSizeGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴDesiredSizeٴGetter)), null);
			type.AddProperty(global::BindingNames.ResourceKeys.RZ(), typeof(global::Windows.Foundation.Size), UIElementDelegateCache.RenderSizeGetter ?? (UIElementDelegateCache.RenderSizeGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴRenderSizeٴGetter)), null);
			// The setter replaces the whole accelerator list with the object given; the getter
			// returns the element's current list.
			type.AddProperty(global::BindingNames.ResourceKeys.Rz(), typeof(global::System.Collections.Generic.IList<global::Windows.UI.Xaml.Input.KeyboardAccelerator>), UIElementDelegateCache.KeyboardAcceleratorsGetter ?? (UIElementDelegateCache.KeyboardAcceleratorsGetter = new global::Uno.UI.DataBinding.PropertyGetterHandler(UIElementٴKeyboardAcceleratorsٴGetter)), UIElementDelegateCache.KeyboardAcceleratorsSetter ?? (UIElementDelegateCache.KeyboardAcceleratorsSetter = new global::Uno.UI.DataBinding.PropertySetterHandler(UIElementٴKeyboardAcceleratorsٴSetter)));
			// From here through EventsBubblingInManagedCodeProperty, each member is registered
			// only by its DependencyProperty field: no name key, type or delegate is passed and
			// nothing is cached for it.
			type.AddProperty(global::Windows.UI.Xaml.UIElement.IsDoubleTapEnabledProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.IsHoldingEnabledProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.IsRightTapEnabledProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.IsTapEnabledProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.ProjectionProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.UseLayoutRoundingProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.CacheModeProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.ShadowProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.CompositeModeProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.Transform3DProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.AccessKeyProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.AccessKeyScopeOwnerProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.IsAccessKeyScopeProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.ExitDisplayModeOnAccessKeyInvokedProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.HighContrastAdjustmentProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.KeyTipHorizontalOffsetProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.KeyTipPlacementModeProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.KeyTipVerticalOffsetProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.LightsProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.KeyTipTargetProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.KeyboardAcceleratorPlacementModeProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.KeyboardAcceleratorPlacementTargetProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.CanBeScrollAnchorProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.ClipProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.RenderTransformProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.RenderTransformOriginProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusKeyboardNavigationProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusDownNavigationStrategyProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusLeftNavigationStrategyProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusRightNavigationStrategyProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusUpNavigationStrategyProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.TabFocusNavigationProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.FocusStateProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.IsTabStopProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.TabIndexProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusUpProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusDownProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusLeftProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.XYFocusRightProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.UseSystemFocusVisualsProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.ManipulationModeProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.CanDragProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.AllowDropProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.PointerCapturesProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.IsHitTestVisibleProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.OpacityProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.VisibilityProperty);
			type.AddProperty(global::Windows.UI.Xaml.UIElement.ContextFlyoutProperty);
			// A further DependencyProperty member can be added alongside these without any
			// accessor method or cache field.
			type.AddProperty(global::Windows.UI.Xaml.UIElement.EventsBubblingInManagedCodeProperty);
			#endregion

			// Returns the object it filled, whether it was passed in or created above.
			return type;
		}

		/// <summary>
		/// Used only as the activator of a description this class created; each call returns a new
		/// UIElement.
		/// </summary>
		private static object Activator() => new global::Windows.UI.Xaml.UIElement();

		/// <summary>
		/// Every accessor here casts instance to UIElement, which throws InvalidCastException for
		/// any other object, and ignores precedence, reading or writing the CLR property directly.
		/// A FrameworkElement passes the cast, so the same delegates also serve the
		/// FrameworkElement description.
		/// </summary>
		private static object UIElementٴActualOffsetٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			// Vector3 is a struct, so the returned object is a boxed copy of the offset at the
			// moment of the call.
			return that.ActualOffset;
		}

		private static object UIElementٴUIContextٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.UIContext;
		}

		private static object UIElementٴTranslationTransitionٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.TranslationTransition;
		}

		/// <summary>
		/// There is no null check: null clears TranslationTransition, and any non-null value that
		/// is not a Vector3Transition throws InvalidCastException.
		/// </summary>
		private static void UIElementٴTranslationTransitionٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			that.TranslationTransition = (global::Windows.UI.Xaml.Vector3Transition)value;
		}

		private static object UIElementٴOpacityTransitionٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.OpacityTransition;
		}

		private static void UIElementٴOpacityTransitionٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			that.OpacityTransition = (global::Windows.UI.Xaml.ScalarTransition)value;
		}

		private static object UIElementٴTransformMatrixٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.TransformMatrix;
		}

		/// <summary>
		/// For this value-type member, the guard below keeps a null binding value from reaching the
		/// unbox, where it would throw NullReferenceException.
		/// </summary>
		private static void UIElementٴTransformMatrixٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.UIElement)instance;
				// Unboxing needs the exact type: a boxed Matrix4x4 works, but a boxed Matrix3x2
				// throws InvalidCastException.
				that.TransformMatrix = (global::System.Numerics.Matrix4x4)value;
			}
		}

		private static object UIElementٴScaleTransitionٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.ScaleTransition;
		}

		/// <summary>
		/// Like the other transition setters, this assigns null as is and casts anything else to
		/// Vector3Transition.
		/// </summary>
		private static void UIElementٴScaleTransitionٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			that.ScaleTransition = (global::Windows.UI.Xaml.Vector3Transition)value;
		}

		private static object UIElementٴScaleٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.Scale;
		}

		/// <summary>
		/// The Scale, RotationAxis, Translation and CenterPoint setters all check for null and then
		/// unbox a Vector3.
		/// </summary>
		private static void UIElementٴScaleٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			// Null returns early and leaves Scale as it was; a boxed Vector3(2, 2, 1) sets it to
			// that value.
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.UIElement)instance;
				that.Scale = (global::System.Numerics.Vector3)value;
			}
		}

		private static object UIElementٴRotationTransitionٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.RotationTransition;
		}

		private static void UIElementٴRotationTransitionٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			that.RotationTransition = (global::Windows.UI.Xaml.ScalarTransition)value;
		}

		private static object UIElementٴRotationAxisٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.RotationAxis;
		}

		private static void UIElementٴRotationAxisٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.UIElement)instance;
				that.RotationAxis = (global::System.Numerics.Vector3)value;
			}
		}

		private static object UIElementٴRotationٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.Rotation;
		}

		/// <summary>
		/// A null value is ignored, so binding null keeps the current rotation.
		/// </summary>
		private static void UIElementٴRotationٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.UIElement)instance;
				// Unboxing to float does not convert: a boxed 90f sets a rotation of 90, while a
				// boxed double 90.0 or int 90 throws InvalidCastException, so the bound value must
				// already be a float.
				that.Rotation = (float)value;
			}
		}

		private static object UIElementٴTranslationٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.Translation;
		}

		private static void UIElementٴTranslationٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.UIElement)instance;
				that.Translation = (global::System.Numerics.Vector3)value;
			}
		}

		private static object UIElementٴCenterPointٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.CenterPoint;
		}

		private static void UIElementٴCenterPointٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			if (value != null)
			{
				var that = (global::Windows.UI.Xaml.UIElement)instance;
				that.CenterPoint = (global::System.Numerics.Vector3)value;
			}
		}

		/// <summary>
		/// ActualSize is a Vector2 struct, boxed on each read; no setter is registered for it.
		/// </summary>
		private static object UIElementٴActualSizeٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.ActualSize;
		}

		private static object UIElementٴXamlRootٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.XamlRoot;
		}

		/// <summary>
		/// This setter accepts null and assigns it, unlike the struct setters.
		/// </summary>
		private static void UIElementٴXamlRootٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			that.XamlRoot = (global::Windows.UI.Xaml.XamlRoot)value;
		}

		/// <summary>
		/// DesiredSize, and RenderSize below, are Windows.Foundation.Size structs that are boxed on
		/// each read and registered without setters.
		/// </summary>
		private static object UIElementٴDesiredSizeٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.DesiredSize;
		}

		private static object UIElementٴRenderSizeٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.RenderSize;
		}

		private static object UIElementٴKeyboardAcceleratorsٴGetter(object instance, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			return that.KeyboardAccelerators;
		}

		/// <summary>
		/// The cast accepts null, which is assigned as is, and any object that implements
		/// IList&lt;KeyboardAccelerator&gt;, such as a List&lt;KeyboardAccelerator&gt; or an array
		/// of them. Any other object throws InvalidCastException.
		/// </summary>
		private static void UIElementٴKeyboardAcceleratorsٴSetter(object instance, object value, global::System.Nullable<global::Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
		{
			var that = (global::Windows.UI.Xaml.UIElement)instance;
			that.KeyboardAccelerators = (global::System.Collections.Generic.IList<global::Windows.UI.Xaml.Input.KeyboardAccelerator>)value;
		}

		/// <summary>
		/// Has one static field per accessor delegate plus ActivatorCache. Each field stays null
		/// until a build reaches its registration line and then keeps that delegate for the life of
		/// the process. UIElement and FrameworkElement descriptions share these delegates, since
		/// both run the same registration lines.
		/// </summary>
		private static class UIElementDelegateCache
		{
			public static global::Uno.UI.DataBinding.ActivatorDelegate ActivatorCache;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ActualOffsetGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler UIContextGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler TranslationTransitionGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler TranslationTransitionSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler OpacityTransitionGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler OpacityTransitionSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler TransformMatrixGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler TransformMatrixSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ScaleTransitionGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler ScaleTransitionSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ScaleGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler ScaleSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler RotationTransitionGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler RotationTransitionSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler RotationAxisGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler RotationAxisSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler RotationGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler RotationSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler TranslationGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler TranslationSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler CenterPointGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler CenterPointSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ActualSizeGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler XamlRootGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler XamlRootSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler DesiredSizeGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler RenderSizeGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler KeyboardAcceleratorsGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler KeyboardAcceleratorsSetter;
		}
	}
}
