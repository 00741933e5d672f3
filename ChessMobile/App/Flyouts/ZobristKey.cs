namespace App.Flyouts
{
    /// <summary>
    /// Position key for the opening books: the XOR of one fixed random number per (side, kind,
    /// hidden flag, square) on the board, and one more when Black is to move. The mirror key is the
    /// key of the position with the files reflected (x to 8 - x).
    /// </summary>
    static class ZobristKey
    {
        static readonly long[] Table = CreateTable();

        /// <summary>
        /// SplitMix64 from a fixed seed, so keys written into a book are found again on any run.
        /// </summary>
        static long[] CreateTable()
        {
            long[] table = new long[2 * 7 * 2 * 90 + 1];
            ulong state = 0;
            for (int i = 0; i < table.Length; i++)
            {
                ulong z = state += 0x9E3779B97F4A7C15UL;
                z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9UL;
                z = (z ^ (z >> 27)) * 0x94D049BB133111EBUL;
                table[i] = (long)(z ^ (z >> 31));
            }
            return table;
        }

        public static long Compute(Board board)
        {
            return Key(board, false);
        }

        public static long ComputeMirror(Board board)
        {
            return Key(board, true);
        }

        static long Key(Board board, bool mirror)
        {
            long key = board.SideToMove == ChessManSideType.Black ? Table[Table.Length - 1] : 0;
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    BoardPiece piece = board.Grid[x, y];
                    if (piece != null && piece.Side != ChessManSideType.Null)
                    {
                        int kind = ((int)piece.Side - 1) * 14 + (int)piece.Piece * 2 + (piece.IsRear ? 1 : 0);
                        key ^= Table[kind * 90 + (mirror ? 8 - x : x) * 10 + y];
                    }
                }
            }
            return key;
        }
    }

    /// <summary>
    /// The name BookInserter uses for ZobristKey.
    /// </summary>
    static class PositionHasher
    {
        public static long ComputeKey(Board board)
        {
            return ZobristKey.Compute(board);
        }

        public static long ComputeMirroredKey(Board board)
        {
            return ZobristKey.ComputeMirror(board);
        }
    }
}
