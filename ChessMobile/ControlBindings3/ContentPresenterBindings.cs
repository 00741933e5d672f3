/*
 * Registers ContentPresenter for Uno data binding, and serves as the base that
 * ConstrainedBoxBindings builds on. GetOrCreateBindableType takes either null, which creates a
 * BindableType for ContentPresenter, or a subclass's instance to extend. It first hands that
 * object to FrameworkElementBindings so inherited members register before ContentPresenter's own.
 * Plain CLR properties are registered with a name, a type and cached lambda accessors, while
 * dependency properties are added by their DependencyProperty field.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class ContentPresenterBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			// Example: ConstrainedBoxBindings passes its instance, so type is non-null, no new
			// BindableType is made and the activator below is skipped, leaving ConstrainedBox as
			// the type that gets constructed.
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(369, typeof(Windows.UI.Xaml.Controls.ContentPresenter));

			// Base registration runs first on the same object, so a single BindableType ends up
			// describing the whole hierarchy.
			ControlBindings2.FrameworkElementBindings.CreateBindableType(bindableType);

			if (type == null)
			{
				// The factory is created once by the ?? assignment and reused by later fresh
				// registrations.
				bindableType.AddActivator(ContentPresenterCache.Activator ?? (ContentPresenterCache.Activator = () => new Windows.UI.Xaml.Controls.ContentPresenter()));
			}
			// BackgroundTransition gets both a getter and a setter; the setter casts the incoming
			// value to BrushTransition, so a value of another type throws InvalidCastException,
			// while null passes the cast.
			bindableType.AddProperty(BindingNames.ResourceKeys.SF(), typeof(global::Windows.UI.Xaml.BrushTransition), ContentPresenterCache.BackgroundTransitionGetter ?? (ContentPresenterCache.BackgroundTransitionGetter = ((object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) =>
					{
						return ((global::Windows.UI.Xaml.Controls.ContentPresenter)instance).BackgroundTransition;
					})), ContentPresenterCache.BackgroundTransitionSetter ?? (ContentPresenterCache.BackgroundTransitionSetter = ((object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) =>
					{
						((global::Windows.UI.Xaml.Controls.ContentPresenter)instance).BackgroundTransition = (global::Windows.UI.Xaml.BrushTransition)value;
					})));
			// ContentTemplateRoot is read-only here: the getter returns the Android View and the
			// setter is null.
			bindableType.AddProperty(BindingNames.ResourceKeys.rd(), typeof(global::Android.Views.View), ContentPresenterCache.ContentTemplateRootGetter ?? (ContentPresenterCache.ContentTemplateRootGetter = ((object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) =>
					{
						return ((global::Windows.UI.Xaml.Controls.ContentPresenter)instance).ContentTemplateRoot;
					})), null);
			// The remaining properties cover text, content, alignment and border settings and are
			// registered by their DependencyProperty fields rather than by accessor lambdas.
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.CharacterSpacingProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.FontStretchProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.OpticalMarginAlignmentProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.TextLineBoundsProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.IsTextScaleFactorEnabledProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.LineHeightProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.LineStackingStrategyProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.ContentProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.ContentTemplateProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.ContentTemplateSelectorProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.ContentTransitionsProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.BackgroundSizingProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.ForegroundProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.FontWeightProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.FontSizeProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.FontFamilyProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.FontStyleProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.TextWrappingProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.MaxLinesProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.TextTrimmingProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.TextAlignmentProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.HorizontalContentAlignmentProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.VerticalContentAlignmentProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.PaddingProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.BorderThicknessProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.BorderBrushProperty);
			bindableType.AddProperty(Windows.UI.Xaml.Controls.ContentPresenter.CornerRadiusProperty);

			return bindableType;
		}

		private static class ContentPresenterCache
		{
			/// <summary>
			/// Each field is filled lazily by the ?? assignment on first registration, and nothing
			/// here clears it afterwards.
			/// </summary>
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
			public static Uno.UI.DataBinding.PropertyGetterHandler BackgroundTransitionGetter;
			public static Uno.UI.DataBinding.PropertySetterHandler BackgroundTransitionSetter;
			public static Uno.UI.DataBinding.PropertyGetterHandler ContentTemplateRootGetter;
		}
	}
}
