/*
 * Describes EmptyCollectionToObjectConverter to Uno's binding system. It builds a BindableType,
 * passes it to EmptyObjectToObjectBindings.Configure so the properties registered there are added
 * to this type as well, and then adds an activator for this converter.
 */
using Uno.UI.DataBinding;

#pragma warning disable

namespace ControlBindings3
{
    internal static class EmptyCollectionToObjectBindings
    {
        internal static global::Uno.UI.DataBinding.IBindableType Create()
        {
             return Configure(null);
        }

        internal static global::Uno.UI.DataBinding.IBindableType Configure(global::Uno.UI.DataBinding.BindableType type)
        {
            var bindableType = type ?? new BindableType(6, typeof(Microsoft.Toolkit.Uwp.UI.Converters.EmptyCollectionToObjectConverter));
            // Because this type is never null, EmptyObjectToObjectBindings skips its own
            // activator, so the only activator added on the Create path is this converter's.
            EmptyObjectToObjectBindings.Configure(bindableType);
            if(type == null)
            {
                bindableType.AddActivator(() => new Microsoft.Toolkit.Uwp.UI.Converters.EmptyCollectionToObjectConverter());
            }
            return bindableType;
        }
    }
}
