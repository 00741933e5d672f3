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
        /// <summary>
        /// ContentControl properties are added before AppBar's own. CommandBar passes its
        /// descriptor here and so inherits both sets.
        /// </summary>
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType __value) {
            var ___type = __value ?? new Uno.UI.DataBinding.BindableType(380, typeof(Windows.UI.Xaml.Controls.AppBar));
            ContentControlBinding.BuildBindableType(___type);
            // This is skipped when filling a derived descriptor, whose builder registers its own
            // activator.
            if(__value == null)
            {
                ___type.AddActivator(ActivateInstance);
            }
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.IsStickyProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.IsOpenProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.ClosedDisplayModeProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.LightDismissOverlayModeProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.TemplateSettingsProperty);

            return ___type;
        }

        
        private static object ActivateInstance()
        {
            return new global::Windows.UI.Xaml.Controls.AppBar();
        }

    }
}
