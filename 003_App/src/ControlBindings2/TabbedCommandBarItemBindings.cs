using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class TabbedCommandBarItemBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType __value) {
            var ___type = __value ?? new Uno.UI.DataBinding.BindableType(391, typeof(Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem));
            // This pulls in ContentControl, AppBar and CommandBar properties, in that order.
            // Bindings to inherited members such as PrimaryCommands then resolve on this type.
            CommandBarBindings.GetBindableType(___type);
            // Only a top-level call registers an activator. With a supplied descriptor, the caller
            // owns activation.
            if(__value == null)
            {
                ___type.AddActivator(ActivateInstance);
            }
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem.HeaderProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem.IsContextualProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem.OverflowButtonAlignmentProperty);
            ___type.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem.CommandAlignmentProperty);

            return ___type;
        }

        
        private static object ActivateInstance()
        {
            return new global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem();
        }

    }
}
