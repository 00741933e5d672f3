using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using App.Controls;

namespace App.Flyouts
{
    /// <summary>
    /// A Xiangqi position. Grid is 9 by 10, [x, y]: x 0..8 are the files a..i from Red's left, y
    /// 0..9 the ranks from Red's back rank. Pool counts the hidden pieces, [(int)side, (int)kind].
    /// Moves are ICCS coordinates such as "h2e2"; tree texts may also be the ak()/aL() pool
    /// commands and the cT() put command.
    /// </summary>
    class Board
    {
        public const string StartingFen = "rnbakabnr/9/1c5c1/p1p1p1p1p/9/9/P1P1P1P1P/1C5C1/9/RNBAKABNR w - - 0 1";

        // FEN letters by (int)ChessManType, and the letters ChessPiece.FromChar reads as hidden
        // pieces of the same kinds.
        const string Letters = "kabnrcp";
        const string RearLetters = "hgfedij";

        public BoardPiece[,] Grid { get; private set; }

        public ChessManSideType SideToMove { get; private set; }

        public int[,] Pool { get; private set; }

        /// <summary>
        /// Copies grid and pool (which may be null), so moves played here leave the caller's arrays
        /// alone.
        /// </summary>
        public Board(BoardPiece[,] grid, int[,] pool, ChessManSideType side)
        {
            Grid = (BoardPiece[,])grid.Clone();
            Pool = pool != null ? (int[,])pool.Clone() : new int[3, 7];
            SideToMove = side;
        }

        /// <summary>
        /// A FEN alone or followed by cz() and moves. The moves are replayed; with validate set the
        /// replay stops before the first move that is not legal.
        /// </summary>
        public Board(string fenWithMoves, bool validate)
        {
            FenInfo fen = ParseFen(fenWithMoves);
            Grid = new BoardPiece[9, 10];
            Pool = new int[3, 7];
            string[] ranks = fen.Placement.Split('/');
            for (int r = 0; r < ranks.Length && r < 10; r++)
            {
                int x = 0;
                foreach (char c in ranks[r])
                {
                    if (char.IsDigit(c))
                    {
                        x += c - '0';
                    }
                    else if (x < 9)
                    {
                        Grid[x++, 9 - r] = ChessPiece.FromChar(c);
                    }
                }
            }
            foreach (char c in fen.Pool ?? string.Empty)
            {
                if (c != '-')
                {
                    ChessPiece piece = ChessPiece.FromChar(c);
                    Pool[(int)piece.Side, (int)piece.Piece]++;
                }
            }
            SideToMove = ParseSide(fen.SideToMove, null);
            foreach (string move in SplitMoves(fen.Moves))
            {
                if (validate && IsMoveCommand(move) && !MoveValidator.IsLegalMove(Grid, SideToMove, move, true))
                {
                    break;
                }
                ApplyMove(move);
            }
        }

        public static Board FromFen(string fen)
        {
            return new Board(fen, false);
        }

        public Board Clone()
        {
            return new Board(Grid, Pool, SideToMove);
        }

        /// <summary>
        /// Splits at the first cz(). Missing fields default to w, "- -", 0 and 1; a field after the
        /// move number is the pool that BuildFenText writes.
        /// </summary>
        public static FenInfo ParseFen(string text)
        {
            string separator = BindingNames.ResourceKeys.cz();
            int movesAt = text.IndexOf(separator, StringComparison.Ordinal);
            string[] fields = (movesAt < 0 ? text : text.Substring(0, movesAt)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            FenInfo info = new FenInfo { Placement = fields.Length > 0 ? fields[0] : string.Empty, SideToMove = fields.Length > 1 ? fields[1] : "w", FullMoveNumber = 1 };
            int i = 2;
            List<string> flags = new List<string>();
            while (i < fields.Length && flags.Count < 2 && !int.TryParse(fields[i], out _))
            {
                flags.Add(fields[i++]);
            }
            info.Castling = flags.Count > 0 ? string.Join(" ", flags) : "- -";
            if (i < fields.Length && int.TryParse(fields[i], out int half))
            {
                info.HalfMoveClock = half;
                i++;
            }
            if (i < fields.Length && int.TryParse(fields[i], out int full))
            {
                info.FullMoveNumber = full;
                i++;
            }
            info.Pool = i < fields.Length ? fields[i] : null;
            info.Moves = movesAt < 0 ? string.Empty : string.Join(" ", SplitMoves(text.Substring(movesAt + separator.Length)));
            return info;
        }

        public static string BuildFen(string placement, string side, string castling, int halfMove, int fullMove)
        {
            return placement + " " + side + " " + castling + " " + halfMove + " " + fullMove;
        }

        /// <summary>
        /// The side to move after the moves (pool and put commands do not count); Null stays Null.
        /// </summary>
        public static ChessManSideType ParseSide(string side, string moves)
        {
            string s = (side ?? string.Empty).ToLowerInvariant();
            ChessManSideType result = s == "b" ? ChessManSideType.Black : s == "w" || s == "r" ? ChessManSideType.Red : ChessManSideType.Null;
            foreach (string move in SplitMoves(moves))
            {
                if (result != ChessManSideType.Null && IsMoveCommand(move))
                {
                    result = ChessPiece.Opposite(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Placement, side (w, b, or - for Null), "- -", the two counters, and the pool when it
        /// holds any piece.
        /// </summary>
        public string ToFen(int halfMove, int fullMove)
        {
            StringBuilder sb = new StringBuilder();
            for (int y = 9; y >= 0; y--)
            {
                int empty = 0;
                for (int x = 0; x < 9; x++)
                {
                    if (Grid[x, y] == null)
                    {
                        empty++;
                        continue;
                    }
                    if (empty > 0)
                    {
                        sb.Append(empty);
                        empty = 0;
                    }
                    sb.Append(PieceChar(Grid[x, y]));
                }
                if (empty > 0)
                {
                    sb.Append(empty);
                }
                if (y > 0)
                {
                    sb.Append('/');
                }
            }
            string side = SideToMove == ChessManSideType.Red ? "w" : SideToMove == ChessManSideType.Black ? "b" : "-";
            StringBuilder pool = new StringBuilder();
            for (int s = 1; s < 3; s++)
            {
                for (int kind = 0; kind < 7; kind++)
                {
                    pool.Append(s == 1 ? char.ToUpperInvariant(Letters[kind]) : Letters[kind], Math.Max(0, Pool[s, kind]));
                }
            }
            string fen = BuildFen(sb.ToString(), side, "- -", halfMove, fullMove);
            return pool.Length > 0 ? fen + " " + pool : fen;
        }

        public static string BuildFenText(BoardPiece[,] grid, int[,] pool, ChessManSideType side, int halfMove, int fullMove)
        {
            return new Board(grid, pool, side).ToFen(halfMove, fullMove);
        }

        /// <summary>
        /// Plays one tree text: a move (a piece name after it, as GameSession writes for a human
        /// move, puts that piece on the target) flips the side; ak()/aL() add or take one piece of
        /// the pool, cT() puts a piece on a square. Legality is not checked.
        /// </summary>
        public void ApplyMove(string move)
        {
            string add = BindingNames.ResourceKeys.ak(), take = BindingNames.ResourceKeys.aL(), put = BindingNames.ResourceKeys.cT();
            if (move.StartsWith(add, StringComparison.Ordinal) || move.StartsWith(take, StringComparison.Ordinal))
            {
                bool adding = move.StartsWith(add, StringComparison.Ordinal);
                ChessPiece piece = PieceFromName(move.Substring((adding ? add : take).Length));
                Pool[(int)piece.Side, (int)piece.Piece] += adding ? 1 : -1;
            }
            else if (move.StartsWith(put, StringComparison.Ordinal))
            {
                string rest = move.Substring(put.Length);
                Grid[rest[0] - 'a', rest[1] - '0'] = PieceFromName(rest.Substring(2));
            }
            else
            {
                BoardPiece piece = IsMoveCommand(move) ? Grid[move[0] - 'a', move[1] - '0'] : null;
                if (piece == null)
                {
                    throw new ArgumentException(move);
                }
                Grid[move[2] - 'a', move[3] - '0'] = move.Length > 4 ? PieceFromName(move.Substring(4)) : piece;
                Grid[move[0] - 'a', move[1] - '0'] = null;
                SideToMove = ChessPiece.Opposite(piece.Side);
            }
        }

        /// <summary>
        /// The leading run of legal moves, as written (the moves may be upper-case ICCS).
        /// </summary>
        public IEnumerable<string> ValidateMoveText(string moves)
        {
            Board board = Clone();
            List<string> result = new List<string>();
            foreach (string move in SplitMoves(moves))
            {
                string m = move.ToLowerInvariant();
                if (!MoveValidator.IsLegalMove(board.Grid, board.SideToMove, m, true))
                {
                    break;
                }
                board.ApplyMove(m);
                result.Add(move);
            }
            return result;
        }

        /// <summary>
        /// Equal pieces on every square (ChessPiece.AreEqual); with withSide also the same side to
        /// move.
        /// </summary>
        public static bool SameBoard(Board left, Board right, bool withSide)
        {
            if (left == null || right == null)
            {
                return left == right;
            }
            if (withSide && left.SideToMove != right.SideToMove)
            {
                return false;
            }
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    if (!ChessPiece.AreEqual(left.Grid[x, y], right.Grid[x, y]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The one move that turns before into after (exactly two squares differ: the piece left
        /// its square and stands on the other), else null. Legality is left to the caller.
        /// </summary>
        public static string DescribeChange(BoardPiece[,] after, BoardPiece[,] before)
        {
            List<Point> changed = new List<Point>();
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    if (!ChessPiece.AreEqual(after[x, y], before[x, y]))
                    {
                        changed.Add(new Point(x, y));
                    }
                }
            }
            for (int i = 0; changed.Count == 2 && i < 2; i++)
            {
                Point from = changed[i], to = changed[1 - i];
                if (before[from.X, from.Y] != null && after[from.X, from.Y] == null && ChessPiece.AreEqual(after[to.X, to.Y], before[from.X, from.Y]))
                {
                    return EncodeMove(from.X, from.Y, to.X, to.Y);
                }
            }
            return null;
        }

        /// <summary>
        /// Pieces that can cross the river (车 马 炮 卒 of both sides); none left means no side can
        /// mate.
        /// </summary>
        public static int CountGenerals(BoardPiece[,] grid)
        {
            int count = 0;
            foreach (BoardPiece piece in grid)
            {
                if (piece != null && ChessPiece.CanCrossRiver(piece))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Both generals are on the grid.
        /// </summary>
        public static bool HasBothSides(BoardPiece[,] grid)
        {
            bool red = false, black = false;
            foreach (BoardPiece piece in grid)
            {
                if (piece != null && piece.Piece == ChessManType.King)
                {
                    red |= piece.Side == ChessManSideType.Red;
                    black |= piece.Side == ChessManSideType.Black;
                }
            }
            return red && black;
        }

        /// <summary>
        /// Text diagram for logs, seen from side (Black turns it round): rank digit, one letter per
        /// file ('.' empty), and the file letters below.
        /// </summary>
        public static string RenderBoard(Board board, ChessManSideType side)
        {
            bool turn = side == ChessManSideType.Black;
            StringBuilder sb = new StringBuilder();
            for (int r = 9; r >= 0; r--)
            {
                int y = turn ? 9 - r : r;
                sb.Append(RankChar(y)).Append(' ');
                for (int c = 0; c < 9; c++)
                {
                    sb.Append(PieceChar(board.Grid[turn ? 8 - c : c, y]));
                }
                sb.AppendLine();
            }
            sb.Append("  ");
            for (int c = 0; c < 9; c++)
            {
                sb.Append(FileChar(turn ? 8 - c : c));
            }
            return sb.AppendLine().ToString();
        }

        public static char FileChar(int x)
        {
            return (char)('a' + x);
        }

        public static char RankChar(int y)
        {
            return (char)('0' + y);
        }

        public static string EncodeMove(int fromX, int fromY, int toX, int toY)
        {
            return new string(new[] { FileChar(fromX), RankChar(fromY), FileChar(toX), RankChar(toY) });
        }

        public static SearchContext DecodeMove(string move)
        {
            string m = move.ToLowerInvariant();
            return new SearchContext { From = new Point(m[0] - 'a', m[1] - '0'), To = new Point(m[2] - 'a', m[3] - '0') };
        }

        /// <summary>
        /// True for a move ("h2e2", optionally with a piece name after it); false for the ak(),
        /// aL() and cT() commands and anything else.
        /// </summary>
        public static bool IsMoveCommand(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length < 4 ||
                text.StartsWith(BindingNames.ResourceKeys.ak(), StringComparison.Ordinal) ||
                text.StartsWith(BindingNames.ResourceKeys.aL(), StringComparison.Ordinal) ||
                text.StartsWith(BindingNames.ResourceKeys.cT(), StringComparison.Ordinal))
            {
                return false;
            }
            return text[0] >= 'a' && text[0] <= 'i' && char.IsDigit(text[1]) && text[2] >= 'a' && text[2] <= 'i' && char.IsDigit(text[3]);
        }

        /// <summary>
        /// FEN letter of a piece (hidden pieces by FromChar's d..j), '.' for an empty square.
        /// </summary>
        internal static char PieceChar(BoardPiece piece)
        {
            if (piece == null)
            {
                return '.';
            }
            char c = (piece.IsRear ? RearLetters : Letters)[(int)piece.Piece];
            return piece.Side == ChessManSideType.Red ? char.ToUpperInvariant(c) : c;
        }

        /// <summary>
        /// The piece whose GetNotationName is name (the name GameSession writes into tree texts),
        /// else the piece of name's first letter.
        /// </summary>
        static ChessPiece PieceFromName(string name)
        {
            foreach (ChessManSideType side in new[] { ChessManSideType.Red, ChessManSideType.Black })
            {
                for (ChessManType kind = ChessManType.将; kind <= ChessManType.卒; kind++)
                {
                    foreach (bool rear in new[] { false, true })
                    {
                        ChessPiece piece = new ChessPiece(side, kind, rear);
                        if (piece.GetNotationName() == name)
                        {
                            return piece;
                        }
                    }
                }
            }
            return ChessPiece.Parse(name);
        }

        /// <summary>
        /// Moves split at cv() and at white space.
        /// </summary>
        static string[] SplitMoves(string moves)
        {
            return (moves ?? string.Empty).Split(new[] { BindingNames.ResourceKeys.cv(), " ", "\t", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
