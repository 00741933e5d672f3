namespace IxreVik.Game.Chess
{
    /// <summary>
    /// The board control that the main page places.
    /// </summary>
    internal class MainBoard : global::App.Flyouts.BoardControl
    {
    }
}
