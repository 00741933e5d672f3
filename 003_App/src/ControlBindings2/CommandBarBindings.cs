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
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType __value) {
            var ___type = __value ?? new Uno.UI.DataBinding.BindableType(387, typeof(Windows.UI.Xaml.Controls.CommandBar));
            // This chains through AppBar's builder, passing a non-null descriptor. AppBar's
            // activator is therefore skipped, and only the outermost caller's activator is
            // registered.
            AppBarBindings.GetBindableType(___type);
            // This is true only when CommandBar itself is being built, not when a derived type
            // such as TabbedCommandBarItem passes its descriptor.
            if(__value == null)
            {
                ___type.AddActivator(ActivateInstance);
            }
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.CommandBarOverflowPresenterStyleProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.CommandBarTemplateSettingsProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.DefaultLabelPositionProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.IsDynamicOverflowEnabledProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.OverflowButtonVisibilityProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.PrimaryCommandsProperty);
            ___type.AddProperty(global::Windows.UI.Xaml.Controls.CommandBar.SecondaryCommandsProperty);

            return ___type;
        }

        
        private static object ActivateInstance()
        {
            return new global::Windows.UI.Xaml.Controls.CommandBar();
        }

    }
}
