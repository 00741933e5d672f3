/*
 * Describes Button for the binding engine. The ButtonBase description is built into the same
 * BindableType first, then Flyout is added, and Button's own activator is attached only when no
 * parent was given.
 */
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class ButtonBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(381, typeof(Windows.UI.Xaml.Controls.Button));
            // Passing a non-null parent makes ButtonBaseBindings skip its activator, so only a
            // Button constructor is registered.
            ButtonBaseBindings.GetBindableType(bindableType);
            if(parent == null)
            {
                bindableType.AddActivator(ActivateInstance);
            }
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.Button.FlyoutProperty);

            return bindableType;
        }

        
        private static object ActivateInstance()
        {
            return new global::Windows.UI.Xaml.Controls.Button();
        }

    }
}
