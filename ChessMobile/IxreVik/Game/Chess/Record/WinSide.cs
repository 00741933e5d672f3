namespace IxreVik.Game.Chess.Record
{
    /// <summary>
    /// The result of a game.
    /// </summary>
    public enum WinSide
    {
        Unknown,
        Red,
        Black,
        Draw
    }
}
