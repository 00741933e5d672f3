namespace IxreVik.Game.Chess
{
    /// <summary>
    /// An engine the page talks to.
    /// </summary>
    public abstract class Engine
    {
    }
}
