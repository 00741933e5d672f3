using System;
using System.Collections.Generic;
using System.Linq;
using App.Flyouts;

namespace Pages
{
    static class MoveTextHelper
    {
        // Piece names by (int)ChessManType, and the numbers each side writes.
        const string RedNames = "帅仕相马车炮兵";
        const string BlackNames = "将士象马车炮卒";
        const string RedNumbers = "一二三四五六七八九";
        const string BlackNumbers = "１２３４５６７８９";

        /// <summary>
        /// The Chinese notation of an ICCS move on grid (the position before it): piece and file,
        /// 进 (forward), 退 (back) or 平 (across), then the target. Red numbers the files 一…九 from
        /// its right (file i), Black １…９ from its right (file a). The target is the file reached
        /// for 平 and for 马, 相/象 and 仕/士, else the number of ranks moved. Pieces of one kind
        /// sharing the file are told apart by 前/后, 前/中/后, or 一…五 from the front, in place
        /// of the file. Example: h2e2 from the start is 炮二平五, b9c7 is 马２进３.
        /// </summary>
        public static string ToChineseMove(BoardPiece[,] grid, string move)
        {
            SearchContext m = Board.DecodeMove(move);
            BoardPiece piece = grid[m.From.X, m.From.Y] ?? throw new ArgumentException(move);
            bool red = piece.Side == ChessManSideType.Red;
            string numbers = red ? RedNumbers : BlackNumbers;
            Func<int, char> file = x => numbers[red ? 8 - x : x];
            char name = (red ? RedNames : BlackNames)[(int)piece.Piece];
            List<int> same = Enumerable.Range(0, 10)
                .Where(y => grid[m.From.X, y] != null && grid[m.From.X, y].Side == piece.Side && grid[m.From.X, y].Piece == piece.Piece)
                .OrderBy(y => red ? -y : y).ToList();
            string order = same.Count == 2 ? "前后" : same.Count == 3 ? "前中后" : "一二三四五";
            string text = same.Count == 1 ? name.ToString() + file(m.From.X) : order[same.IndexOf(m.From.Y)].ToString() + name;
            int forward = red ? m.To.Y - m.From.Y : m.From.Y - m.To.Y;
            if (forward == 0)
            {
                return text + "平" + file(m.To.X);
            }
            bool diagonal = piece.Piece == ChessManType.马 || piece.Piece == ChessManType.象 || piece.Piece == ChessManType.士;
            return text + (forward > 0 ? "进" : "退") + (diagonal ? file(m.To.X) : numbers[Math.Abs(forward) - 1]);
        }
    }
}
