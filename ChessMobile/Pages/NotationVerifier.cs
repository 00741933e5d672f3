/*
 * Checks one known case of the move-notation diff. Both positions are built from strings, the side
 * to move of the first is used, and the case passes only when the returned string and the ref flag
 * both equal their expected values. Failures are logged as errors with both boards rendered, and
 * passes are logged as warnings.
 */
using System;
using System.Text;
using IxreVik.Game.Chess;
using App.Flyouts;
using log4net;

namespace Pages
{
    internal static class NotationVerifier
    {
        public static bool VerifyNotation(string 名称,
            string 驳回前, string 当前局面,
            ChessManSideType 被将军的颜色, SearchContext 最近一步信息, BoardPiece 走的棋子,
            string 正确的悔棋内容, bool 期待结果, bool 一步重复 = true, bool 作弊模式 = false
        )
        {
            bool 情况满足 = false;
            Board 驳回前局面 = new Board(驳回前, false);
            Board 驳回后局面 = new Board(当前局面, false);
            // Both times are DateTime.MinValue, so the time-based message in GetMoveNotation never
            // applies here, and diff logging is on.
            var generateResult = MoveNotationBuilder.GetMoveNotation(驳回前局面.Grid, 驳回后局面.Grid, 驳回前局面.SideToMove, 被将军的颜色,
                最近一步信息, 走的棋子, DateTime.MinValue, DateTime.MinValue, ref 情况满足, 一步重复, 作弊模式, true);
            // The string comparison is exact, so a different move order or separator fails the
            // case even when the flag matches.
            bool isTrue = generateResult == 正确的悔棋内容 && 情况满足 == 期待结果;

            if (!isTrue)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(BindingNames.ResourceKeys.名称前缀() + 名称 + BindingNames.ResourceKeys.名称后缀());
                sb.AppendLine(BindingNames.ResourceKeys.计算的悔棋内容() + generateResult);
                sb.AppendLine(BindingNames.ResourceKeys.正确的悔棋内容() + 正确的悔棋内容);
                sb.AppendLine(string.Format(BindingNames.ResourceKeys.计算的情况格式(), 情况满足));
                sb.AppendLine(string.Format(BindingNames.ResourceKeys.期待的情况格式(), 期待结果));
                sb.AppendLine(BindingNames.ResourceKeys.悔棋前棋盘() + Board.RenderBoard(驳回前局面, 被将军的颜色));
                sb.AppendLine(BindingNames.ResourceKeys.悔棋后棋盘() + Board.RenderBoard(驳回后局面, 被将军的颜色));
                log.Error(sb.ToString());
            }
            else
            {
                log.Warn(BindingNames.ResourceKeys.通过前缀() + 名称 + BindingNames.ResourceKeys.通过后缀());
            }
            return isTrue;
        }

        private static ILog log = MyLogManager.GetLogger(BindingNames.ResourceKeys.验证日志名());
    }
}
