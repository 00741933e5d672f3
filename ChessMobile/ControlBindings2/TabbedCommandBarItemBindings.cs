/*
 * Describes TabbedCommandBarItem for the binding engine at the end of a chain of builders that all
 * fill one BindableType, then adds four item-specific dependency properties.
 */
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
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(391, typeof(Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem));
            // Worked trace from the no-argument overload: a new object is made here and handed to
            // CommandBarBindings, which passes it to AppBarBindings, which calls
            // ContentControlBinding. Both intermediate builders see a non-null parent and skip
            // their activators, so only the TabbedCommandBarItem activator below is registered.
            CommandBarBindings.GetBindableType(bindableType);
            if(parent == null)
            {
                bindableType.AddActivator(ActivateInstance);
            }
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem.HeaderProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem.IsContextualProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem.OverflowButtonAlignmentProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem.CommandAlignmentProperty);

            return bindableType;
        }

        
        private static object ActivateInstance()
        {
            return new global::Microsoft.Toolkit.Uwp.UI.Controls.TabbedCommandBarItem();
        }

    }
}
