using System;
using System.Collections.Generic;

namespace App.Flyouts
{
    /// <summary>
    /// Xiangqi piece rules on a 9 by 10 grid [x, y], y 0 = Red's back rank, the river between y 4
    /// and 5, the palaces x 3..5 by y 0..2 (Red) and 7..9 (Black). A hidden piece moves as the kind
    /// it stands for.
    /// </summary>
    static class MoveRules
    {
        /// <summary>
        /// The piece of side on (fx, fy) may go to (tx, ty) by its kind's rules. With checkGeneral
        /// set, the move must also not leave its own general attacked or facing the other one.
        /// </summary>
        public static bool CanMove(BoardPiece[,] grid, ChessManSideType side, int fx, int fy, int tx, int ty, bool checkGeneral)
        {
            if (!OnBoard(fx, fy) || !OnBoard(tx, ty))
            {
                return false;
            }
            BoardPiece piece = grid[fx, fy];
            BoardPiece target = grid[tx, ty];
            if (piece == null || piece.Side != side || (target != null && target.Side == side) || !Reaches(grid, fx, fy, tx, ty))
            {
                return false;
            }
            if (!checkGeneral)
            {
                return true;
            }
            // Tried on a copy: the grid may be the one the board control shows.
            BoardPiece[,] after = (BoardPiece[,])grid.Clone();
            after[tx, ty] = piece;
            after[fx, fy] = null;
            return !InCheck(after, side);
        }

        /// <summary>
        /// The general of side is attacked, or faces the other general on an open file. A side
        /// without a general is never in check.
        /// </summary>
        public static bool InCheck(BoardPiece[,] grid, ChessManSideType side)
        {
            int kx = -1, ky = -1, ox = -1, oy = -1;
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    BoardPiece piece = grid[x, y];
                    if (piece != null && piece.Piece == ChessManType.King)
                    {
                        if (piece.Side == side)
                        {
                            kx = x;
                            ky = y;
                        }
                        else
                        {
                            ox = x;
                            oy = y;
                        }
                    }
                }
            }
            if (kx < 0)
            {
                return false;
            }
            if (ox == kx && Between(grid, kx, ky, ox, oy) == 0)
            {
                return true;
            }
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    BoardPiece piece = grid[x, y];
                    if (piece != null && piece.Side != side && Reaches(grid, x, y, kx, ky))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        static bool OnBoard(int x, int y)
        {
            return x >= 0 && x < 9 && y >= 0 && y < 10;
        }

        static bool InPalace(int x, int y, bool red)
        {
            return x >= 3 && x <= 5 && (red ? y <= 2 : y >= 7);
        }

        /// <summary>
        /// The pieces strictly between two squares of one file or rank.
        /// </summary>
        static int Between(BoardPiece[,] grid, int fx, int fy, int tx, int ty)
        {
            int dx = Math.Sign(tx - fx), dy = Math.Sign(ty - fy), count = 0;
            for (int x = fx + dx, y = fy + dy; x != tx || y != ty; x += dx, y += dy)
            {
                if (grid[x, y] != null)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The piece on (fx, fy) reaches (tx, ty) by its kind's geometry and blocks; whose piece
        /// stands on the target is not looked at, except that a cannon needs a screen to take.
        /// </summary>
        static bool Reaches(BoardPiece[,] grid, int fx, int fy, int tx, int ty)
        {
            BoardPiece piece = grid[fx, fy];
            bool red = piece.Side == ChessManSideType.Red;
            int dx = tx - fx, dy = ty - fy, ax = Math.Abs(dx), ay = Math.Abs(dy);
            switch (piece.Piece)
            {
                case ChessManType.将:
                    return ax + ay == 1 && InPalace(tx, ty, red);
                case ChessManType.士:
                    return ax == 1 && ay == 1 && InPalace(tx, ty, red);
                case ChessManType.象:
                    // Two points diagonally, not across the river, the elephant eye empty.
                    return ax == 2 && ay == 2 && (red ? ty <= 4 : ty >= 5) && grid[fx + dx / 2, fy + dy / 2] == null;
                case ChessManType.马:
                    // The leg is the point next to the horse in the long direction.
                    return (ax == 1 && ay == 2 && grid[fx, fy + dy / 2] == null) || (ax == 2 && ay == 1 && grid[fx + dx / 2, fy] == null);
                case ChessManType.车:
                    return (dx == 0) != (dy == 0) && Between(grid, fx, fy, tx, ty) == 0;
                case ChessManType.炮:
                    return (dx == 0) != (dy == 0) && Between(grid, fx, fy, tx, ty) == (grid[tx, ty] == null ? 0 : 1);
                case ChessManType.卒:
                    // Forward one point; sideways one point as well once across the river.
                    return (dx == 0 && dy == (red ? 1 : -1)) || (ay == 0 && ax == 1 && (red ? fy >= 5 : fy <= 4));
            }
            return false;
        }
    }

    static class MoveGenerator
    {
        /// <summary>
        /// Every legal move of side, as ICCS text.
        /// </summary>
        public static List<string> GenerateMoves(BoardPiece[,] grid, ChessManSideType side)
        {
            List<string> moves = new List<string>();
            for (int fx = 0; fx < 9; fx++)
            {
                for (int fy = 0; fy < 10; fy++)
                {
                    if (grid[fx, fy] == null || grid[fx, fy].Side != side)
                    {
                        continue;
                    }
                    for (int tx = 0; tx < 9; tx++)
                    {
                        for (int ty = 0; ty < 10; ty++)
                        {
                            if (MoveRules.CanMove(grid, side, fx, fy, tx, ty, true))
                            {
                                moves.Add(Board.EncodeMove(fx, fy, tx, ty));
                            }
                        }
                    }
                }
            }
            return moves;
        }
    }

    static class MoveValidator
    {
        /// <summary>
        /// The ICCS move is one side may play on grid; with checkGeneral set (both callers) its
        /// general must not be left attacked.
        /// </summary>
        public static bool IsLegalMove(BoardPiece[,] grid, ChessManSideType side, string move, bool checkGeneral)
        {
            if (!Board.IsMoveCommand(move))
            {
                return false;
            }
            SearchContext m = Board.DecodeMove(move);
            return MoveRules.CanMove(grid, side, m.From.X, m.From.Y, m.To.X, m.To.Y, checkGeneral);
        }

        /// <summary>
        /// side has no legal move: mated or stalemated, a loss either way.
        /// </summary>
        public static bool HasNoLegalMove(ChessManSideType side, BoardPiece[,] grid)
        {
            return MoveGenerator.GenerateMoves(grid, side).Count == 0;
        }
    }
}
