namespace App.Flyouts
{
    /// <summary>
    /// The parts of a FEN as Board.ParseFen returns them, under GameSession's field names. FenParts
    /// and FenInfo give the same fields the names the engines and the record files use.
    /// </summary>
    class k
    {
        /// <summary>Placement, ranks from Black's back rank down, files a to i.</summary>
        public string A;
        /// <summary>Side to move as written: w (or r) for Red, b for Black.</summary>
        public string b;
        /// <summary>The castling and en-passant fields, "- -" when the FEN has none.</summary>
        public string a;
        public int dvr;
        public int dvs;
        /// <summary>The moves after the cz() separator, joined by single spaces; never null.</summary>
        public string B;
        /// <summary>The hidden-piece pool field that Board.BuildFenText appends, or null.</summary>
        public string Pool;
    }

    class FenParts : k
    {
        public string Placement { get { return A; } }
        public string Side { get { return b; } }
        public string Flags { get { return a; } }
        public int HalfMoveClock { get { return dvr; } }
        public int FullMoveNumber { get { return dvs; } }
        public string Moves { get { return B; } }
    }

    class FenInfo : FenParts
    {
        public string SideToMove { get { return b; } }
        public string Castling { get { return a; } }
    }
}
