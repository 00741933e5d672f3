#pragma warning disable 114 // new keyword hiding
#pragma warning disable 108 // new keyword hiding
namespace ControlBindings2
{
	internal static class ViewGroupBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateViewGroupBindableType()
		{
			return CreateViewGroupBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType CreateViewGroupBindableType(Uno.UI.DataBinding.BindableType parentType)
		{
			var bindableType = parentType ?? new Uno.UI.DataBinding.BindableType(228, typeof(global::Android.Views.ViewGroup));
			global::Pages.ViewBindings.CreateViewBindableType(bindableType);
			bindableType.AddProperty("AlwaysDrawnWithCacheEnabled", typeof(bool),
				ViewGroupPropertyHandlers.AlwaysDrawnWithCacheEnabledGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).AlwaysDrawnWithCacheEnabled,
				ViewGroupPropertyHandlers.AlwaysDrawnWithCacheEnabledSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Android.Views.ViewGroup)o).AlwaysDrawnWithCacheEnabled = (bool)v;
					}
				}
			);
			bindableType.AddProperty("AnimationCacheEnabled", typeof(bool),
				ViewGroupPropertyHandlers.AnimationCacheEnabledGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).AnimationCacheEnabled,
				ViewGroupPropertyHandlers.AnimationCacheEnabledSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Android.Views.ViewGroup)o).AnimationCacheEnabled = (bool)v;
					}
				}
			);
			bindableType.AddProperty("ChildCount", typeof(int),
				ViewGroupPropertyHandlers.ChildCountGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).ChildCount,
				null
			);
			bindableType.AddProperty("ClipChildren", typeof(bool),
				ViewGroupPropertyHandlers.ClipChildrenGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).ClipChildren,
				null
			);
			bindableType.AddProperty("ClipToPadding", typeof(bool),
				ViewGroupPropertyHandlers.ClipToPaddingGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).ClipToPadding,
				null
			);
			bindableType.AddProperty("DescendantFocusability", typeof(global::Android.Views.DescendantFocusability),
				ViewGroupPropertyHandlers.DescendantFocusabilityGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).DescendantFocusability,
				ViewGroupPropertyHandlers.DescendantFocusabilitySetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Android.Views.ViewGroup)o).DescendantFocusability = (global::Android.Views.DescendantFocusability)v;
					}
				}
			);
			bindableType.AddProperty("FocusedChild", typeof(global::Android.Views.View),
				ViewGroupPropertyHandlers.FocusedChildGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).FocusedChild,
				null
			);
			bindableType.AddProperty("IsLayoutSuppressed", typeof(bool),
				ViewGroupPropertyHandlers.IsLayoutSuppressedGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).IsLayoutSuppressed,
				null
			);
			bindableType.AddProperty("LayoutAnimation", typeof(global::Android.Views.Animations.LayoutAnimationController),
				ViewGroupPropertyHandlers.LayoutAnimationGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).LayoutAnimation,
				ViewGroupPropertyHandlers.LayoutAnimationSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					((global::Android.Views.ViewGroup)o).LayoutAnimation = (global::Android.Views.Animations.LayoutAnimationController)v;
				}
			);
			bindableType.AddProperty("LayoutAnimationListener", typeof(global::Android.Views.Animations.Animation.IAnimationListener),
				ViewGroupPropertyHandlers.LayoutAnimationListenerGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).LayoutAnimationListener,
				ViewGroupPropertyHandlers.LayoutAnimationListenerSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					((global::Android.Views.ViewGroup)o).LayoutAnimationListener = (global::Android.Views.Animations.Animation.IAnimationListener)v;
				}
			);
			bindableType.AddProperty("LayoutMode", typeof(global::Android.Views.ViewLayoutMode),
				ViewGroupPropertyHandlers.LayoutModeGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).LayoutMode,
				ViewGroupPropertyHandlers.LayoutModeSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Android.Views.ViewGroup)o).LayoutMode = (global::Android.Views.ViewLayoutMode)v;
					}
				}
			);
			bindableType.AddProperty("LayoutTransition", typeof(global::Android.Animation.LayoutTransition),
				ViewGroupPropertyHandlers.LayoutTransitionGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).LayoutTransition,
				ViewGroupPropertyHandlers.LayoutTransitionSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					((global::Android.Views.ViewGroup)o).LayoutTransition = (global::Android.Animation.LayoutTransition)v;
				}
			);
			bindableType.AddProperty("MotionEventSplittingEnabled", typeof(bool),
				ViewGroupPropertyHandlers.MotionEventSplittingEnabledGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).MotionEventSplittingEnabled,
				ViewGroupPropertyHandlers.MotionEventSplittingEnabledSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Android.Views.ViewGroup)o).MotionEventSplittingEnabled = (bool)v;
					}
				}
			);
			bindableType.AddProperty("NestedScrollAxes", typeof(global::Android.Views.ScrollAxis),
				ViewGroupPropertyHandlers.NestedScrollAxesGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).NestedScrollAxes,
				null
			);
			bindableType.AddProperty("PersistentDrawingCache", typeof(global::Android.Views.PersistentDrawingCaches),
				ViewGroupPropertyHandlers.PersistentDrawingCacheGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).PersistentDrawingCache,
				ViewGroupPropertyHandlers.PersistentDrawingCacheSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Android.Views.ViewGroup)o).PersistentDrawingCache = (global::Android.Views.PersistentDrawingCaches)v;
					}
				}
			);
			bindableType.AddProperty("TouchscreenBlocksFocus", typeof(bool),
				ViewGroupPropertyHandlers.TouchscreenBlocksFocusGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).TouchscreenBlocksFocus,
				ViewGroupPropertyHandlers.TouchscreenBlocksFocusSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Android.Views.ViewGroup)o).TouchscreenBlocksFocus = (bool)v;
					}
				}
			);
			bindableType.AddProperty("TransitionGroup", typeof(bool),
				ViewGroupPropertyHandlers.TransitionGroupGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Android.Views.ViewGroup)o).TransitionGroup,
				ViewGroupPropertyHandlers.TransitionGroupSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Android.Views.ViewGroup)o).TransitionGroup = (bool)v;
					}
				}
			);
			return bindableType;
		}
		private static class ViewGroupPropertyHandlers
		{
			public static global::Uno.UI.DataBinding.PropertyGetterHandler AlwaysDrawnWithCacheEnabledGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler AlwaysDrawnWithCacheEnabledSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler AnimationCacheEnabledGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler AnimationCacheEnabledSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ChildCountGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ClipChildrenGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ClipToPaddingGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler DescendantFocusabilityGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler DescendantFocusabilitySetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler FocusedChildGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsLayoutSuppressedGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler LayoutAnimationGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler LayoutAnimationSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler LayoutAnimationListenerGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler LayoutAnimationListenerSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler LayoutModeGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler LayoutModeSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler LayoutTransitionGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler LayoutTransitionSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler MotionEventSplittingEnabledGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler MotionEventSplittingEnabledSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler NestedScrollAxesGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler PersistentDrawingCacheGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler PersistentDrawingCacheSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler TouchscreenBlocksFocusGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler TouchscreenBlocksFocusSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler TransitionGroupGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler TransitionGroupSetter;
		}
	}

	internal static class UnoViewGroupBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateUnoViewGroupBindableType()
		{
			return CreateUnoViewGroupBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType CreateUnoViewGroupBindableType(Uno.UI.DataBinding.BindableType parentType)
		{
			var bindableType = parentType ?? new Uno.UI.DataBinding.BindableType(231, typeof(global::Uno.UI.UnoViewGroup));
			global::ControlBindings2.ViewGroupBindings.CreateViewGroupBindableType(bindableType);
			bindableType.AddProperty("IsManagedLoaded", typeof(bool),
				UnoViewGroupPropertyHandlers.IsManagedLoadedGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Uno.UI.UnoViewGroup)o).IsManagedLoaded,
				UnoViewGroupPropertyHandlers.IsManagedLoadedSetter ??= (object o, object v, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) =>
				{
					if (v != null)
					{
						((global::Uno.UI.UnoViewGroup)o).IsManagedLoaded = (bool)v;
					}
				}
			);
			bindableType.AddProperty("IsNativeLoaded", typeof(bool),
				UnoViewGroupPropertyHandlers.IsNativeLoadedGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Uno.UI.UnoViewGroup)o).IsNativeLoaded,
				null
			);
			bindableType.AddProperty("ViewDepth", typeof(int),
				UnoViewGroupPropertyHandlers.ViewDepthGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Uno.UI.UnoViewGroup)o).ViewDepth,
				null
			);
			return bindableType;
		}
		private static class UnoViewGroupPropertyHandlers
		{
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsManagedLoadedGetter;
			public static global::Uno.UI.DataBinding.PropertySetterHandler IsManagedLoadedSetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsNativeLoadedGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ViewDepthGetter;
		}
	}

	internal static class BindableViewBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableViewBindableType()
		{
			return CreateBindableViewBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType CreateBindableViewBindableType(Uno.UI.DataBinding.BindableType parentType)
		{
			var bindableType = parentType ?? new Uno.UI.DataBinding.BindableType(237, typeof(global::Uno.UI.Controls.BindableView));
			global::ControlBindings2.UnoViewGroupBindings.CreateUnoViewGroupBindableType(bindableType);
			bindableType.AddProperty("ChildCount", typeof(int),
				BindableViewPropertyHandlers.ChildCountGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Uno.UI.Controls.BindableView)o).ChildCount,
				null
			);
			bindableType.AddProperty("LayoutId", typeof(int),
				BindableViewPropertyHandlers.LayoutIdGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Uno.UI.Controls.BindableView)o).LayoutId,
				null
			);
			bindableType.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher),
				BindableViewPropertyHandlers.DispatcherGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Uno.UI.Controls.BindableView)o).Dispatcher,
				null
			);
			bindableType.AddProperty("IsStoreInitialized", typeof(bool),
				BindableViewPropertyHandlers.IsStoreInitializedGetter ??= (object o, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? p) => ((global::Uno.UI.Controls.BindableView)o).IsStoreInitialized,
				null
			);
			bindableType.AddProperty(global::Uno.UI.Controls.BindableView.DataContextProperty);
			bindableType.AddProperty(global::Uno.UI.Controls.BindableView.TemplatedParentProperty);
			return bindableType;
		}
		private static class BindableViewPropertyHandlers
		{
			public static global::Uno.UI.DataBinding.PropertyGetterHandler ChildCountGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler LayoutIdGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler DispatcherGetter;
			public static global::Uno.UI.DataBinding.PropertyGetterHandler IsStoreInitializedGetter;
		}
	}
}
