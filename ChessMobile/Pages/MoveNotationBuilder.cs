/*
 * Compares two 9 by 10 grids with Red and Black sides: the position before a take-back and the one
 * after it. It tries to express their difference as one or two encoded moves. GetMoveNotation
 * sorts each differing square into lists and rejects shapes it cannot explain. It then asks the
 * two private move-check helpers, or MoveRules.CanMove, whether a vanished piece could legally
 * reach the square where a matching piece appeared, replaying the first move on a fresh Board
 * before testing the other side's follow-up. It returns those moves joined by a separator or a
 * resource message, and the ref flag reports whether the diff matched one of the exact count
 * patterns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using IxreVik.Game.Chess;
using App.Controls;
using App.Flyouts;
using log4net;

namespace Pages
{
    internal class MoveNotationBuilder
    {
        /// <summary>
        /// 现局面 is the position before and 驳回后局面 the one after. 情况满足 is only ever set to true here,
        /// never cleared, so on return it keeps the caller's value unless a pattern matches. 一步重复
        /// turns off the ambiguity scan in the helpers and enables the capture-and-recapture
        /// search, which 作弊模式 disables. 输出日志 only gates logging.
        /// </summary>
        public static string GetMoveNotation(
            BoardPiece[,] 现局面,
            BoardPiece[,] 驳回后局面,
            ChessManSideType 回合颜色,
            ChessManSideType 被将军的颜色,
            SearchContext 最近一步信息, BoardPiece 走的棋子,
            DateTime 招法时间, DateTime 上步走棋时间,
            ref bool 情况满足, bool 一步重复, bool 作弊模式, bool 输出日志 = true
        )
        {
            var 当前边 = 回合颜色;
            string error = null;

            // Despite the names, 减少 holds squares empty in 现局面 but filled in 驳回后局面, with only 新棋子
            // set. 增加 holds the reverse, with only 老棋子 set. So 增加 is where a piece vanished and 减少
            // is where one appeared.
            List<MyCheckManDiffInfo> 减少 = new List<MyCheckManDiffInfo>();
            List<MyCheckManDiffInfo> 增加 = new List<MyCheckManDiffInfo>();
            // 变化 holds squares filled in both grids by pieces that ChessPiece.AreEqual judges
            // different, with both pieces set.
            List<MyCheckManDiffInfo> 变化 = new List<MyCheckManDiffInfo>();
            // 置换 marks same-side squares whose piece goes from IsRear to not IsRear. It is filled
            // independently of the other three lists, so an entry can also be in 变化, and it only
            // feeds the logged count.
            List<MyCheckManDiffInfo> 置换 = new List<MyCheckManDiffInfo>();

            // Only 驳回后局面 is tested for emptiness; the first piece found clears 空棋盘. An all-empty
            // grid returns the 棋盘为空提示 message before any diffing.
            bool 空棋盘 = true;
            int lastX = 驳回后局面.GetUpperBound(0);
            int lastY = 驳回后局面.GetUpperBound(1);
            for (int i = 驳回后局面.GetLowerBound(0); i <= lastX; i++)
            {
                for (int j = 驳回后局面.GetLowerBound(1); j <= lastY; j++)
                {
                    if (驳回后局面[i, j] != null)
                    {
                        空棋盘 = false;
                        break;
                    }
                }
            }
            if (空棋盘)
            {
                error = BindingNames.ResourceKeys.棋盘为空提示();
                return error;
            }


            // The diff walks a fixed range, first index 0 to 8 and second 0 to 9, so both grids
            // must be at least that size even though the emptiness scan used the array bounds.
            // Example: a piece at [4,0] before and nothing there after gives one 增加 entry with Pos
            // (4,0).
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // The else-if chain puts each square in at most one of 减少, 增加 and 变化.
                    if (
                        现局面[i, j] == null &&
                        驳回后局面[i, j] != null
                    )
                    {
                        减少.Add(new MyCheckManDiffInfo()
                        {
                            Pos = new Point(i, j),
                            新棋子 = 驳回后局面[i, j],
                        });
                    }
                    else if (
                        现局面[i, j] != null &&
                        驳回后局面[i, j] == null
                    )
                    {
                        增加.Add(new MyCheckManDiffInfo()
                        {
                            Pos = new Point(i, j),
                            老棋子 = 现局面[i, j],
                        });
                    }
                    else if (
                        现局面[i, j] != null &&
                        驳回后局面[i, j] != null &&
                        !ChessPiece.AreEqual(现局面[i, j], 驳回后局面[i, j])
                    )
                    {
                        变化.Add(new MyCheckManDiffInfo()
                        {
                            Pos = new Point(i, j),
                            老棋子 = 现局面[i, j],
                            新棋子 = 驳回后局面[i, j]
                        });
                    }
                    if (
                        现局面[i, j] != null &&
                        驳回后局面[i, j] != null &&
                        现局面[i, j].Side() == 驳回后局面[i, j].Side() &&
                        现局面[i, j].IsRear() &&
                        !驳回后局面[i, j].IsRear()
                    )
                    {
                        置换.Add(new MyCheckManDiffInfo()
                        {
                            Pos = new Point(i, j),
                            老棋子 = 现局面[i, j],
                            新棋子 = 驳回后局面[i, j],
                        });
                    }
                }
            }

            // Logging never changes the result. The 置换 entries are only counted here, not listed.
            if (log.IsInfoEnabled && 输出日志)
            {
                log.Info(BindingNames.ResourceKeys.悔棋前局面() + new Board(现局面, null, 当前边).ToFen(0, 0));
                log.Info(BindingNames.ResourceKeys.尝试悔棋后局面() + new Board(驳回后局面, null, ChessManSideType.Null).ToFen(0, 0));
                log.Info(BindingNames.ResourceKeys.增加子数() + 增加.Count +
                    BindingNames.ResourceKeys.减少子数() + 减少.Count +
                    BindingNames.ResourceKeys.变化子数() + 变化.Count +
                    BindingNames.ResourceKeys.置换子数() + 置换.Count);

                StringBuilder sb = new StringBuilder();
                sb.Append(BindingNames.ResourceKeys.换行分隔());
                if (增加.Count > 0)
                {
                    sb.Append(BindingNames.ResourceKeys.增加子如下());
                    foreach (MyCheckManDiffInfo info in 增加)
                    {
                        sb.Append(info);
                    }
                    sb.Append(BindingNames.ResourceKeys.换行分隔());
                }
                if (减少.Count > 0)
                {
                    sb.Append(BindingNames.ResourceKeys.减少子如下());
                    foreach (MyCheckManDiffInfo info in 减少)
                    {
                        sb.Append(info);
                    }
                    sb.Append(BindingNames.ResourceKeys.换行分隔());
                }
                if (变化.Count > 0)
                {
                    sb.Append(BindingNames.ResourceKeys.变化子如下());
                    foreach (MyCheckManDiffInfo info in 变化)
                    {
                        sb.Append(info);
                    }
                    sb.Append(BindingNames.ResourceKeys.换行分隔());
                }

                // Each entry is appended through its own string conversion, followed by the
                // last-step record, the moved piece's label, the move time and both mode switches.
                log.Info(
                    sb +
                    string.Format(BindingNames.ResourceKeys.已检查某步材料(), 最近一步信息, 走的棋子?.Label(), 招法时间, 一步重复, 作弊模式)
                );
            }

            // error can only be null at this point, because the one place above that sets it also
            // returns, so this block always runs.
            if (string.IsNullOrEmpty(error))
            {
                // Vanished pieces are split by side: 当前边增加 for the side to move, 对方边增加 for
                // ChessPiece.Opposite of it.
                var 当前边增加 = 增加.Where(diff => diff.老棋子.Side() == 当前边).ToList();
                var 对方边增加 = 增加.Where(diff => diff.老棋子.Side() == ChessPiece.Opposite(当前边)).ToList();
                // 对方颜色 comes from 被将军的颜色, not from 当前边. Both branches below use it as the side
                // whose move is tested.
                var 对方颜色 = ChessPiece.Opposite(被将军的颜色);
                try
                {
                    // More than two arrivals and replacements in total ends the analysis early.
                    // For example, two 减少 plus one 变化 gives 3 and returns 驳回后不匹配子力数量.
                    if (
                        减少.Count + 变化.Count >= 3
                    )
                    {
                        return BindingNames.ResourceKeys.驳回后不匹配子力数量();
                    }
                    // Counts the arriving pieces per side. Together with the check above, this
                    // allows at most one red and one black arrival, so one red in 减少 plus one red
                    // in 变化 (2) returns 超出单边子力总数.
                    int 红边棋子总数 = CalcTotalChessCount(减少, 变化, ChessManSideType.Red);
                    int 黑边棋子总数 = CalcTotalChessCount(减少, 变化, ChessManSideType.Black);
                    if (红边棋子总数 >= 2 || 黑边棋子总数 >= 2)
                    {
                        return BindingNames.ResourceKeys.超出单边子力总数();
                    }
                    // When the side to move is the checked side, the only pattern accepted here is
                    // one vanished opposing piece and one arrival elsewhere, both of 对方颜色. It is
                    // tested as a single move of 对方颜色 on 现局面.
                    if (当前边 == 被将军的颜色)
                    {
                        var 当前边变化 = 当前边增加;
                        var 对方边变化 = 对方边增加;
                        if (
                            对方边变化.Count == 1 && 当前边变化.Count == 0 &&
                            减少.Count + 变化.Count == 1
                        )
                        {
                            var 对方边棋子变化信息 = 对方边变化[0];
                            // 减少 and 变化 together hold exactly one entry here, so this picks that
                            // arrival from whichever list holds it.
                            var 当前边棋子变化信息 = 减少.FirstOrDefault() ?? 变化.FirstOrDefault();
                            if (
                                对方边棋子变化信息.老棋子.Side() == 对方颜色 &&
                                当前边棋子变化信息.新棋子.Side() == 对方颜色
                            )
                            {
                                int 对方边棋子变化原始X = 对方边棋子变化信息.Pos.X;
                                int 对方边棋子变化原始Y = 对方边棋子变化信息.Pos.Y;

                                int 当前边棋子变化原始X = 当前边棋子变化信息.Pos.X;
                                int 当前边棋子变化原始Y = 当前边棋子变化信息.Pos.Y;
                                // A legal move returns the 符合对方移动 message at once, skipping every
                                // later check. Otherwise control falls through to the general
                                // search below.
                                if (MoveRules.CanMove(现局面, 对方颜色, 对方边棋子变化原始X, 对方边棋子变化原始Y, 当前边棋子变化原始X, 当前边棋子变化原始Y, false))
                                {
                                    return BindingNames.ResourceKeys.符合对方移动();
                                }
                            }
                        }
                    }
                    else
                    {
                        var 对方边可能悔掉的棋子 = 对方边增加;
                        var 当前边可能悔掉的棋子 = 当前边增加;
                        // This pattern needs a last-step record and exactly one vanished piece on
                        // each side.
                        if (最近一步信息 != null && 当前边可能悔掉的棋子.Count == 1 && 对方边可能悔掉的棋子.Count == 1)
                        {
                            var 目标 = 当前边可能悔掉的棋子[0];
                            // Looks for where a piece equal to the vanished current-side piece
                            // arrived, preferring a square that was empty over a replaced one. A
                            // null result skips the pattern.
                            var 还原信息 = 减少.Where(t => ChessPiece.AreEqual(t.新棋子, 目标.老棋子)).FirstOrDefault();
                            if (还原信息 == null)
                            {
                                还原信息 = 变化.Where(t => ChessPiece.AreEqual(t.新棋子, 目标.老棋子)).FirstOrDefault();
                            }
                            if (还原信息 != null)
                            {
                                int 走新子X = 目标.Pos.X;
                                int 走新子Y = 目标.Pos.Y;
                                int 还原X = 还原信息.Pos.X;
                                int 还原Y = 还原信息.Pos.Y;
                                // The move from the vanished square to that arrival is checked for
                                // 对方颜色. Then the last step is confirmed: 驳回后局面 holds a non-rear
                                // piece equal to 走的棋子 at 最近一步信息.From, and the opposing piece that
                                // vanished from 最近一步信息.To also equals 走的棋子.
                                if (MoveRules.CanMove(现局面, 对方颜色, 走新子X, 走新子Y, 还原X, 还原Y, false))
                                {
                                    var 起点棋子 = 驳回后局面[最近一步信息.From.X, 最近一步信息.From.Y];
                                    if (
                                        起点棋子 != null && !起点棋子.IsRear() &&
                                        对方边可能悔掉的棋子[0].Pos == 最近一步信息.To &&
                                        ChessPiece.AreEqual(对方边可能悔掉的棋子[0].老棋子, 走的棋子) &&
                                        ChessPiece.AreEqual(起点棋子, 走的棋子)
                                    )
                                    {
                                        return BindingNames.ResourceKeys.符合走子还原();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception from the checks above is logged and swallowed, and the method
                    // goes on to the later searches with the same lists.
                    log.Error(e.Message, e);
                }

                // This block only sets error when 招法时间 is later than 上步走棋时间 and more than five
                // seconds have passed since it. CheckmateDetector and NotationVerifier pass
                // DateTime.MinValue for both times, so the time test is false for them.
                if (最近一步信息 != null && 走的棋子 != null)
                {
                    // 棋子回到起点 means exactly one arrival, at 最近一步信息.From, of a piece equal to 走的棋子.
                    bool 棋子回到起点 = 减少.Count == 1 && 减少[0].Pos == 最近一步信息.From && ChessPiece.AreEqual(减少[0].新棋子, 走的棋子);
                    // 起点为空 means no arrivals at all and an empty From square in 驳回后局面.
                    bool 起点为空 = 减少.Count == 0 && 驳回后局面[最近一步信息.From.X, 最近一步信息.From.Y] == null;
                    // Because && binds tighter than ||, the side-change test applies only to the
                    // second alternative. Either 走的棋子 vanished from To and left it empty, or a
                    // piece of another side replaced it there; each case requires the other list
                    // to be empty.
                    bool 终点棋子消失 =
                        增加.Count == 1 && 变化.Count == 0 && 增加[0].Pos == 最近一步信息.To && ChessPiece.AreEqual(增加[0].老棋子, 走的棋子) ||
                        变化.Count == 1 && 增加.Count == 0 && 变化[0].Pos == 最近一步信息.To && ChessPiece.AreEqual(变化[0].老棋子, 走的棋子) &&
                        变化[0].新棋子.Side() != 变化[0].老棋子.Side();

                    if (招法时间 > 上步走棋时间)
                    {
                        if (
                            DateTime.Now - 招法时间 > TimeSpan.FromSeconds(5) &&
                            棋子回到起点 &&
                            终点棋子消失
                        )
                        {
                            if (输出日志)
                            {
                                log4net.MyLogHelper.Trace(log, BindingNames.ResourceKeys.悔棋前驳回似合理());
                            }
                            // error is set but not returned, so the block below still runs. Its
                            // searches all require an empty error, so only the missing-king check
                            // can replace this message.
                            error = BindingNames.ResourceKeys.悔棋不能归档();
                        }
                        else if (
                            DateTime.Now - 招法时间 > TimeSpan.FromSeconds(5) &&
                            减少.Count == 0 &&
                            起点为空 &&
                            终点棋子消失
                        )
                        {
                            if (输出日志)
                            {
                                log4net.MyLogHelper.Trace(log, BindingNames.ResourceKeys.悔棋后驳回似合理());
                            }
                            error = BindingNames.ResourceKeys.悔棋不能归档();
                        }
                    }
                }

                // The move searches only run when at least one piece vanished.
                if (增加.Count > 0)
                {
                    // Both kings must be present in 驳回后局面; the scan stops once each side's King is
                    // found.
                    bool 红边有帅 = false;
                    bool 黑边有将 = false;
                    for (int i = 0; i < 9; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            if (
                                驳回后局面[i, j] != null &&
                                驳回后局面[i, j].Piece() == ChessManType.King
                            )
                            {
                                if (驳回后局面[i, j].Side() == ChessManSideType.Red)
                                {
                                    红边有帅 = true;
                                }
                                else if (驳回后局面[i, j].Side() == ChessManSideType.Black)
                                {
                                    黑边有将 = true;
                                }

                                if (红边有帅 && 黑边有将)
                                {
                                    break;
                                }
                            }
                        }
                        if (红边有帅 && 黑边有将)
                        {
                            break;
                        }
                    }
                    // A missing King on either side returns 超出单边子力总数, replacing any message set
                    // earlier.
                    if (!红边有帅 || !黑边有将)
                    {
                        error = BindingNames.ResourceKeys.超出单边子力总数();
                        return error;
                    }
                    // The searches start only when exactly one current-side piece vanished. That
                    // piece is the candidate mover for every attempt.
                    if (当前边增加.Count == 1)
                    {
                        var 驳回后走的棋 = 当前边增加[0];
                        if (string.IsNullOrEmpty(error))
                        {
                            // This first tries the vanished piece moving to an empty square where
                            // an equal piece appeared. Example: a rook gone from (0,0) with an
                            // equal rook newly at (0,5) gives error = EncodeMove(0,0,0,5). That
                            // happens when the move is legal and, unless 一步重复 is set, no other
                            // equal piece of that side could also reach (0,5).
                            foreach (MyCheckManDiffInfo info in 减少)
                            {
                                已悔被拿检查新着法(现局面, 当前边, ref error, 驳回后走的棋, info, 一步重复);

                                if (!string.IsNullOrEmpty(error))
                                {
                                    // A lone move with 1 arrival, 0 replacements and 1 vanished
                                    // piece is complete. The flag is set only if the mover is not
                                    // a rear piece.
                                    if (减少.Count == 1 && 变化.Count == 0 && 增加.Count == 1)
                                    {
                                        if (!驳回后走的棋.老棋子.IsRear())
                                        {
                                            情况满足 = true;
                                        }
                                        break;
                                    }

                                    // A follow-up needs exactly one vanished opposing piece.
                                    // Otherwise the single move is returned without setting the
                                    // flag.
                                    if (对方边增加.Count != 1)
                                    {
                                        break;
                                    }

                                    var 对方驳回后走的棋 = 对方边增加[0];

                                    // The first move is replayed on a new Board built from 现局面, so
                                    // the opposing reply is checked against the position after it,
                                    // using map.SideToMove.
                                    Board map = new Board(现局面, null, 当前边);
                                    map.ApplyMove(error);

                                    string 敌人被悔棋检查后警示 = null;
                                    // The arrival entry used by the first move is excluded by
                                    // reference, so the reply must land on a different entry.
                                    var 其余减少 = GetOthers(减少, info);

                                    foreach (var info2 in 其余减少)
                                    {
                                        // A found reply is appended after 着法分隔符. The flag then
                                        // needs 2 arrivals, 0 replacements, 2 vanished pieces and
                                        // a non-rear opposing piece.
                                        已悔被拿检查新着法(map.Grid, map.SideToMove, ref 敌人被悔棋检查后警示, 对方驳回后走的棋, info2, 一步重复);
                                        if (!string.IsNullOrEmpty(敌人被悔棋检查后警示))
                                        {
                                            error += BindingNames.ResourceKeys.着法分隔符() + 敌人被悔棋检查后警示;
                                            if (减少.Count == 2 && 变化.Count == 0 && 增加.Count == 2)
                                            {
                                                if (!对方驳回后走的棋.老棋子.IsRear())
                                                {
                                                    情况满足 = true;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    // A reply into an empty square ends the search. Otherwise
                                    // replies onto replaced squares are tried next.
                                    if (!string.IsNullOrEmpty(敌人被悔棋检查后警示))
                                    {
                                        break;
                                    }

                                    // Replies onto replaced squares use the capture helper. The
                                    // flag pattern is then 1 arrival, 1 replacement and 2 vanished
                                    // pieces.
                                    foreach (MyCheckManDiffInfo info2 in 变化)
                                    {
                                        已悔棋吃走子检查新着法(map.Grid, map.SideToMove, ref 敌人被悔棋检查后警示, 对方驳回后走的棋, info2, 一步重复);
                                        if (!string.IsNullOrEmpty(敌人被悔棋检查后警示))
                                        {
                                            error += BindingNames.ResourceKeys.着法分隔符() + 敌人被悔棋检查后警示;
                                            if (减少.Count == 1 && 变化.Count == 1 && 增加.Count == 2)
                                            {
                                                if (!对方驳回后走的棋.老棋子.IsRear())
                                                {
                                                    情况满足 = true;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    // The loop always stops after the first arrival that matched
                                    // the current-side move, even if no reply was found.
                                    break;
                                }
                            }
                        }

                        // If no move into an empty square matched, this tries the current-side
                        // piece replacing a different piece, with the same follow-up logic
                        // mirrored.
                        if (string.IsNullOrEmpty(error))
                        {
                            foreach (MyCheckManDiffInfo info in 变化)
                            {
                                已悔棋吃走子检查新着法(现局面, 当前边, ref error, 驳回后走的棋, info, 一步重复);

                                if (!string.IsNullOrEmpty(error))
                                {
                                    // A lone capture needs exactly 1 replacement, 0 arrivals and 1
                                    // vanished piece for the flag.
                                    if (变化.Count == 1 && 减少.Count == 0 && 增加.Count == 1)
                                    {
                                        if (!驳回后走的棋.老棋子.IsRear())
                                        {
                                            情况满足 = true;
                                        }
                                        break;
                                    }

                                    if (对方边增加.Count != 1)
                                    {
                                        break;
                                    }

                                    var 对方驳回后走的棋 = 对方边增加[0];

                                    Board map = new Board(现局面, null, 当前边);
                                    map.ApplyMove(error);

                                    string 敌人被悔棋检查后警示 = null;

                                    // Opposing replies into empty squares are tried first, then
                                    // replies onto the other replaced squares. The flag patterns
                                    // are 1 replacement, 1 arrival, 2 vanished, and 2
                                    // replacements, 0 arrivals, 2 vanished.
                                    foreach (MyCheckManDiffInfo info2 in 减少)
                                    {
                                        已悔被拿检查新着法(map.Grid, map.SideToMove, ref 敌人被悔棋检查后警示, 对方驳回后走的棋, info2, 一步重复);
                                        if (!string.IsNullOrEmpty(敌人被悔棋检查后警示))
                                        {
                                            error += BindingNames.ResourceKeys.着法分隔符() + 敌人被悔棋检查后警示;
                                            if (变化.Count == 1 && 减少.Count == 1 && 增加.Count == 2)
                                            {
                                                if (!对方驳回后走的棋.老棋子.IsRear())
                                                {
                                                    情况满足 = true;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(敌人被悔棋检查后警示))
                                    {
                                        break;
                                    }

                                    // GetOthers drops the replacement that the first move used.
                                    var 其余变化 = GetOthers(变化, info);
                                    foreach (var info2 in 其余变化)
                                    {
                                        已悔棋吃走子检查新着法(map.Grid, map.SideToMove, ref 敌人被悔棋检查后警示, 对方驳回后走的棋, info2, 一步重复);
                                        if (!string.IsNullOrEmpty(敌人被悔棋检查后警示))
                                        {
                                            error += BindingNames.ResourceKeys.着法分隔符() + 敌人被悔棋检查后警示;
                                            if (变化.Count == 2 && 减少.Count == 0 && 增加.Count == 2)
                                            {
                                                if (!对方驳回后走的棋.老棋子.IsRear())
                                                {
                                                    情况满足 = true;
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        // With one vanished piece per side, 一步重复 set and 作弊模式 off, the remaining
                        // searches look for a two-move sequence. A current-side move onto a square
                        // is followed by the opposing piece moving onto that same square, so only
                        // the opposing piece shows there afterwards.
                        if (对方边增加.Count == 1 && 一步重复 && !作弊模式)
                        {
                            var 对方驳回后走的棋 = 对方边增加[0];
                            if (string.IsNullOrEmpty(error))
                            {
                                foreach (MyCheckManDiffInfo info in 减少)
                                {
                                    // Only arrivals of a piece equal to the vanished opposing
                                    // piece qualify as the shared target.
                                    if (ChessPiece.AreEqual(对方驳回后走的棋.老棋子, info.新棋子))
                                    {
                                        int 走新子X = 驳回后走的棋.Pos.X;
                                        int 走新子Y = 驳回后走的棋.Pos.Y;
                                        int 目标X = info.Pos.X;
                                        int 目标Y = info.Pos.Y;
                                        int 对方子X = 对方驳回后走的棋.Pos.X;
                                        int 对方子Y = 对方驳回后走的棋.Pos.Y;
                                        // Both moves must be legal in turn: the first on 现局面, the
                                        // second on map2 after the first is applied. The result is
                                        // the two encoded moves joined by 着法分隔符.
                                        if (MoveRules.CanMove(现局面, 当前边, 走新子X, 走新子Y, 目标X, 目标Y, false))
                                        {
                                            string 悔后Out = Board.EncodeMove(走新子X, 走新子Y, 目标X, 目标Y);
                                            Board map2 = new Board(现局面, null, 当前边);
                                            map2.ApplyMove(悔后Out);

                                            if (MoveRules.CanMove(map2.Grid, map2.SideToMove, 对方子X, 对方子Y, 目标X, 目标Y, false))
                                            {
                                                string 再悔Out = Board.EncodeMove(对方子X, 对方子Y, 目标X, 目标Y);
                                                error = 悔后Out + BindingNames.ResourceKeys.着法分隔符() + 再悔Out;
                                                // The flag pattern here is 2 vanished pieces, 1
                                                // arrival and 0 replacements, with a non-rear
                                                // opposing piece.
                                                if (增加.Count == 2 && 减少.Count == 1 && 变化.Count == 0 && !对方驳回后走的棋.老棋子.IsRear())
                                                {
                                                    情况满足 = true;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (string.IsNullOrEmpty(error))
                            {
                                foreach (MyCheckManDiffInfo info in 变化)
                                {
                                    // This is the same two-move search for a shared target that
                                    // held a different piece before. Its flag pattern is 2
                                    // vanished pieces, 1 replacement and 0 arrivals.
                                    if (ChessPiece.AreEqual(对方驳回后走的棋.老棋子, info.新棋子))
                                    {
                                        int 走新子X = 驳回后走的棋.Pos.X;
                                        int 走新子Y = 驳回后走的棋.Pos.Y;
                                        int 目标X = info.Pos.X;
                                        int 目标Y = info.Pos.Y;
                                        int 对方子X = 对方驳回后走的棋.Pos.X;
                                        int 对方子Y = 对方驳回后走的棋.Pos.Y;
                                        if (MoveRules.CanMove(现局面, 当前边, 走新子X, 走新子Y, 目标X, 目标Y, false))
                                        {
                                            string 悔后Out = Board.EncodeMove(走新子X, 走新子Y, 目标X, 目标Y);
                                            Board map2 = new Board(现局面, null, 当前边);
                                            map2.ApplyMove(悔后Out);

                                            if (MoveRules.CanMove(map2.Grid, map2.SideToMove, 对方子X, 对方子Y, 目标X, 目标Y, false))
                                            {
                                                string 再悔Out = Board.EncodeMove(对方子X, 对方子Y, 目标X, 目标Y);
                                                error = 悔后Out + BindingNames.ResourceKeys.着法分隔符() + 再悔Out;
                                                if (增加.Count == 2 && 变化.Count == 1 && 减少.Count == 0 && !对方驳回后走的棋.老棋子.IsRear())
                                                {
                                                    情况满足 = true;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // In the last search the target square looks unchanged, because the
                            // opposing piece that ends there equals the one that stood there.
                            if (string.IsNullOrEmpty(error))
                            {
                                // Candidate targets are squares of 驳回后局面 holding a piece equal to
                                // the vanished opposing piece, other than the square it vanished
                                // from.
                                List<MyCheckManDiffInfo> 同类棋子 = new List<MyCheckManDiffInfo>();
                                for (int i = 0; i < 9; i++)
                                {
                                    for (int j = 0; j < 10; j++)
                                    {
                                        if (
                                            驳回后局面[i, j] != null &&
                                            ChessPiece.AreEqual(驳回后局面[i, j], 对方驳回后走的棋.老棋子) &&
                                            new Point(i, j) != 对方驳回后走的棋.Pos
                                        )
                                        {
                                            同类棋子.Add(new MyCheckManDiffInfo()
                                            {
                                                Pos = new Point(i, j),
                                                老棋子 = 对方驳回后走的棋.老棋子,
                                                新棋子 = 对方驳回后走的棋.老棋子
                                            });
                                        }
                                    }
                                }
                                foreach (MyCheckManDiffInfo info in 同类棋子)
                                {
                                    int 走新子X = 驳回后走的棋.Pos.X;
                                    int 走新子Y = 驳回后走的棋.Pos.Y;
                                    int 目标X = info.Pos.X;
                                    int 目标Y = info.Pos.Y;
                                    int 对方子X = 对方驳回后走的棋.Pos.X;
                                    int 对方子Y = 对方驳回后走的棋.Pos.Y;
                                    // The current piece must be able to reach the target but not
                                    // the opposing piece's own square.
                                    if (
                                        MoveRules.CanMove(现局面, 当前边, 走新子X, 走新子Y, 目标X, 目标Y, false) &&
                                        !MoveRules.CanMove(现局面, 当前边, 走新子X, 走新子Y, 对方子X, 对方子Y, false)
                                    )
                                    {
                                        // map2 is rebuilt from 现局面 for each candidate, so a failed
                                        // attempt leaves nothing behind for the next one.
                                        string 悔后Out = Board.EncodeMove(走新子X, 走新子Y, 目标X, 目标Y);
                                        Board map2 = new Board(现局面, null, 当前边);
                                        map2.ApplyMove(悔后Out);

                                        if (MoveRules.CanMove(map2.Grid, map2.SideToMove, 对方子X, 对方子Y, 目标X, 目标Y, false))
                                        {
                                            string 再悔Out = Board.EncodeMove(对方子X, 对方子Y, 目标X, 目标Y);
                                            error = 悔后Out + BindingNames.ResourceKeys.着法分隔符() + 再悔Out;
                                            // This flag needs only 2 vanished pieces with no
                                            // arrivals or replacements, and unlike the other
                                            // patterns it ignores IsRear.
                                            if (增加.Count == 2 && 变化.Count == 0 && 减少.Count == 0)
                                            {
                                                情况满足 = true;
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // When nothing produced moves or a message, a fallback message is chosen from the list
            // sizes.
            if (string.IsNullOrEmpty(error))
            {
                // Identical grids give 无任何差距悔棋棋盘未变.
                if (增加.Count + 减少.Count + 变化.Count == 0)
                {
                    error = BindingNames.ResourceKeys.无任何差距悔棋棋盘未变();
                }
                else if (减少.Count > 2 || 变化.Count > 2)
                {
                    // More than two arrivals or replacements gives 超4子悔棋. Every other unmatched
                    // shape gets 超出单边子力总数.
                    error = BindingNames.ResourceKeys.超4子悔棋();
                }
                else
                {
                    error = BindingNames.ResourceKeys.超出单边子力总数();
                }
            }
            return error;
        }

        /// <summary>
        /// Counts 新棋子 of the given side across both lists. 增加 is not included because its entries
        /// carry only 老棋子.
        /// </summary>
        private static int CalcTotalChessCount(List<MyCheckManDiffInfo> 减少, List<MyCheckManDiffInfo> 变化, ChessManSideType chessManSideType)
        {
            int count = 0;
            foreach (var info in 减少)
            {
                if (info.新棋子.Side() == chessManSideType)
                {
                    count++;
                }
            }
            foreach (var info in 变化)
            {
                if (info.新棋子.Side() == chessManSideType)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the first element that is not the same instance as 其中. It returns null if the
        /// list is empty or holds only that instance. Equal but distinct objects count as others.
        /// </summary>
        private static T GetOther<T>(IList<T> 集合, T 其中) where T : class
        {
            foreach (var item in 集合)
            {
                if (!ReferenceEquals(item, 其中))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Copies every element except the instance 其中, keeping order. The comparison is by
        /// reference, so another entry equal in value is kept.
        /// </summary>
        private static List<T> GetOthers<T>(IList<T> 集合, T 其中) where T : class
        {

            var others = new List<T>();
            foreach (var item in 集合)
            {
                if (!ReferenceEquals(item, 其中))
                    others.Add(item);
            }
            return others;
        }

        /// <summary>
        /// Writes an encoded move into result only when three conditions hold: the mover's old
        /// piece equals the target's new piece, MoveRules.CanMove allows the move on 局面 for 我边,
        /// and, unless 一步重复 is true, no other equal piece on 局面 could also reach the target. The
        /// caller uses it for targets from 变化.
        /// </summary>
        private static void 已悔棋吃走子检查新着法(BoardPiece[,] 局面, ChessManSideType 我边, ref string result, MyCheckManDiffInfo 走这步棋, MyCheckManDiffInfo 目标信息, bool 一步重复)
        {
            if (ChessPiece.AreEqual(走这步棋.老棋子, 目标信息.新棋子))
            {
                int 走边棋子X = 走这步棋.Pos.X;
                int 走边棋子Y = 走这步棋.Pos.Y;
                int 目标X = 目标信息.Pos.X;
                int 目标Y = 目标信息.Pos.Y;
                if (MoveRules.CanMove(局面, 我边, 走边棋子X, 走边棋子Y, 目标X, 目标Y, false))
                {
                    bool 有同类可走 = false;
                    // With 一步重复 false, any second equal piece that can reach the target makes the
                    // move ambiguous, and no move is written.
                    if (!一步重复)
                    {
                        for (int i = 0; i < 9; i++)
                        {
                            for (int j = 0; j < 10; j++)
                            {
                                var 棋子 = 局面[i, j];
                                if (
                                    棋子 != null &&
                                    走这步棋.Pos != new Point(i, j) &&
                                    ChessPiece.AreEqual(走这步棋.老棋子, 棋子) &&
                                    MoveRules.CanMove(局面, 我边, i, j, 目标X, 目标Y, false)
                                )
                                {
                                    有同类可走 = true;
                                    break;
                                }
                            }
                            if (有同类可走)
                            {
                                break;
                            }
                        }
                    }
                    // When the move is rejected, result keeps its previous value, which is why
                    // callers test it with IsNullOrEmpty afterwards.
                    if (!有同类可走)
                    {
                        result = Board.EncodeMove(走边棋子X, 走边棋子Y, 目标X, 目标Y);
                    }
                }
            }
        }

        /// <summary>
        /// Same logic as 已悔棋吃走子检查新着法. Callers use it for targets taken from 减少, the squares that
        /// were empty before.
        /// </summary>
        private static void 已悔被拿检查新着法(BoardPiece[,] 局面, ChessManSideType 我边, ref string result, MyCheckManDiffInfo 走这步棋, MyCheckManDiffInfo 目标信息, bool 一步重复)
        {
            if (ChessPiece.AreEqual(走这步棋.老棋子, 目标信息.新棋子))
            {
                int 走边棋子X = 走这步棋.Pos.X;
                int 走边棋子Y = 走这步棋.Pos.Y;
                int 目标X = 目标信息.Pos.X;
                int 目标Y = 目标信息.Pos.Y;
                if (MoveRules.CanMove(局面, 我边, 走边棋子X, 走边棋子Y, 目标X, 目标Y, false))
                {
                    bool 有同类可走 = false;
                    if (!一步重复)
                    {
                        for (int i = 0; i < 9; i++)
                        {
                            for (int j = 0; j < 10; j++)
                            {
                                var 棋子 = 局面[i, j];
                                if (
                                    棋子 != null &&
                                    走这步棋.Pos != new Point(i, j) &&
                                    ChessPiece.AreEqual(走这步棋.老棋子, 棋子) &&
                                    MoveRules.CanMove(局面, 我边, i, j, 目标X, 目标Y, false)
                                )
                                {
                                    有同类可走 = true;
                                    break;
                                }
                            }
                            if (有同类可走)
                            {
                                break;
                            }
                        }
                    }
                    if (!有同类可走)
                    {
                        result = Board.EncodeMove(走边棋子X, 走边棋子Y, 目标X, 目标Y);
                    }
                }
            }
        }

        /// <summary>
        /// A static logger shared by all calls, named from a resource key.
        /// </summary>
        private static ILog log = MyLogManager.GetLogger(BindingNames.ResourceKeys.着法日志名());

    }
}
