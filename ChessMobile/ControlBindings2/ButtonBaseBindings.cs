/*
 * Describes ButtonBase for the binding engine by filling one BindableType with the
 * ContentControlBinding properties, then the command, click mode and pointer and pressed state
 * dependency properties. ButtonBindings calls the parent overload, so a Button's description
 * starts with this same list.
 */
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class ButtonBaseBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(380, typeof(Windows.UI.Xaml.Controls.Primitives.ButtonBase));
            ContentControlBinding.BuildBindableType(bindableType);
            // The activator is added only for a fresh object; when ButtonBindings passes its own,
            // this skip keeps Button's description from being given an activator that constructs a
            // ButtonBase rather than a Button.
            if(parent == null)
            {
                bindableType.AddActivator(ActivateInstance);
            }
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.ClickModeProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.IsPointerOverProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.IsPressedProperty);

            return bindableType;
        }

        
        private static object ActivateInstance()
        {
            return new global::Windows.UI.Xaml.Controls.Primitives.ButtonBase();
        }

    }
}
