namespace App.Flyouts
{
    /// <summary>
    /// The parts of a FEN as Board.ParseFen returns them.
    /// </summary>
    class FenInfo
    {
        /// <summary>Placement, ranks from Black's back rank down, files a to i.</summary>
        public string Placement;
        /// <summary>Side to move as written: w (or r) for Red, b for Black.</summary>
        public string SideToMove;
        /// <summary>The castling and en-passant fields, "- -" when the FEN has none.</summary>
        public string Castling;
        public int HalfMoveClock;
        public int FullMoveNumber;
        /// <summary>The moves after the cz() separator, joined by single spaces; never null.</summary>
        public string Moves;
        /// <summary>The hidden-piece pool field that Board.BuildFenText appends, or null.</summary>
        public string Pool;
    }
}
