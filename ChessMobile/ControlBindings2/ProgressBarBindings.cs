/*
 * Describes ProgressBar for the binding engine. RangeBaseBinding fills the shared BindableType
 * first, and a ProgressBar activator is added only for a fresh object. Then TemplateSettings is
 * registered by name with a getter, and three dependency properties follow.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class ProgressBarBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(380, typeof(Windows.UI.Xaml.Controls.ProgressBar));
            RangeBaseBinding.BuildBindableType(bindableType);
            if(parent == null)
            {
                bindableType.AddActivator(ActivateInstance);
            }
            // TemplateSettings goes in by name rather than as a dependency property, with
            // OnTemplateSettingsGet as its getter and a null setter, so it can be read but not set
            // through this description.
            bindableType.AddProperty(nameof(global::Windows.UI.Xaml.Controls.ProgressBar.TemplateSettings), typeof(global::Windows.UI.Xaml.Controls.Primitives.ProgressBarTemplateSettings), OnTemplateSettingsGet, null);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ProgressBar.IsIndeterminateProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ProgressBar.ShowErrorProperty);
            bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ProgressBar.ShowPausedProperty);

            return bindableType;
        }

        
        private static object ActivateInstance()
        {
            return new global::Windows.UI.Xaml.Controls.ProgressBar();
        }

        private static object OnTemplateSettingsGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            // Casts the boxed instance to ProgressBar, which throws for any other type, and
            // returns its TemplateSettings.
            return ((global::Windows.UI.Xaml.Controls.ProgressBar)instance).TemplateSettings;
        }

    }
}
