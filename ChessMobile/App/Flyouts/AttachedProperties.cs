using System;
using Android.Runtime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace App.Flyouts
{
    /// <summary>
    /// A stack panel whose children share its spare length by their weight; a weight of 0 keeps a
    /// child at its own size.
    /// </summary>
    internal class AttachedProperties : StackPanel
    {
        public static readonly DependencyProperty WeightProperty = DependencyProperty.RegisterAttached(
            "Weight", typeof(double), typeof(AttachedProperties), new PropertyMetadata(0d, null));

        public AttachedProperties()
        {
        }

        public AttachedProperties(IntPtr handle, JniHandleOwnership transfer)
        {
        }

        public void SetOrientation(Orientation orientation)
        {
            Orientation = orientation;
        }

        public static void SetWeight(DependencyObject element, double weight)
        {
            element.SetValue(WeightProperty, weight);
        }

        public static double GetWeight(DependencyObject element)
        {
            return (double)element.GetValue(WeightProperty);
        }
    }
}
