/*
 * Describes TileControl for the binding engine. ContentControlBinding fills the shared
 * BindableType, and a TileControl activator is added when no parent was passed. Eleven TileControl
 * dependency properties are then registered, covering the scroll container, image, orientation,
 * offsets, parallax ratio and animation settings. No CLR properties are added by name, so every
 * entry after the base ones comes from a DependencyProperty object.
 */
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
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            // With no parent, a new BindableType is created for TileControl; with one, that object
            // is filled and returned so a caller can extend it.
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(386, typeof(Microsoft.Toolkit.Uwp.UI.Controls.TileControl));
            ContentControlBinding.BuildBindableType(bindableType);
            if(parent == null)
            {
                bindableType.AddActivator(ActivateInstance);
            }
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ScrollViewerContainerProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ImageAlignmentProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ImageSourceProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ScrollOrientationProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.OffsetXProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.OffsetYProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.ParallaxSpeedRatioProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.IsAnimatedProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.AnimationStepXProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.AnimationStepYProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl.AnimationDurationProperty);

            return bindableType;
        }

        
        /// <summary>
        /// This is registered as the activator only for a self-built description, and it returns a
        /// new TileControl each time it runs.
        /// </summary>
        private static object ActivateInstance()
        {
            return new global::Microsoft.Toolkit.Uwp.UI.Controls.TileControl();
        }

    }
}
