/*
 * Registers EmptyObjectToObjectConverter with Uno binding. Configure creates the BindableType when
 * it is given null and adds an activator only in that case. On every call it then registers two
 * CLR properties and four dependency properties on whichever type it has, so a caller that passes
 * in its own type gets these members too.
 */
using Uno.UI.DataBinding;

#pragma warning disable

namespace ControlBindings3
{
    internal static class EmptyObjectToObjectBindings
    {
        internal static global::Uno.UI.DataBinding.IBindableType Create()
        {
             return Configure(null);
        }

        internal static global::Uno.UI.DataBinding.IBindableType Configure(global::Uno.UI.DataBinding.BindableType type)
        {
            var bindableType = type ?? new BindableType(6, typeof(Microsoft.Toolkit.Uwp.UI.Converters.EmptyObjectToObjectConverter));
            if(type == null)
            {
                bindableType.AddActivator(() => new Microsoft.Toolkit.Uwp.UI.Converters.EmptyObjectToObjectConverter());
            }
            // Dispatcher and IsStoreInitialized are added by name, each with a getter that casts
            // the target object to EmptyObjectToObjectConverter and with null passed in place of a
            // setter.
            bindableType.AddProperty("Dispatcher", typeof(Windows.UI.Core.CoreDispatcher), (obj, precedence) => ((Microsoft.Toolkit.Uwp.UI.Converters.EmptyObjectToObjectConverter)obj).Dispatcher, null);
            bindableType.AddProperty("IsStoreInitialized", typeof(bool), (obj, precedence) => ((Microsoft.Toolkit.Uwp.UI.Converters.EmptyObjectToObjectConverter)obj).IsStoreInitialized, null);
            // These four are registered from their DependencyProperty fields, so no getter lambda
            // is written for them.
            bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Converters.EmptyObjectToObjectConverter.NotEmptyValueProperty);
            bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Converters.EmptyObjectToObjectConverter.EmptyValueProperty);
            bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Converters.EmptyObjectToObjectConverter.DataContextProperty);
            bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Converters.EmptyObjectToObjectConverter.TemplatedParentProperty);
            return bindableType;
        }
    }
}
