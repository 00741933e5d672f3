using System.Drawing;

namespace App.Flyouts
{
    /// <summary>
    /// A move as two squares, X the file 0..8 and Y the rank 0..9. Fields, so a caller can change
    /// From.X in place.
    /// </summary>
    class SearchContext
    {
        public Point From;
        public Point To;

        public override string ToString()
        {
            return Board.EncodeMove(From.X, From.Y, To.X, To.Y);
        }
    }

    /// <summary>
    /// One square where two grids differ: the piece before (老棋子) and after (新棋子), null for
    /// empty.
    /// </summary>
    class MyCheckManDiffInfo
    {
        public Point Pos;
        public BoardPiece 老棋子;
        public BoardPiece 新棋子;

        /// <summary>
        /// Square, then the two FEN letters ('.' empty), then a space, e.g. "e0K. ".
        /// </summary>
        public override string ToString()
        {
            return new string(new[] { Board.FileChar(Pos.X), Board.RankChar(Pos.Y), Board.PieceChar(老棋子), Board.PieceChar(新棋子), ' ' });
        }
    }

    /// <summary>
    /// A square: X the file 0..8, Y the rank 0..9.
    /// </summary>
    class Position
    {
        public int X;
        public int Y;
    }
}
