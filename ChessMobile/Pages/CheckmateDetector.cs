/*
 * Compares a given grid with the standard starting position by running the move-notation diff with
 * Red as the checked side and logging off. A positive answer needs the diff's flag set and exactly
 * one space-separated token without a given resource prefix.
 */
using System;
using System.Linq;
using IxreVik.Game.Chess;
using App.Flyouts;
using log4net;

namespace Pages
{
    internal static class CheckmateDetector
    {
        public static bool IsCheckmate(BoardPiece[,] 局面)
        {
            log.Info(BindingNames.ResourceKeys.前置检查棋盘正确性());
            var board = startBoard.Clone();
            bool conditionMet = false;
            string notation = MoveNotationBuilder.GetMoveNotation(
                board.Grid, 局面, board.SideToMove, ChessManSideType.Red, null, null, DateTime.MinValue, DateTime.MinValue,
                ref conditionMet, true, false, false
            );
            var tokens = notation.Split(' ');
            // conditionMet is only set together with a move result, so the flag rules out message
            // results that might also split into one token.
            var 当方吃走数 = tokens.Where(g => !g.StartsWith(BindingNames.ResourceKeys.不满足胜负条件())).Count();
            if (conditionMet && 当方吃走数 == 1)
            {
                return true;
            }
            return false;
        }
        private static ILog log = MyLogManager.GetLogger(BindingNames.ResourceKeys.检查日志名());

        private static Board startBoard = new Board(Board.StartingFen, false);
    }
}
