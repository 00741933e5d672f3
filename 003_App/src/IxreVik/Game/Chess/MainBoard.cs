using Windows.UI.Xaml.Controls;

namespace IxreVik.Game.Chess
{
    /// <summary>
    /// The board control that the main page places.
    /// </summary>
    public class MainBoard : Canvas
    {
    }
}
