namespace IxreVik.Game.Chess.Record
{
    /// <summary>
    /// The result of a game as PGN writes it: the public result tokens.
    /// </summary>
    public static class WinSideNames
    {
        public const string Unknown = "*";
        public const string RedWins = "1-0";
        public const string BlackWins = "0-1";
        public const string Draw = "1/2-1/2";
    }
}
