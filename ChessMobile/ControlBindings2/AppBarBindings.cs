/*
 * Builds the binding engine's description of AppBar. The BindableType gets the properties
 * inherited through ContentControlBinding, an activator that constructs an AppBar, and five AppBar
 * dependency properties. CommandBarBindings reuses this method by passing in its own BindableType,
 * which receives these properties but not this activator.
 */
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class AppBarBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            // A null parent means AppBar itself is being described, so a new BindableType is made
            // for it; otherwise the caller's object is filled in place and returned.
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(380, typeof(Windows.UI.Xaml.Controls.AppBar));
            ContentControlBinding.BuildBindableType(bindableType);
            if(parent == null)
            {
                bindableType.AddActivator(ActivateInstance);
            }
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.IsStickyProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.IsOpenProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.ClosedDisplayModeProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.LightDismissOverlayModeProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.TemplateSettingsProperty);

            return bindableType;
        }

        
        private static object ActivateInstance()
        {
            return new global::Windows.UI.Xaml.Controls.AppBar();
        }

    }
}
