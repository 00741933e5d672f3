/*
 * Builds the Uno binding description for BoolToVisibilityConverter. Create passes null to
 * Configure, which makes a new BindableType, hands it to
 * BoolToObjectConverterBinding.GetBindableType, and adds a parameterless activator only when it
 * made the type itself.
 */
using Uno.UI.DataBinding;

#pragma warning disable

namespace ControlBindings3
{
    internal static class BoolToVisibilityBindings
    {
        internal static global::Uno.UI.DataBinding.IBindableType Create()
        {
             return Configure(null);
        }

        internal static global::Uno.UI.DataBinding.IBindableType Configure(global::Uno.UI.DataBinding.BindableType type)
        {
            var bindableType = type ?? new BindableType(6, typeof(Microsoft.Toolkit.Uwp.UI.Converters.BoolToVisibilityConverter));
            BoolToObjectConverterBinding.GetBindableType(bindableType);
            // A type passed in by the caller gets no activator for this converter here; only a
            // type created above gets one.
            if(type == null)
            {
                bindableType.AddActivator(() => new Microsoft.Toolkit.Uwp.UI.Converters.BoolToVisibilityConverter());
            }
            return bindableType;
        }
    }
}
