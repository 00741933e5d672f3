/*
 * Registers ConstrainedBox for Uno binding by extending a BindableType. ContentPresenter's
 * members, and through it FrameworkElement's, go onto the same object before ConstrainedBox adds
 * its activator and its five scale, multiple and aspect-ratio dependency properties. Passing null
 * creates the BindableType here.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
#pragma warning disable 169
#pragma warning disable 649

namespace ControlBindings3
{
	internal static class ConstrainedBoxBindings
	{
		internal static Uno.UI.DataBinding.IBindableType CreateBindableType()
		{
			return GetOrCreateBindableType(null);
		}

		internal static Uno.UI.DataBinding.IBindableType GetOrCreateBindableType(Uno.UI.DataBinding.BindableType type)
		{
			var bindableType = type ?? new Uno.UI.DataBinding.BindableType(374, typeof(Microsoft.Toolkit.Uwp.UI.Controls.ConstrainedBox));

			// The base step runs before anything of ConstrainedBox's own, on the shared instance.
			ContentPresenterBindings.GetOrCreateBindableType(bindableType);

			if (type == null)
			{
				// Skipped when a derived type passed its own BindableType, since that caller adds
				// the activator for the concrete class.
				bindableType.AddActivator(ConstrainedBoxCache.Activator ?? (ConstrainedBoxCache.Activator = () => new Microsoft.Toolkit.Uwp.UI.Controls.ConstrainedBox()));
			}
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.ConstrainedBox.ScaleXProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.ConstrainedBox.ScaleYProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.ConstrainedBox.MultipleXProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.ConstrainedBox.MultipleYProperty);
			bindableType.AddProperty(Microsoft.Toolkit.Uwp.UI.Controls.ConstrainedBox.AspectRatioProperty);

			return bindableType;
		}

		private static class ConstrainedBoxCache
		{
			public static Uno.UI.DataBinding.ActivatorDelegate Activator;
		}
	}
}
