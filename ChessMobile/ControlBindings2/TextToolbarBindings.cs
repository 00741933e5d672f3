/*
 * Describes TextToolbar for the binding engine on top of what ControlBinding adds to the same
 * BindableType. Five CLR properties are registered by name with explicit types and static
 * accessors, and five more come from DependencyProperty objects. The key-state and last-key values
 * are read-only here, while ButtonModifications also has a setter. Each accessor receives the
 * control as a boxed object and casts it to TextToolbar.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace ControlBindings2
{
    // Early binding support used by the binding engine.
    internal static class TextToolbarBindings
    {

        public static Uno.UI.DataBinding.IBindableType GetBindableType() { return GetBindableType(null); }
        public static Uno.UI.DataBinding.IBindableType GetBindableType(Uno.UI.DataBinding.BindableType parent) {
            var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(380, typeof(Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar));
            // ControlBinding fills the same object before this type's own properties are added.
            ControlBinding.BuildBindableType(bindableType);
            if(parent == null)
            {
                // An object supplied by a parent keeps that parent's activator; only a fresh
                // object gets the TextToolbar constructor.
                bindableType.AddActivator(ActivateInstance);
            }
            // ControlKeyDown, MenuKeyDown and ShiftKeyDown are registered as bool with a null
            // setter, so they are read-only in this description.
            bindableType.AddProperty(nameof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.ControlKeyDown), typeof(bool), OnControlKeyDownGet, null);
            bindableType.AddProperty(nameof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.MenuKeyDown), typeof(bool), OnMenuKeyDownGet, null);
            bindableType.AddProperty(nameof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.ShiftKeyDown), typeof(bool), OnShiftKeyDownGet, null);
            // ButtonModifications is the only name-registered property here that has a setter.
            bindableType.AddProperty(nameof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.ButtonModifications), typeof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButtonModificationList), OnButtonModificationsGet, OnButtonModificationsSet);
            bindableType.AddProperty(nameof(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.LastKeyPress), typeof(global::Windows.System.VirtualKey), OnLastKeyPressGet, null);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.EditorProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.FormatterProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.DefaultButtonsProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.CustomButtonsProperty);
            bindableType.AddProperty(global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar.UseURICheckerProperty);

            return bindableType;
        }

        
        private static object ActivateInstance()
        {
            return new global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar();
        }

        private static object OnControlKeyDownGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            // The bool result is boxed into object; the same holds for the other two key-state
            // getters.
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar)instance).ControlKeyDown;
        }

        private static object OnMenuKeyDownGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar)instance).MenuKeyDown;
        }

        private static object OnShiftKeyDownGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar)instance).ShiftKeyDown;
        }

        private static object OnButtonModificationsGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar)instance).ButtonModifications;
        }

        /// <summary>
        /// The value is cast and assigned directly; a value of another type throws
        /// InvalidCastException.
        /// </summary>
        private static void OnButtonModificationsSet(object instance, object value, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar)instance).ButtonModifications = (global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbarButtons.DefaultButtonModificationList)value;
        }

        private static object OnLastKeyPressGet(object instance, System.Nullable<Windows.UI.Xaml.DependencyPropertyValuePrecedences> precedence)
        {
            // LastKeyPress is a VirtualKey enum value, so it comes back boxed.
            return ((global::Microsoft.Toolkit.Uwp.UI.Controls.TextToolbar)instance).LastKeyPress;
        }

    }
}
