using System.Threading.Tasks;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace App.Flyouts
{
    internal class FlyoutHelper
    {
        /// <summary>
        /// Flyout a text ref.
        /// Can be used to show text in a flyout, briefly.
        /// </summary>
        /// <param name="text">Text content to display</param>
        /// <param name="targetElement">Element to display the Flyout next to</param>
        /// <param name="delayMillisecond">Auto "Close" delay in milliseconds</param>
        /// <param name="flyoutOptions">Options for showing the Flyout</param>
        public static async void ShowFlyout(string text, FrameworkElement targetElement,
            int delayMillisecond = 1500,
            FlyoutShowOptions flyoutOptions = null) // null就是Default option
        {
            // A new Flyout is built on each call, so overlapping calls each show and later hide
            // their own popup.
            var flyout = new Flyout
            {
                Content = new TextBlock
                {
                    Text = text,
                    Foreground = new SolidColorBrush(Colors.Magenta)
                }
            };
            flyout.ShowAt(targetElement, flyoutOptions);

            // Being async void, the method returns to the caller right after ShowAt; the hide runs
            // once the delay (1500 ms by default) has passed.
            await Task.Delay(delayMillisecond);
            flyout.Hide();
        }
    }
}
