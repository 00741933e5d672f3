using Windows.UI.Xaml.Controls;

namespace IxreVik.WpfControls
{
    /// <summary>
    /// A menu item that keeps a checked state, toggled by each click.
    /// </summary>
    public class MyToggleMenuFlyoutItem : ToggleMenuFlyoutItem
    {
    }
}
