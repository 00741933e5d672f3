/*
 * Describes DefaultButton for the binding engine without calling any base builder, so its entry
 * lists only what is added here. Three CLR properties are registered by name with a type and a
 * getter, and Type also gets a setter, while the other three come from DependencyProperty objects.
 * Each accessor is a static method that takes the boxed instance and casts it to DefaultButton
 * before reading or writing.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class DefaultButtonBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(6, typeof(Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton));
            if(parent == null)
            {
                bindableType.AddActivator(ActivateInstance);
            }
            // Type is the only writable name-registered property here; Dispatcher and
            // IsStoreInitialized are registered with a null setter, which leaves them read-only in
            // this description.
            bindableType.AddProperty(nameof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton.Type), typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ButtonType), OnTypeGet, OnTypeSet);
            bindableType.AddProperty(nameof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton.Dispatcher), typeof(global::Windows.UI.Core.CoreDispatcher), OnDispatcherGet, null);
            bindableType.AddProperty(nameof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton.IsStoreInitialized), typeof(bool), OnIsStoreInitializedGet, null);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton.IsVisibleProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton.DataContextProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton.TemplatedParentProperty);

            return bindableType;
        }

        
        private static object ActivateInstance()
        {
            return new global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton();
        }

        /// <summary>
        /// The getters share one shape: cast the instance, read the property and return it as
        /// object. An instance of any other type throws InvalidCastException.
        /// </summary>
        private static object OnTypeGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton)instance).Type;
        }

        private static void OnTypeSet(object instance, object value, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            // A null value is skipped, leaving the current Type unchanged; any non-null value must
            // be a ButtonType or the cast throws.
            if (value != null)
            {
                ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton)instance).Type = (global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.ButtonType)value;
            }
        }

        private static object OnDispatcherGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton)instance).Dispatcher;
        }

        private static object OnIsStoreInitializedGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            // IsStoreInitialized is a bool, so the result comes back boxed.
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButton)instance).IsStoreInitialized;
        }

    }
}
