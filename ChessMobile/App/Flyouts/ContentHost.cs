using Windows.UI.Xaml.Controls;

namespace App.Flyouts
{
    /// <summary>
    /// The editor's host for one piece of content.
    /// </summary>
    internal class ContentHost : ContentControl
    {
    }
}
