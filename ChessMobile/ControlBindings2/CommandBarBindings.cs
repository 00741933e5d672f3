/*
 * Describes CommandBar for the binding engine by layering onto one BindableType: AppBarBindings
 * first adds the ContentControlBinding and AppBar properties, then the seven CommandBar dependency
 * properties follow. TabbedCommandBarItemBindings in turn passes its own object here, so this
 * method serves both as a standalone builder and as a step in a longer chain.
 */
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class CommandBarBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(387, typeof(Windows.UI.Xaml.Controls.CommandBar));
            // AppBarBindings receives a non-null object, so it neither creates a new one nor
            // registers an AppBar activator; its return value is ignored because the same object
            // is filled.
            AppBarBindings.GetBindableType(bindableType);
            if(parent == null)
            {
                bindableType.AddActivator(ActivateInstance);
            }
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.CommandBarOverflowPresenterStyleProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.CommandBarTemplateSettingsProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.DefaultLabelPositionProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.IsDynamicOverflowEnabledProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.OverflowButtonVisibilityProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.PrimaryCommandsProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.SecondaryCommandsProperty);

            return bindableType;
        }

        
        private static object ActivateInstance()
        {
            return new global::Windows.UI.Xaml.Controls.CommandBar();
        }

    }
}
