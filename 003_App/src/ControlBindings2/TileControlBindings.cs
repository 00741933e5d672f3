using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class TileControlBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        /// <summary>
        /// ContentControl properties are added first, then the TileControl ones. All of them are
        /// dependency properties, so no custom accessors are needed.
        /// </summary>
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType __value) {
            var ___type = __value ?? new Uno.UI.DataBinding.BindableType(386, typeof(Microsoft.Toolkit.Uwp.UI.Controls.TileControl));
            ContentControlBinding.BuildBindableType(___type);
            // The activator is added only when TileControl is the type being built, not when a
            // caller supplies its descriptor.
            if(__value == null)
            {
                ___type.AddActivator(ActivateInstance);
            }
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ScrollViewerContainerProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ImageAlignmentProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ImageSourceProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ScrollOrientationProperty);
            // Offsets and animation steps are registered separately for each axis, so X and Y can
            // be bound independently.
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.OffsetXProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.OffsetYProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ParallaxSpeedRatioProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.IsAnimatedProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.AnimationStepXProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.AnimationStepYProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.AnimationDurationProperty);

            return ___type;
        }

        
        private static object ActivateInstance()
        {
            return new global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl();
        }

    }
}
