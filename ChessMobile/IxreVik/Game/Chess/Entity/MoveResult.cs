namespace IxreVik.Game.Chess.Entity
{
    /// <summary>
    /// A move the page has worked out for a position, kept in its move cache.
    /// </summary>
    public class MoveResult
    {
        public string Move;
        public double Score;
    }
}
