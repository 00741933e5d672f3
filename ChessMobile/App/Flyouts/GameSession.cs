/*
 * Runs one chess game session on the board. It holds the move tree, whose root carries a full
 * position text and whose other nodes carry moves, along with both side clocks and the flags that
 * say which side an engine plays. A finished piece move enters through OnMoveCompleted, which
 * flips the side to move, settles the mover's clock, appends the move and its think info to the
 * tree, and posts OnMoveApplied. That calls RequestEngineMove, which runs CheckGameEnd and, if
 * play goes on, passes the position to SendToEngines to try an opening book before starting an
 * engine search. Engine lists are chosen on each call from the analysis, simulation and side
 * flags, and in analysis mode some of those getters also clear the side flags. The static
 * Instance, the board's Session link and FrMain.Instance tie the session to the UI, and a thread
 * started by Start2 polls the engines and restarts those whose host state has its lowest bit set.
 */
using IxreVik.Game.Chess;
using IxreVik.Game.Chess.Record;
using IxreVik.MyLog4net;
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace App.Flyouts
{
    internal partial class GameSession
    {
        /// <summary>
        /// IdleSeconds is reset to zero when a game loads and whenever a book move is scheduled.
        /// </summary>
        public double IdleSeconds;
        private MainBoard board;
        private TimeSpan blackUsedTime;
        private TimeSpan redUsedTime;
        private TimeSpan blackRemainingTime;
        private TimeSpan redRemainingTime;
        private TimeSpan blackTurnElapsed;
        private TimeSpan redTurnElapsed;
        /// <summary>
        /// Start of the current turn. OnMoveCompleted charges DateTime.Now minus this to the side
        /// that moved and then resets it. TryBookMoveFrom subtracts the same elapsed time from the
        /// book delay.
        /// </summary>
        private DateTime turnStartTime;
        /// <summary>
        /// Passed as the counter field into the position text built by GetPositionHash.
        /// </summary>
        private int fenCounter;
        /// <summary>
        /// Half-moves completed since the last LoadGameAsync, raised once per OnMoveCompleted.
        /// MoveNumber derives the full-move number from it, and that number drives the time
        /// increment and the book cut-off.
        /// </summary>
        private int halfMoveCount;
        /// <summary>
        /// Identifies the game in play. Moves, animations and engine requests that carry another id
        /// are dropped, so late callbacks from an earlier game cannot change the new one.
        /// </summary>
        public Guid ActiveGameId;
        /// <summary>
        /// When set, the board flip follows its IsFlipped, and moves made while the board's
        /// opponent side is to move are sent to it. Its PendingPositions affect undo and
        /// RequestEngineMove.
        /// </summary>
        public global::Pages.MoveSource MoveSource;
        /// <summary>
        /// Set true by CheckGameEnd when a loss is recorded and reset by LoadGameAsync.
        /// SaveRecordOnExit checks it so that a decided game is not saved again as unfinished.
        /// </summary>
        public bool GameOver;
        public static GameSession Instance;
        private bool blackEngineEnabled;
        private bool redEngineEnabled;
        /// <summary>
        /// True while InitializeEnginesAsync configures engines. ApplyPositionAsync returns at once
        /// while it is set.
        /// </summary>
        private bool isInitializing;
        private Thread engineWatchThread;
        public ExtraSessionHandler ExtraHandler;
        /// <summary>
        /// Consecutive half-moves in a simulated game whose score stayed below the low-score
        /// threshold. CheckGameEnd declares a draw when it reaches twice the configured round
        /// count.
        /// </summary>
        private int lowScoreCount;
        private string statusText;
        private global::App.BoardThemes.ThemedBoardConfig thinkInfoTarget;

        /// <summary>
        /// The root node's MoveStr holds a full position text, not a move. Every formatting method
        /// below uses it as the header and drops it from the move list.
        /// </summary>
        public TreeCursor<MoveNode> MoveTree = new TreeCursor<MoveNode>(new MoveNode(global::App.Flyouts.Board.StartingFen));
        public IInjection EngineInjector = new global::App.Controls.SolutionInjection();
        public ISecondaryObserver SecondaryObserver = new SecondaryObserver();
        public IAlternateObserver AlternateObserver = new AlternateObserver();
        /// <summary>
        /// Holds whether the last SendToEngines call played a book move. With
        /// BackgroudThinkOnlyWhenBookNoMoves, background search starts only when it is false.
        /// </summary>
        private bool bookAllowed = true;
        private double elapsedThinkTime;
        /// <summary>
        /// Time the session was built. Once ten minutes have passed, every applied move queues a
        /// garbage collection.
        /// </summary>
        private DateTime createdAt = DateTime.Now;

        private static ILog log = MyLogManager.GetLogger(BindingNames.ResourceKeys.ds());
        public static bool IsDebugMode = false;
        private static Random random = new Random();

        /// <summary>
        /// Registers this session globally and on the board before any other call, because board
        /// callbacks reach back through Session.
        /// </summary>
        public GameSession(MainBoard mainBoard)
        {
            Instance = this;
            SetBoard(mainBoard);
            Board().Session = this;
        }

        public MainBoard Board()
        {
            return board;
        }
        private void SetBoard(MainBoard value)
        {
            board = value;
        }

        public TimeSpan BlackUsedTime()
        {
            return blackUsedTime;
        }
        public void BlackUsedTime(TimeSpan value)
        {
            blackUsedTime = value;
        }
        public TimeSpan RedUsedTime()
        {
            return redUsedTime;
        }
        public void RedUsedTime(TimeSpan value)
        {
            redUsedTime = value;
        }
        public TimeSpan BlackRemainingTime()
        {
            return blackRemainingTime;
        }
        public void BlackRemainingTime(TimeSpan value)
        {
            blackRemainingTime = value;
        }
        public TimeSpan RedRemainingTime()
        {
            return redRemainingTime;
        }
        public void RedRemainingTime(TimeSpan value)
        {
            redRemainingTime = value;
        }
        public TimeSpan BlackTurnElapsed()
        {
            return blackTurnElapsed;
        }
        public void BlackTurnElapsed(TimeSpan value)
        {
            blackTurnElapsed = value;
        }
        public TimeSpan RedTurnElapsed()
        {
            return redTurnElapsed;
        }
        public void RedTurnElapsed(TimeSpan value)
        {
            redTurnElapsed = value;
        }
        public DateTime TurnStartTime()
        {
            return turnStartTime;
        }
        public void TurnStartTime(DateTime value)
        {
            turnStartTime = value;
        }

        #region 引擎和角色相关

        /// <summary>
        /// ActiveEngines and CurrentEngines call each other, but only in opposite simulation
        /// states. ActiveEngines defers to CurrentEngines only while simulating, and CurrentEngines
        /// calls back only when not simulating, so the recursion ends after one step. In a
        /// simulation the result is just the engine of the side to move.
        /// </summary>
        public List<global::App.EngineHost.EngineWrapper> ActiveEngines()
        {
            if (Settings().InSimulateGame)
            {
                return CurrentEngines();
            }
            return GetEnabledEngines();
        }
        /// <summary>
        /// Checked settings with a non-empty engine guid are initialized on first use. A setting
        /// whose wrapper has no inner target, including one whose initialization failed, is logged
        /// with its engine file path and left out of the result.
        /// </summary>
        public static List<global::App.EngineHost.EngineWrapper> GetEnabledEngines()
        {
            List<global::App.EngineHost.EngineWrapper> engines = new List<global::App.EngineHost.EngineWrapper>();
            foreach (EngineSetting setting in AppRuntime.Config2.EngineSettings)
            {
                if (setting.IsChecked && setting.EngineGuid != Guid.Empty)
                {
                    if (setting.EngineWrapper == null)
                    {
                        TryInitEngine(setting);
                    }
                    if (!global::Pages.EngineExtensions.HasInnerTarget(setting.EngineWrapper as global::App.EngineHost.EngineWrapper))
                    {
                        EngineConfigItem item = AppRuntime.Config2.EngineConfigItemByGuid(setting.EngineGuid);
                        log.Error(BindingNames.ResourceKeys.DG() + item.FilePath);
                    }
                    else
                    {
                        engines.Add(setting.EngineWrapper as global::App.EngineHost.EngineWrapper);
                    }
                }
            }
            return engines;
        }
        /// <summary>
        /// Binds through the static Instance, so a GameSession must already exist. On any exception
        /// it logs the error and returns false, and by then setting.EngineWrapper may already hold
        /// the new wrapper created at its start.
        /// </summary>
        public static bool TryInitEngine(EngineSetting setting)
        {
            try
            {
                setting.EngineWrapper = global::Pages.EngineExtensions.CreateWrapper();
                EngineConfigItem item = AppRuntime.Config2.EngineConfigItemByGuid(setting.EngineGuid);
                global::App.EngineHost.EngineWrapper engine = setting.EngineWrapper as global::App.EngineHost.EngineWrapper;
                global::App.EngineHost.EngineBinder.BindEngine(Instance, engine, setting, item.Arguments, item.EngineType);
                engine.SetHashSize(setting.HashSize);
                engine.SetThreads(setting.ThreadNumber);
                return true;
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
                return false;
            }
        }
        /// <summary>
        /// Outside a simulation, an enabled Black side gets the whole ActiveEngines list, the same
        /// one Red would get, and a disabled side gets an empty list. In a simulation the list
        /// holds the single Black simulation engine, which is null if no engine was enabled at
        /// start-up.
        /// </summary>
        public List<global::App.EngineHost.EngineWrapper> BlackEngines()
        {
            if (Settings().InSimulateGame)
            {
                return new List<global::App.EngineHost.EngineWrapper> { SimulationState.BlackSimulationEngine };
            }
            if (blackEngineEnabled)
            {
                return ActiveEngines();
            }
            return new List<global::App.EngineHost.EngineWrapper>();
        }
        /// <summary>
        /// Same rules as BlackEngines, using the Red flag and the Red simulation engine.
        /// </summary>
        public List<global::App.EngineHost.EngineWrapper> RedEngines()
        {
            if (Settings().InSimulateGame)
            {
                return new List<global::App.EngineHost.EngineWrapper> { SimulationState.RedSimulationEngine };
            }
            if (redEngineEnabled)
            {
                return ActiveEngines();
            }
            return new List<global::App.EngineHost.EngineWrapper>();
        }

        /// <summary>
        /// Returns the engines that should search for the side to move. In analysis mode outside a
        /// simulation it also clears both side flags, so any caller in analysis mode turns engine
        /// play off for both sides.
        /// </summary>
        public List<global::App.EngineHost.EngineWrapper> CurrentEngines()
        {
            if (Settings().IsAnalysisMode && !Settings().InSimulateGame)
            {
                SetBlackEngineEnabled(false);
                SetRedEngineEnabled(false);
                return ActiveEngines();
            }
            if (CurrentSide() == ChessManSideType.Red)
            {
                return RedEngines();
            }
            return BlackEngines();
        }
        /// <summary>
        /// Returns the engines of the side that is not to move, which SendToEngines may set to a
        /// background search; with Red to move this is BlackEngines. In analysis mode it clears
        /// both side flags and returns an empty list.
        /// </summary>
        public List<global::App.EngineHost.EngineWrapper> ThinkingEngines()
        {
            if (Settings().IsAnalysisMode)
            {
                SetBlackEngineEnabled(false);
                SetRedEngineEnabled(false);
                return new List<global::App.EngineHost.EngineWrapper>();
            }
            if (CurrentSide() == ChessManSideType.Red)
            {
                return BlackEngines();
            }
            return RedEngines();
        }
        #endregion

        #region Action

        public ChessManSideType CurrentSide()
        {
            return Board().SideToMove();
        }
        public void CurrentSide(ChessManSideType side)
        {
            Board().SetSideToMove(side);
        }
        public Config Settings()
        {
            return AppRuntime.Config2;
        }
        /// <summary>
        /// 当前真实第几步棋
        /// </summary>
        private int MoveNumber()
        {
            // Integer division: halfMoveCount 0 or 1 gives move 1, 2 or 3 gives move 2, and 7
            // gives move 4.
            return halfMoveCount / 2 + 1;
        }

        public void SetBlackEngineEnabled(bool b)
        {
            blackEngineEnabled = b;
        }
        public bool BlackEngineEnabled()
        {
            return blackEngineEnabled;
        }

        /// <summary>
        /// Unlike SetBlackEngineEnabled, this returns at once when the flag is unchanged. Otherwise
        /// it stops every active engine and reloads the position, so the change takes effect with a
        /// fresh search request.
        /// </summary>
        public async Task SetBlackEnabledAsync(bool b)
        {
            if (b == blackEngineEnabled)
            {
                return;
            }
            blackEngineEnabled = b;
            StopAllEngines();
            await TimedRefreshAsync(true);
        }

        public void SetRedEngineEnabled(bool b)
        {
            redEngineEnabled = b;
        }
        public bool RedEngineEnabled()
        {
            return redEngineEnabled;
        }
        public async Task SetRedEnabledAsync(bool b)
        {
            if (b == redEngineEnabled)
            {
                return;
            }
            redEngineEnabled = b;
            StopAllEngines();
            await TimedRefreshAsync(true);
        }

        /// <summary>
        /// Reloads the position at the current tree node through ApplyPositionAsync. Every
        /// exception is logged here and not passed to the caller, and the TimeSpanLogger's using
        /// block brackets the call for timing.
        /// </summary>
        public async Task TimedRefreshAsync(bool bStartCompute = true)
        {
            try
            {
                using (TimeSpanLogger ft = new TimeSpanLogger(log, BindingNames.ResourceKeys.ait()))
                {
                    await ApplyPositionAsync(CurrentMoveText(), bStartCompute);
                }
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }
        }
        public async Task ApplyPositionAsync(string str, bool bStartCompute = true)
        {
            // Engine setup is still running. InitializeEnginesAsync clears the flag and then calls
            // TimedRefreshAsync itself.
            if (isInitializing)
            {
                return;
            }
            log.Debug(BindingNames.ResourceKeys.aiU());
            // Awaited, so the board shows the target position on the UI thread before the engines
            // are told to start a new game.
            await Board().Dispatcher.RunAsync(CoreDispatcherPriority.High, () => LoadPosition(str));
            foreach (global::App.EngineHost.EngineWrapper item in ActiveEngines())
            {
                item.StartNewGame(bStartCompute);
            }
            log.Debug(BindingNames.ResourceKeys.aiu());
            ApplyBackgroundThinking();
            log.Debug(BindingNames.ResourceKeys.aiV());
            if (Settings().InSimulateGame)
            {
                SimulateGameSetting setting = Settings().CurrentSimulateGameSetting;
                // Remaining time is the total minutes, plus the increment for each completed full
                // move, minus the time already used. Example: TotalGameTime 10, AddTimePerStep 5,
                // halfMoveCount 6 (MoveNumber 4) and 40 s used give 600 + 15 - 40 = 575 s.
                BlackRemainingTime(TimeSpan.FromMinutes(setting.TotalGameTime) + TimeSpan.FromSeconds((MoveNumber() - 1) * setting.AddTimePerStep) - BlackUsedTime());
                RedRemainingTime(TimeSpan.FromMinutes(setting.TotalGameTime) + TimeSpan.FromSeconds((MoveNumber() - 1) * setting.AddTimePerStep) - RedUsedTime());
            }
            else
            {
                // Same formula, using the normal game settings instead of the simulation settings.
                BlackRemainingTime(TimeSpan.FromMinutes(Settings().TotalGameTime) + TimeSpan.FromSeconds((MoveNumber() - 1) * Settings().AddTimePerStep) - BlackUsedTime());
                RedRemainingTime(TimeSpan.FromMinutes(Settings().TotalGameTime) + TimeSpan.FromSeconds((MoveNumber() - 1) * Settings().AddTimePerStep) - RedUsedTime());
            }
            // Comes last, after the clocks are recomputed, so the game-end check and any search
            // see the refreshed state.
            RequestEngineMove();
            log.Debug(BindingNames.ResourceKeys.aiv());
        }
        /// <summary>
        /// Compares the board as displayed (pieces, pool and side to move) with the parsed target
        /// and redraws only when they differ, so loading the same position again does not redraw.
        /// RefreshUiState runs first in every case.
        /// </summary>
        internal void LoadPosition(string position)
        {
            RefreshUiState();
            BoardPiece[,] grid = Board().Pieces;
            var current = new global::App.Flyouts.Board(grid, Board().Pool, Board().SideToMove());
            var target = new global::App.Flyouts.Board(position, false);
            if (!global::App.Flyouts.Board.SameBoard(current, target, true))
            {
                Board().ShowPosition(position);
            }
        }
        /// <summary>
        /// Background thinking is forced off when both sides are engine-played or a simulation
        /// runs; otherwise it follows the BackgroudThink setting. Engines without an inner target
        /// are skipped.
        /// </summary>
        public void ApplyBackgroundThinking()
        {
            bool backgroundThink = Settings().BackgroudThink;
            if (BlackEngineEnabled() && RedEngineEnabled())
            {
                backgroundThink = false;
            }
            if (Settings().InSimulateGame)
            {
                backgroundThink = false;
            }
            foreach (global::App.EngineHost.EngineWrapper item in ActiveEngines())
            {
                if (global::Pages.EngineExtensions.HasInnerTarget(item))
                {
                    item.SetBackgroundThinking(backgroundThink);
                }
            }
        }

        /// <summary>
        /// The path to the current node starts with the root, so removing its first and last
        /// entries leaves the moves before the current one. Example: the path root, a, b, c (depth
        /// 3) gives the root text followed by a and b. At depth 1 only the root text is returned,
        /// and at depth 0 the BQ() text. The depth &gt; 1 test makes sure two entries exist before
        /// both RemoveAt calls.
        /// </summary>
        public string BuildFullMoveText()
        {
            string rootText = MoveTree.GetRootNode().Data.MoveStr;
            if (MoveTree.GetCurrentDepth() > 0)
            {
                if (MoveTree.GetCurrentDepth() > 1)
                {
                    List<string> list = (from g in MoveTree.GetPathToCurrent()
                                         select g.Data.MoveStr).ToList();
                    list.RemoveAt(0);
                    list.RemoveAt(list.Count - 1);
                    return rootText + BindingNames.ResourceKeys.cz() + string.Join(BindingNames.ResourceKeys.cv(), list.ToArray());
                }
                return rootText;
            }
            return BindingNames.ResourceKeys.BQ();
        }
        #endregion

        #region 棋谱
        /// <summary>
        /// Splits the move part of the parsed text on whitespace and drops empty pieces. If no
        /// moves are listed, the position in the text is compared with the starting position. When
        /// DescribeChange yields a move that is legal from the start, the tree is rooted at the
        /// starting position with that one move, so a position one move from the start is stored as
        /// start plus move. Otherwise the root is rebuilt from the parsed fields and the moves are
        /// added as one line.
        /// </summary>
        public static TreeCursor<MoveNode> ParseMoveTree(string text)
        {
            FenInfo chessText = global::App.Flyouts.Board.ParseFen(text);
            List<MoveNode> target = (from c in chessText.Moves.Split()
                                     where !string.IsNullOrEmpty(c)
                                     select c).ToList().Select(a => new MoveNode(a)).ToList();
            if (target.Count == 0)
            {
                var startBoard = global::App.Flyouts.Board.FromFen(text);
                var endBoard = global::App.Flyouts.Board.FromFen(global::App.Flyouts.Board.StartingFen);
                string move = global::App.Flyouts.Board.DescribeChange(startBoard.Grid, endBoard.Grid);
                if (!string.IsNullOrEmpty(move) && MoveValidator.IsLegalMove(endBoard.Grid, endBoard.SideToMove, move, true))
                {
                    chessText = global::App.Flyouts.Board.ParseFen(global::App.Flyouts.Board.StartingFen);
                    target = new List<MoveNode>();
                    target.Add(new MoveNode(move));
                }
            }
            TreeCursor<MoveNode> result = new TreeCursor<MoveNode>(new MoveNode(global::App.Flyouts.Board.BuildFen(chessText.Placement, chessText.SideToMove, chessText.Castling, chessText.HalfMoveClock, chessText.FullMoveNumber)));
            result.FindOrAddLine(target);
            return result;
        }

        /// <summary>
        /// Takes the line the tree returns through the current node, drops the root entry and joins
        /// the rest after the root text. FormatMoveBranch differs in using the path from the root
        /// to a given node.
        /// </summary>
        public static string FormatMoveTree(TreeCursor<MoveNode> moveTree)
        {
            string chessInfo = moveTree.GetRootNode().Data.MoveStr;
            List<string> steps = (from m in moveTree.GetLineThrough(moveTree.CurrentNode()) select m.Data.MoveStr).ToList();
            steps.RemoveAt(0);
            return JoinMoves(chessInfo, steps);
        }
        public static string FormatRootBranch(TreeCursor<MoveNode> moveTree)
        {
            return FormatMoveBranch(moveTree, moveTree.CurrentNode());
        }
        public static string FormatTreeBranch(TreeCursor<MoveNode> moveTree)
        {
            return FormatMoveBranchWithResult(moveTree, moveTree.CurrentNode());
        }
        public static string FormatMoveBranch(TreeCursor<MoveNode> moveTree, TreeNode<MoveNode> node)
        {
            string chessInfo = moveTree.GetRootNode().Data.MoveStr;
            List<string> steps = (from m in moveTree.GetPathTo(node) select m.Data.MoveStr).ToList();
            steps.RemoveAt(0);
            return JoinMoves(chessInfo, steps);
        }
        /// <summary>
        /// Like FormatMoveBranch, but prefixed with the Dg() text and joined with the DH() and Dh()
        /// texts instead of cz() and cv().
        /// </summary>
        public static string FormatMoveBranchWithResult(TreeCursor<MoveNode> moveTree, TreeNode<MoveNode> node)
        {
            string chessInfo = moveTree.GetRootNode().Data.MoveStr;
            List<string> steps = (from m in moveTree.GetPathTo(node) select m.Data.MoveStr).ToList();
            steps.RemoveAt(0);
            if (steps.Count > 0)
            {
                return BindingNames.ResourceKeys.Dg() + chessInfo + BindingNames.ResourceKeys.DH() + string.Join(BindingNames.ResourceKeys.Dh(), steps.ToArray());
            }
            return BindingNames.ResourceKeys.Dg() + chessInfo;

        }
        /// <summary>
        /// With no moves the root text is returned alone, without a separator.
        /// </summary>
        private static string JoinMoves(string chessInfo, List<string> steps)
        {
            if (steps.Count > 0)
            {
                return chessInfo + BindingNames.ResourceKeys.cz() + string.Join(BindingNames.ResourceKeys.cv(), steps.ToArray());
            }
            return chessInfo;
        }
        /// <summary>
        /// Position text up to and including the current node. ApplyPositionAsync, the engine
        /// searches and SaveRecordOnExit all use this form.
        /// </summary>
        public string CurrentMoveText()
        {
            return FormatRootBranch(MoveTree);
        }
        public string PreviousMovesText()
        {
            return FormatTreeBranch(MoveTree);
        }

        #endregion

        /// <summary>
        /// Registers LoadPosition as the board's position callback, then starts EngineWatchLoop on
        /// its own thread between the two FrMain.Instance calls.
        /// </summary>
        public void Start2()
        {
            Board().SetPositionCallback(new BoardControl.PositionCallback(LoadPosition));
            FrMain.Instance.b(typeof(K).Assembly);
            engineWatchThread = new Thread(new ParameterizedThreadStart(EngineWatchLoop));
            engineWatchThread.Start();
            FrMain.Instance.B(typeof(K).Assembly);
        }
        /// <summary>
        /// Runs on its own thread. If AppRuntime.b() returns false it exits at once; otherwise it
        /// waits 5 s and then polls every active engine in an endless loop. The 2 s sleep sits in
        /// finally, so it also runs after the continue and after a caught exception, and a skipped
        /// or failed pass never spins the thread.
        /// </summary>
        private void EngineWatchLoop(object state)
        {
            try
            {
                if (!AppRuntime.b())
                {
                    return;
                }
                Thread.Sleep(5000);
                Thread.CurrentThread.Name = BindingNames.ResourceKeys.DI();
                while (true)
                {
                    try
                    {
                        // continue still passes through finally, so a false result here waits 2 s
                        // before the next try.
                        if (!AppRuntime.F())
                        {
                            continue;
                        }
                        log.Debug(BindingNames.ResourceKeys.Di());
                        EngineInjector.EngineInterval(Settings());
                        log.Debug(BindingNames.ResourceKeys.DJ());
                        foreach (global::App.EngineHost.EngineWrapper item in ActiveEngines())
                        {
                            log.Debug(BindingNames.ResourceKeys.Dj());
                            global::Pages.EngineControl inner = item._GetInnerTarget();
                            if (inner != null)
                            {
                                log.Debug(BindingNames.ResourceKeys.DK());
                                global::Pages.EngineState engineState = inner.GetHostState();
                                log.Debug(BindingNames.ResourceKeys.Dk());
                                // Bit 0 of the host state selects the engines to handle. An engine
                                // without an Owner is only logged; one with an Owner is restarted.
                                if (((int)engineState & 1) > 0)
                                {
                                    if (inner.Owner == null)
                                    {
                                        log.Warn(BindingNames.ResourceKeys.DL());
                                    }
                                    else
                                    {
                                        log.Error(BindingNames.ResourceKeys.Dl());
                                        global::Pages.EngineExtensions.RestartEngine(item);
                                        // After a restart, only an engine that plays the side to
                                        // move gets a new search on the current position; the
                                        // others wait for the next RequestEngineMove.
                                        if (CurrentEngines().Contains(item))
                                        {
                                            log.Error(BindingNames.ResourceKeys.DM());
                                            item.StartSearch(false, CurrentMoveText(), null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ee)
                    {
                        log.Error(ee.Message, ee);
                    }
                    finally
                    {
                        log.Debug(BindingNames.ResourceKeys.Dm());
                        Thread.Sleep(2000);
                    }
                }
            }
            catch (Exception ee)
            {
                // The inner catch takes every error of a pass, so this handler is reached only by
                // failures before the loop starts.
                log.Error(ee.Message, ee);
                log.Error(BindingNames.ResourceKeys.DN());
            }
        }

        /// <summary>
        /// Runs synchronously: the folder listings below are waited on with
        /// GetAwaiter().GetResult(), which blocks the calling thread. If there is no cloud book
        /// entry, one is created enabled first.
        /// </summary>
        public void LoadOpenBooks(Config cfg)
        {
            log.Info(BindingNames.ResourceKeys.Dn());
            if (cfg.CloudBook == null)
            {
                cfg.CloudBook = new OpenbookConfigItem()
                {
                    Enabled = true,
                    FilePath = BindingNames.ResourceKeys.DO(),
                    Guid = new Guid(BindingNames.ResourceKeys.Do())
                };
            }

            for (int j = 0; j < cfg.Openbooks.Count; j++)
            {
                var item = cfg.Openbooks[j];
                if (!File.Exists(item.FilePath))
                {
                    item.Enabled = false;
                    break;
                }
            }
            // If any local book exists on disk and is enabled, nothing changes. Otherwise the
            // first book whose file exists is enabled, so at most one book is switched on here.
            bool enabled = false;
            for (int i = 0; i < cfg.Openbooks.Count; i++)
            {
                var item = cfg.Openbooks[i];
                if (File.Exists(item.FilePath) && item.Enabled)
                {
                    enabled = true;
                    break;
                }
            }
            if (!enabled)
            {
                for (int i = 0; i < cfg.Openbooks.Count; i++)
                {
                    var item = cfg.Openbooks[i];
                    if (File.Exists(item.FilePath))
                    {
                        item.Enabled = true;
                        enabled = true;
                        break;
                    }
                }
            }

            // When local books are wanted but none is usable, the first file in the installed DP()
            // folder with the Dp() extension becomes a new enabled book at the front of the list.
            // If there is none, UseOBK is turned off.
            if (cfg.UseOBK && !enabled)
            {
                StorageFolder installedLocation = Package.Current.InstalledLocation;
                StorageFolder dataFolder = installedLocation.GetFolderAsync(BindingNames.ResourceKeys.DP()).AsTask().GetAwaiter().GetResult();
                IReadOnlyList<StorageFile> sFileList = dataFolder.GetFilesAsync().AsTask().GetAwaiter().GetResult();
                var filepath = BindingNames.ResourceKeys.BQ();
                foreach (StorageFile sFile in sFileList)
                {
                    if (Path.GetExtension(sFile.Path) == BindingNames.ResourceKeys.Dp())
                    {
                        filepath = sFile.Path;
                        break;
                    }
                }
                if (string.IsNullOrEmpty(filepath))
                {
                    cfg.UseOBK = false;
                }
                else
                {
                    var book = new OpenbookConfigItem();
                    book.Enabled = true;
                    book.FilePath = filepath;
                    Settings().Openbooks.Insert(0, book);
                }
            }
            log.Info(BindingNames.ResourceKeys.DQ());
        }

        /// <summary>
        /// Only a config with no engine settings gets a default one; an existing list is left as it
        /// is.
        /// </summary>
        public static void EnsureDefaultEngines(Config cfg)
        {
            log.Info(BindingNames.ResourceKeys.Dq());
            if (cfg.EngineSettings.Count == 0)
            {
                AddDefaultEngineSetting(cfg);
            }
        }
        /// <summary>
        /// Builds a checked setting for the first configured engine, with 256 hash and a guessed
        /// thread count; cfg.Engines.First() throws if no engine is configured. The engine list on
        /// the UI thread is then set to null and back to cfg.EngineSettings, but only when it
        /// already held settings.
        /// </summary>
        private static void AddDefaultEngineSetting(Config cfg)
        {
            EngineSetting setting = new EngineSetting();
            EngineConfigItem engine = cfg.Engines.First();
            setting.IsChecked = true;
            setting.HashSize = 256;
            setting.ThreadNumber = Config.GuessThreadCount();
            setting.EngineGuid = engine.Guid;
            setting.Guid = Guid.NewGuid();
            cfg.EngineSettings.Add(setting);

            _ = FrMain.Instance.Dispatcher.RunAsync(CoreDispatcherPriority.Low, () =>
            {
                if (FrMain.Instance.UsedEngines().Settings != null)
                {
                    FrMain.Instance.UsedEngines().Settings = null;
                    FrMain.Instance.UsedEngines().Settings = cfg.EngineSettings;
                }
            });
        }

        private static EngineConfigItem DetectEngine()
        {
            EngineConfigItem engineItem = null;
            StorageFolder installedLocation = Package.Current.InstalledLocation;
            StorageFolder dataFolder = installedLocation.GetFolderAsync(BindingNames.ResourceKeys.DR()).AsTask().GetAwaiter().GetResult();
            IReadOnlyList<StorageFile> sFileList = dataFolder.GetFilesAsync().AsTask().GetAwaiter().GetResult();
            foreach (StorageFile sFile in sFileList)
            {
                if (Path.GetExtension(sFile.Path) == BindingNames.ResourceKeys.Dr())
                {
                    engineItem = new EngineConfigItem();
                    engineItem.FilePath = sFile.Path;
                    engineItem.Name = Path.GetFileName(engineItem.FilePath);
                    engineItem.EngineType = EngineType.UCI;
                    break;
                }
            }
            if (engineItem != null)
            {
                bool ready = false;
                bool isPF = false;
                using (global::Engines.ProbeEngine probe = new global::Engines.ProbeEngine(Instance, engineItem.FilePath, engineItem.Arguments))
                {
                    ready = probe.WaitForReady(out isPF);
                }
                if (ready)
                {
                    if (isPF)
                    {
                        engineItem.EngineType = EngineType.UCI_PF;
                    }
                    else
                    {
                        engineItem.EngineType = EngineType.UCI;
                    }
                }
            }
            return engineItem;
        }
        public void ReportError(int i, int j)
        {
            log.Error(BindingNames.ResourceKeys.DS());
        }

        /// <summary>
        /// Start-up order: wait for the config; set isInitializing so position loads are ignored;
        /// set up the books, default engines and simulation engines; set the side flags from
        /// EngineStateAfterNewGame; clear the flag in finally; and only then refresh the position
        /// so the engines receive it. Each step logs its own exceptions, and the next step still
        /// runs.
        /// </summary>
        public async Task InitializeEnginesAsync()
        {
            log.Info(BindingNames.ResourceKeys.aiS());
            // Waits in 10 ms sleeps on the calling thread until Settings(), which reads
            // AppRuntime.Config2, is available.
            while (Settings() == null)
            {
                Thread.Sleep(10);
            }
            isInitializing = true;
            try
            {
                try
                {
                    ThreadPool.QueueUserWorkItem(state => ThreadPool.QueueUserWorkItem(inner =>
                    {
                        try
                        {
                            Thread.Sleep(60000);
                            AppRuntime.b();
                        }
                        catch (Exception ee)
                        {
                            log.Error(ee.Message, ee);
                        }
                    }));
                    try
                    {
                        LoadOpenBooks(Settings());
                    }
                    catch (Exception ee)
                    {
                        log.Error(ee.Message, ee);
                    }
                    // Book contents load on a separate thread, so this method does not wait for
                    // them.
                    new Thread(() =>
                    {
                        try
                        {
                            global::Pages.OpenbookLoader.LoadOpenbooks();
                        }
                        catch (Exception ee)
                        {
                            log.Error(ee.Message, ee);
                        }
                    }).Start();
                    try
                    {
                        EnsureDefaultEngines(Settings());
                        // A simulated game: the first checked engine plays Red, the second Black,
                        // a single one both sides.
                        List<global::App.EngineHost.EngineWrapper> engines = GetEnabledEngines();
                        SimulationState.RedSimulationEngine = engines.FirstOrDefault();
                        SimulationState.BlackSimulationEngine = engines.Count > 1 ? engines[1] : engines.FirstOrDefault();
                    }
                    catch (Exception ee)
                    {
                        log.Error(ee.Message, ee);
                    }

                    ThreadPool.QueueUserWorkItem(state =>
                    {
                        try
                        {
                            FrMain.Instance.ShowEngines();
                        }
                        catch (Exception ee)
                        {
                            log.Error(ee.Message, ee);
                        }
                    });
                    log.Info(BindingNames.ResourceKeys.ais());
                    EngineStateAfterNewGame stateAfterNewGame = AppRuntime.Config2.EngineStateAfterNewGame;
                    // UncheckedAll leaves both sides to the user; any other value has the engine
                    // play Black only.
                    if (stateAfterNewGame == EngineStateAfterNewGame.UncheckedAll)
                    {
                        SetRedEngineEnabled(false);
                        SetBlackEngineEnabled(false);
                    }
                    else
                    {
                        SetRedEngineEnabled(false);
                        SetBlackEngineEnabled(true);
                    }
                }
                catch (Exception ee)
                {
                    log.Error(ee.Message, ee);
                }
            }
            finally
            {
                isInitializing = false;
            }
            try
            {
                await TimedRefreshAsync(true);
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }
            try
            {
                _ = Board().Dispatcher.RunAsync(CoreDispatcherPriority.Low, FrMain.Instance.ShowTurn);
                // Start-up time is measured from ChessMobile.App._startTime and logged in seconds.
                TimeSpan ts = DateTime.Now - global::ChessMobile.App._startTime;
                log.Info(BindingNames.ResourceKeys.aiT() + ts.TotalSeconds.ToString());
                if (log.IsWarnEnabled ||
                    (Environment.UserName.ToLower() == BindingNames.ResourceKeys.IP()))
                {
                    FrMain.Instance.b(BindingNames.ResourceKeys.aiT() + ts.TotalSeconds.ToString());
                }
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }

            try
            {
                ReleaseMemory();
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }
        }
        private static void ReleaseMemory()
        {
        }

        /// <summary>
        /// Resets game state, loads the game, and resets the clocks only if loading succeeded. It
        /// then stops all engines, restarts UCI_PF engines that have run for more than 60 minutes,
        /// reloads the position for the engines and refreshes the UI. halfMoveCount goes back to
        /// zero even when the loaded game holds moves.
        /// </summary>
        public async Task LoadGameAsync(string gameName, bool restore)
        {
            try
            {
                // Setting the think time to zero also posts the think-time status update to the UI
                // dispatcher for idle time.
                ElapsedThinkTime(0);
            }
            catch (Exception)
            {
                Process.GetCurrentProcess().Kill();
            }
            GameOver = false;
            SetBookAllowed(true);
            bool loaded = LoadGame(gameName, restore);
            // The board gets the id that LoadGame set, so callbacks stamped with an older id are
            // ignored from here on.
            Board().GameId = ActiveGameId;
            Board().Selected = null;
            IdleSeconds = 0;
            log.Info(BindingNames.ResourceKeys.aiW() + gameName);
            halfMoveCount = 0;
            if (loaded)
            {
                InitializeClocks();
            }
            Board().DrawPieces();
            StopAllEngines();
            foreach (global::App.EngineHost.EngineWrapper item in ActiveEngines())
            {
                try
                {
                    if (!global::Pages.EngineExtensions.HasInnerTarget(item))
                    {
                        FrMain.Instance.b(BindingNames.ResourceKeys.aiw());
                    }
                    // Only engines of kind UCI_PF that started more than 60 minutes ago are
                    // restarted. An engine without an inner target only gets a notice through
                    // FrMain.
                    if (DateTime.Now - item.GetStartTime() > TimeSpan.FromMinutes(60) && item.EngineKind == EngineType.UCI_PF)
                    {
                        global::Pages.EngineExtensions.RestartEngine(item);
                    }
                }
                catch (Exception ee)
                {
                    log.Error(ee.Message, ee);
                }
            }
            try
            {
                await TimedRefreshAsync(true);
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }
            FrMain.Instance.ShowTurn();
            FrMain.Instance.ShowClocks();
            FrMain.Instance.ShowMoves();
            FrMain.Instance.RefreshCommands(false);
            FrMain.Instance.D(typeof(GameSession).Assembly);
            // ShowMoves is called directly above and again here at Low priority on the board's
            // dispatcher.
            _ = Board().Dispatcher.RunAsync(CoreDispatcherPriority.Low, FrMain.Instance.ShowMoves);
        }
        private TreeNode<MoveNode> FindMatchingNode(string position)
        {
            var target = new global::App.Flyouts.Board(position, false);
            TreeNode<MoveNode> node = MoveTree.CurrentNode();
            TreeNode<MoveNode> found = null;
            if (!global::App.Flyouts.Board.SameBoard(new global::App.Flyouts.Board(global::App.Flyouts.Board.StartingFen, false), target, true))
            {
                for (int max = 5, i = 0; node != null && i < max; node = node.GetParent(), i++)
                {
                    var nodeBoard = node.Data.Board;
                    if (global::App.Flyouts.Board.SameBoard(nodeBoard, target, true))
                    {
                        found = node;
                        break;
                    }
                }
            }
            return found;
        }
        /// <summary>
        /// Saves the game as unfinished (WinSide.Unknown) only when no result was recorded and the
        /// position text is neither empty nor the bare starting position. The save is started and
        /// not awaited.
        /// </summary>
        public void SaveRecordOnExit()
        {
            try
            {
                string text = CurrentMoveText();
                if (!GameOver && !string.IsNullOrEmpty(text) && text != global::App.Flyouts.Board.StartingFen)
                {
                    RecordFiles.SaveResultAsync(MoveTree, WinSide.Unknown, BindingNames.ResourceKeys.DT(), false);
                }
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }
        }
        /// <summary>
        /// For each engine with an inner target, background thinking is switched off and the search
        /// is stopped. ApplyBackgroundThinking is what turns it back on.
        /// </summary>
        internal void StopAllEngines()
        {
            log.Info(BindingNames.ResourceKeys.Dt());
            foreach (global::App.EngineHost.EngineWrapper item in ActiveEngines())
            {
                if (global::Pages.EngineExtensions.HasInnerTarget(item))
                {
                    item.SetBackgroundThinking(false);
                    item.StopSearch();
                }
            }
        }
        /// <summary>
        /// Used time goes to zero and remaining time to the full game time, without the per-move
        /// increment that ApplyPositionAsync adds, and the turn clock restarts now. A config error
        /// leaves the remaining times unchanged and is only logged.
        /// </summary>
        public void InitializeClocks()
        {
            BlackUsedTime(default(TimeSpan));
            RedUsedTime(default(TimeSpan));
            try
            {
                if (Settings().InSimulateGame)
                {
                    SimulateGameSetting setting = Settings().CurrentSimulateGameSetting;
                    BlackRemainingTime(TimeSpan.FromMinutes(setting.TotalGameTime));
                    RedRemainingTime(TimeSpan.FromMinutes(setting.TotalGameTime));
                }
                else
                {
                    BlackRemainingTime(TimeSpan.FromMinutes(Settings().TotalGameTime));
                    RedRemainingTime(TimeSpan.FromMinutes(Settings().TotalGameTime));
                }
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }
            BlackTurnElapsed(default(TimeSpan));
            RedTurnElapsed(default(TimeSpan));
            TurnStartTime(DateTime.Now);
            _ = Board().Dispatcher.RunAsync(CoreDispatcherPriority.Low, FrMain.Instance.ShowClocks);
        }
        /// <summary>
        /// Without a MoveSource, the board flip follows FrMain.Instance.isThinking. With one, the
        /// flip follows MoveSource.IsFlipped, and isThinking becomes that flip XOR (only the Red
        /// engine on); for example, flipped with only the Red engine on gives false. The pools and
        /// both flip controls are then refreshed to match.
        /// </summary>
        public void RefreshUiState()
        {
            bool flag = false;
            if (MoveSource == null)
            {
                Board().SetFlipped(flag ^ FrMain.Instance.isThinking);
            }
            else
            {
                if (redEngineEnabled && !blackEngineEnabled)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                Board().SetFlipped(MoveSource.IsFlipped);
                FrMain.Instance.isThinking = Board().IsFlipped() ^ flag;
            }
            FrMain.Instance.GameBoard().ShowRedPool();
            FrMain.Instance.GameBoard().ShowBlackPool();
            FrMain.Instance.FlipBoardMenuItem().IsChecked = Board().IsFlipped();
            FrMain.Instance.FlipBoardToggle().IsChecked = Board().IsFlipped();
        }
        /// <summary>
        /// Appends the move text (the position followed by the piece's notation name) under the
        /// current node. It clears any think info on that node so none is shown for a human move,
        /// then redraws and asks the engines to reply.
        /// </summary>
        internal void ApplyHumanMove(global::App.Controls.ChessPiece piece, string position)
        {
            log.Info(BindingNames.ResourceKeys.DU() + piece.Label() + BindingNames.ResourceKeys.cv() + position);
            string moveText = position + piece.GetNotationName();
            MoveTree.MoveToChild(new MoveNode(moveText));
            MoveTree.CurrentNode().Data.ThinkInfoData = null;
            FrMain.Instance.ClearResult();
            Board().DrawPieces();
            FrMain.Instance.ShowScore();
            RequestEngineMove();
            FrMain.Instance.ShowMoves();
            FrMain.Instance.RefreshCommands(false);
            log.Info(BindingNames.ResourceKeys.Du());
        }
        /// <summary>
        /// When the pool holds none of the dragged piece's kind, a pool command for it is applied
        /// and recorded as its own tree node before the move node. After the move, a pool command
        /// is applied for the other piece unless it is a rear piece, followed by one for the moved
        /// piece.
        /// </summary>
        internal void ApplyDragMove(Position dest, global::App.Controls.ChessPiece other, global::App.Controls.ChessPiece piece)
        {
            log.Info(string.Format(BindingNames.ResourceKeys.DV(), dest.X, dest.Y, piece.Label()));
            string makestepbyuser = BindingNames.ResourceKeys.cT() + global::App.Flyouts.Board.FileChar(dest.X).ToString() +
                global::App.Flyouts.Board.RankChar(dest.Y).ToString() + piece.GetNotationName();
            if (FrMain.Instance.GameBoard().Pool[(int)piece.Side(), (int)piece.Piece()] == 0)
            {
                FrMain.Instance.GameBoard().ApplyPoolCommand(BindingNames.ResourceKeys.ak() + piece.GetNotationName());
                MoveTree.MoveToChild(new MoveNode(BindingNames.ResourceKeys.ak() + piece.GetNotationName()));
            }

            MoveTree.MoveToChild(new MoveNode(makestepbyuser));
            MoveTree.CurrentNode().Data.ThinkInfoData = null;
            FrMain.Instance.ClearResult();
            Board().DrawPieces();
            FrMain.Instance.ShowScore();
            if (!other.IsRear())
            {
                FrMain.Instance.GameBoard().ApplyPoolCommand(BindingNames.ResourceKeys.ak() + other.GetNotationName());
            }
            FrMain.Instance.GameBoard().ApplyPoolCommand(BindingNames.ResourceKeys.aL() + piece.GetNotationName());
            RequestEngineMove();
            FrMain.Instance.ShowMoves();
            FrMain.Instance.RefreshCommands(false);
            log.Info(BindingNames.ResourceKeys.Dv());
        }
        /// <summary>
        /// Called when a piece finishes moving. The move sound plays even for a game id that no
        /// longer matches, but nothing else happens in that case. Order matters: the side to move
        /// flips first, because the clock code below works out who moved from the new side to move.
        /// </summary>
        private void OnMoveCompleted(Guid gameId, global::Chess.PieceViews.ChessPieceView pieceView, int fromX, int fromY, int toX, int toY)
        {
            log.Info(BindingNames.ResourceKeys.DW());
            log.Info(BindingNames.ResourceKeys.Dw() + global::App.Flyouts.Board.EncodeMove(fromX, fromY, toX, toY));
            if (FrMain.Instance.IsSoundOn())
            {
                FrMain.Instance.PlayMoveSound();
            }
            if (gameId != ActiveGameId)
            {
                log.Info(BindingNames.ResourceKeys.DX());
                log.Info(BindingNames.ResourceKeys.Dx());
                return;
            }
            SwitchSideAfter((BoardPiece)pieceView);
            // Counted here, so MoveNumber is already up to date when the posted OnMoveApplied
            // requests the next move.
            halfMoveCount++;
            TimeSpan offset = TimeSpan.FromMilliseconds(0.0);
            double addTime;
            string move;
            if (Settings().InSimulateGame)
            {
                SimulateGameSetting setting = Settings().CurrentSimulateGameSetting;
                addTime = setting.AddTimePerStep;
            }
            else
            {
                addTime = Settings().AddTimePerStep;
            }

            // SwitchSideAfter has flipped the side to move, so Red to move means Black just moved:
            // the elapsed time is charged to the side that moved. TurnStartTime is reset only
            // after the clock is settled.
            if (CurrentSide() == ChessManSideType.Red)
            {
                BlackTurnElapsed(DateTime.Now - TurnStartTime());
                // Example: Black had used 40 s with 300 s left. A 12 s turn with a 5 s increment
                // gives 52 s used and 300 - 12 + 5 = 293 s remaining. Both values are clamped at
                // zero.
                TimeSpan used = BlackUsedTime() + BlackTurnElapsed() + offset;
                if (used.TotalMilliseconds < 0)
                {
                    used = TimeSpan.FromMilliseconds(0.0);
                }
                BlackUsedTime(used);
                TimeSpan remaining = BlackRemainingTime() - BlackTurnElapsed() + TimeSpan.FromSeconds(addTime) - offset;
                if (remaining.TotalMilliseconds < 0)
                {
                    remaining = TimeSpan.FromMilliseconds(0.0);
                }
                BlackRemainingTime(remaining);
            }
            else
            {
                RedTurnElapsed(DateTime.Now - TurnStartTime());
                TimeSpan used = RedUsedTime() + RedTurnElapsed() + offset;
                if (used.TotalMilliseconds < 0)
                {
                    used = TimeSpan.FromMilliseconds(0.0);
                }
                RedUsedTime(used);
                TimeSpan remaining = RedRemainingTime() - RedTurnElapsed() + TimeSpan.FromSeconds(addTime) - offset;
                if (remaining.TotalMilliseconds < 0)
                {
                    remaining = TimeSpan.FromMilliseconds(0.0);
                }
                RedRemainingTime(remaining);
            }
            TurnStartTime(DateTime.Now);
            FrMain.Instance.ShowClocks();
            log.Info(BindingNames.ResourceKeys.DY() + pieceView.GetKey() + BindingNames.ResourceKeys.Dy() + fromX.ToString() + BindingNames.ResourceKeys.Bv() + fromY.ToString() + BindingNames.ResourceKeys.DZ() + toX.ToString() + BindingNames.ResourceKeys.Bv() + toY.ToString() + BindingNames.ResourceKeys.Bw());
            move = global::App.Flyouts.Board.EncodeMove(fromX, fromY, toX, toY);
            // If the current node already holds this exact move, it is not added again.
            if (move != MoveTree.CurrentNode().Data.MoveStr)
            {
                MoveTree.MoveToChild(new MoveNode(move));
                // The latest think info is attached as it is; the best-move info is attached only
                // when its move is the one played. Both are then cleared so they cannot attach to
                // a later move.
                if (FrMain.Instance.lastThinkInfo != null)
                {
                    MoveTree.CurrentNode().Data.ThinkInfoData = FrMain.Instance.lastThinkInfo;
                }
                else if (FrMain.Instance.bestThinkInfo != null)
                {
                    if (move == FrMain.Instance.bestThinkInfo.Move)
                    {
                        MoveTree.CurrentNode().Data.ThinkInfoData = FrMain.Instance.bestThinkInfo;
                    }
                }
                FrMain.Instance.lastThinkInfo = null;
                FrMain.Instance.bestThinkInfo = null;
            }
            // The move goes to MoveSource only when the side now to move is the board's opponent
            // side, and in analysis mode only if IsAutoSendInAnalysisMode is on.
            if (MoveSource != null && CurrentSide() == Board().OpponentSide())
            {
                if (!Settings().IsAnalysisMode || (Settings().IsAnalysisMode && Settings().IsAutoSendInAnalysisMode))
                {
                    MoveSource.SendMove(move, false);
                }
            }
            FrMain.Instance.ClearResult();
            Board().DrawPieces();
            // The tree depth and game id are captured now. OnMoveApplied compares them with the
            // live values and skips its work if another move, an undo or a new game came in first.
            int moveCount = MoveTree.CurrentNode().GetDepth();
            Guid startedGameId = ActiveGameId;
            log.Info(string.Format(BindingNames.ResourceKeys.Dz(), moveCount));
            _ = FrMain.Instance.Dispatcher.RunAsync(CoreDispatcherPriority.High, () => OnMoveApplied(moveCount, startedGameId, pieceView));
            FrMain.Instance.ShowMoves();
            FrMain.Instance.RefreshCommands(false);
            FrMain.Instance.ShowTurn();
            // Re-evaluates whether the command under InitialCommandKey can run now that the tree
            // has changed.
            XamlUICommand command = FrMain.Instance.Resources[BindingNames.ResourceKeys.InitialCommandKey()] as XamlUICommand;
            command.NotifyCanExecuteChanged();
            // The position text is built on a pool thread from the board as it is when the task
            // runs, and stored under the hC() key.
            if (Settings().RestoreLastSituationAfterStartup)
            {
                Task.Run(() =>
                {
                    AppPaths.SetValue(BindingNames.ResourceKeys.hC(), GetPositionHash());
                });
            }
            log.Info(BindingNames.ResourceKeys.Dx());
        }
        /// <summary>
        /// Runs on the UI dispatcher at High priority after OnMoveCompleted, and only while depth
        /// and game id still match. Outside the hidden-piece case it requests the next move before
        /// refreshing; in both cases the score display is updated.
        /// </summary>
        private void OnMoveApplied(int moveCount, Guid gameId, global::Chess.PieceViews.ChessPieceView pieceView)
        {
            try
            {
                log.Info(string.Format(BindingNames.ResourceKeys.aiR(), moveCount));
                if (moveCount != MoveTree.CurrentNode().GetDepth() || gameId != ActiveGameId)
                {
                    log.Warn(string.Format(BindingNames.ResourceKeys.air(), moveCount, MoveTree.CurrentNode().GetDepth(), gameId, ActiveGameId));
                    return;
                }
                // Hidden-piece variant: once a hidden piece has moved under IsJudge, it is
                // re-skinned as a random piece still available to its side. This branch does not
                // call RequestEngineMove.
                if (pieceView.IsRearPiece() && Settings().IsJudge)
                {
                    RefreshAfterMove();
                    global::App.Controls.ChessPiece piece = RandomHiddenPiece(pieceView.Side());
                    pieceView.ChangeModel(piece.GetNotationName());
                }
                else
                {
                    RequestEngineMove();
                    RefreshAfterMove();
                }
                FrMain.Instance.ShowScore();
                // Once the session is more than ten minutes old, each applied move queues a full
                // garbage collection on the thread pool.
                if (createdAt.AddMinutes(10) < DateTime.Now)
                {
                    ThreadPool.QueueUserWorkItem(state =>
                    {
                        try
                        {
                            GC.Collect();
                        }
                        catch (Exception ee)
                        {
                            log.Error(ee.Message, ee);
                        }
                    });
                }
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }
        }
        private void RefreshAfterMove()
        {
        }
        private bool IsEngineHalted()
        {
            return false;
        }
        /// <summary>
        /// Each piece still in the side's pool, from 士 to 卒, is added once per count, so the draw
        /// is weighted. With 2 of one kind and 1 of another, the chances are 2/3 and 1/3.
        /// </summary>
        private global::App.Controls.ChessPiece RandomHiddenPiece(ChessManSideType side)
        {
            List<global::App.Controls.ChessPiece> pieces = new List<global::App.Controls.ChessPiece>();
            for (ChessManType type = ChessManType.士; type <= ChessManType.卒; type++)
            {
                int num = FrMain.Instance.GameBoard().Pool[(int)side, (int)type];
                for (int j = 0; j < num; j++)
                {
                    pieces.Add(new global::App.Controls.ChessPiece(side, type));
                }
            }
            return pieces[random.Next(pieces.Count)];
        }
        /// <summary>
        /// Returns true while play goes on and false once a result is recorded. bMate starts as
        /// "the side to move has no legal move", and in a simulation it can also become true from a
        /// run of losing scores. Whenever bMate holds, the side to move loses.
        /// </summary>
        private bool CheckGameEnd()
        {
            bool result = true;
            ChessManSideType sideToMove = CurrentSide();
            bool bMate = MoveValidator.HasNoLegalMove(sideToMove, Board().Pieces);
            if (Settings().InSimulateGame)
            {
                var redEngineName = AppRuntime.Config2.EngineConfigItemByGuid(SimulationState.RedSimulationEngine?.EngineConfig?.EngineGuid)?.Name;
                var blackEngineName = AppRuntime.Config2.EngineConfigItemByGuid(SimulationState.BlackSimulationEngine?.EngineConfig?.EngineGuid)?.Name;
                // The simulated-game draw rules come first: a NoEatCount above 120 on the node, or
                // no generals counted on the board.
                if (MoveTree.CurrentNode().Data.NoEatCount > 120)
                {
                    result = false;
                    DeclareDraw(redEngineName, blackEngineName);
                    return result;
                }
                if (global::App.Flyouts.Board.CountGenerals(Board().Pieces) == 0)
                {
                    result = false;
                    DeclareDraw(redEngineName, blackEngineName);
                    return result;
                }

                // A count larger than the current depth cannot come from the present line, for
                // example after stepping back, so it restarts from zero.
                if (lowScoreCount > MoveTree.GetCurrentDepth())
                {
                    lowScoreCount = 0;
                }
                // A node without a score counts as 0 and therefore as low. Example: with
                // SimulateGameLowAbsScoreMaxRound 10, a draw follows 20 consecutive low
                // half-moves.
                if (Math.Abs(MoveTree.CurrentNode().Data?.ThinkInfoData?.Score ?? 0) < Settings().SimulateGameLowAbsScore)
                {
                    lowScoreCount++;
                }
                else
                {
                    lowScoreCount = 0;
                }
                if (Settings().SimulateGameLowAbsScoreEnabled && lowScoreCount >= Settings().SimulateGameLowAbsScoreMaxRound * 2)
                {
                    result = false;
                    DeclareDraw(redEngineName, blackEngineName);
                    return result;
                }
                // A ConitinueCheckMoveCount above 20 on the node ends the game with the side to
                // move recorded as the winner.
                if (MoveTree.CurrentNode().Data.ConitinueCheckMoveCount > 20)
                {
                    result = false;
                    string resultText = BindingNames.ResourceKeys.BQ();
                    ClockControl.SetOtherClockStopped(true);
                    if (CurrentSide() == ChessManSideType.Red)
                    {
                        resultText = BindingNames.ResourceKeys.dB() + redEngineName + BindingNames.ResourceKeys.db() + blackEngineName + BindingNames.ResourceKeys.dC();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Red, resultText, false);
                        FrMain.Instance.ShowResult(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dc()), Colors.Blue, true);
                        SimulationState.Current().SetWinner(ChessManSideType.Red);
                    }
                    else
                    {
                        resultText = BindingNames.ResourceKeys.dB() + redEngineName + BindingNames.ResourceKeys.dD() + blackEngineName + BindingNames.ResourceKeys.dd();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Black, resultText, false);
                        FrMain.Instance.ShowResult(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dE()), Colors.Blue, true);
                        SimulationState.Current().SetWinner(ChessManSideType.Black);
                    }
                    return result;
                }

                // The depth test (more than twice the round count) ensures the walk of that many
                // parents never reaches past the root, so vCur stays non-null. Unscored nodes are
                // skipped but still step to the parent through finally, and at least two scored
                // nodes are needed.
                if (Settings().SimulateGameHighAbsScoreEnabled && MoveTree.CurrentNode().GetDepth() > Settings().SimulateGameHighAbsScoreMaxRound * 2)
                {
                    ChessManSideType movingSide = Board().SideToMove();
                    TreeNode<MoveNode> vCur = MoveTree.CurrentNode();
                    int scoredCount = 0;
                    int interruptCount = 0;
                    for (int i = 0; i < Settings().SimulateGameHighAbsScoreMaxRound * 2; i++)
                    {
                        try
                        {
                            if (vCur.Data?.ThinkInfoData?.Score == null)
                            {
                                continue;
                            }
                            double score = vCur.Data?.ThinkInfoData?.Score ?? 0;
                            double scoreForSide = ScoreForSide(movingSide, score);
                            // Any scored node that is either small in absolute value or favourable
                            // to the side to move stops the walk and blocks the loss. Example:
                            // threshold 500 with scores -600, -700, -550 for Red to move gives scoredCount =
                            // 3 and interruptCount = 0, so bMate becomes true.
                            if (Math.Abs(score) < Settings().SimulateGameHighAbsScore || scoreForSide > 0)
                            {
                                interruptCount++;
                                break;
                            }
                            scoredCount++;
                        }
                        finally
                        {
                            vCur = vCur.GetParent();
                        }
                    }
                    if (scoredCount >= 2 && interruptCount == 0)
                    {
                        bMate = true;
                    }
                }
            }
            if (Settings().InSimulateGame)
            {
                var redEngineName = AppRuntime.Config2.EngineConfigItemByGuid(SimulationState.RedSimulationEngine?.EngineConfig?.EngineGuid)?.Name;
                var blackEngineName = AppRuntime.Config2.EngineConfigItemByGuid(SimulationState.BlackSimulationEngine?.EngineConfig?.EngineGuid)?.Name;
                // A loss for the side to move in a simulation: Black to move means Red wins, Red
                // to move means Black wins.
                if (bMate)
                {
                    result = false;
                    string resultText = BindingNames.ResourceKeys.BQ();
                    ClockControl.SetOtherClockStopped(true);
                    if (CurrentSide() == ChessManSideType.Black)
                    {
                        resultText = BindingNames.ResourceKeys.dB() + redEngineName + BindingNames.ResourceKeys.db() + blackEngineName + BindingNames.ResourceKeys.dC();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Red, resultText, false);
                        FrMain.Instance.ShowResult(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dc()), Colors.Blue, true);
                        SimulationState.Current().SetWinner(ChessManSideType.Red);
                    }
                    else
                    {
                        resultText = BindingNames.ResourceKeys.dB() + redEngineName + BindingNames.ResourceKeys.dD() + blackEngineName + BindingNames.ResourceKeys.dd();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Black, resultText, false);
                        FrMain.Instance.ShowResult(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dE()), Colors.Blue, true);
                        SimulationState.Current().SetWinner(ChessManSideType.Black);
                    }
                    GameOver = true;
                }
            }
            else if (bMate)
            {
                // Outside simulations, when both sides are engine-played, the clock of the side to
                // move is stopped and the other side wins. Otherwise the result text, colour and
                // stopped clock depend on whether the side to move is the user's (the user lost)
                // or not (the user won).
                result = false;
                string resultText = BindingNames.ResourceKeys.BQ();
                if (BlackEngineEnabled() && RedEngineEnabled())
                {
                    if (CurrentSide() == Board().UserSide())
                    {
                        ClockControl.SetUserClockStopped(true);
                    }
                    else
                    {
                        ClockControl.SetOtherClockStopped(true);
                    }
                    if (CurrentSide() == ChessManSideType.Black)
                    {
                        resultText = BindingNames.ResourceKeys.de();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Red, resultText, false);
                        FrMain.Instance.ShowResult(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dc()), Colors.Blue, true);
                    }
                    else
                    {
                        resultText = BindingNames.ResourceKeys.dF();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Black, resultText, false);
                        FrMain.Instance.ShowResult(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dE()), Colors.Blue, true);
                    }
                }
                else if (CurrentSide() == Board().UserSide())
                {
                    if (Board().UserSide() == ChessManSideType.Red)
                    {
                        resultText = BindingNames.ResourceKeys.df();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Black, resultText, false);
                    }
                    else
                    {
                        resultText = BindingNames.ResourceKeys.dG();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Red, resultText, false);
                    }
                    ClockControl.SetUserClockStopped(true);
                    FrMain.Instance.ShowResult(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dg()), Colors.Brown, true);
                }
                else
                {
                    if (Board().UserSide() == ChessManSideType.Red)
                    {
                        resultText = BindingNames.ResourceKeys.dH();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Red, resultText, false);
                    }
                    else
                    {
                        resultText = BindingNames.ResourceKeys.dh();
                        RecordFiles.SaveResultAsync(MoveTree, WinSide.Black, resultText, false);
                    }
                    ClockControl.SetOtherClockStopped(true);
                    FrMain.Instance.ShowResult(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dI()), Colors.Brown, true);
                }

                GameOver = true;
            }
            return result;
        }
        /// <summary>
        /// Records a draw with both engine names, shows the same text as the result, and sets the
        /// simulation winner to ChessManSideType.Null.
        /// </summary>
        private void DeclareDraw(string redEngineName, string blackEngineName)
        {
            string resultText = BindingNames.ResourceKeys.dB() + redEngineName + BindingNames.ResourceKeys.di() + blackEngineName + BindingNames.ResourceKeys.dJ();
            RecordFiles.SaveResultAsync(MoveTree, WinSide.Draw, resultText, false);
            FrMain.Instance.ShowResult(resultText, Colors.Brown, true);
            SimulationState.Current().SetWinner(ChessManSideType.Null);
        }
        /// <summary>
        /// Scores are read from Red's point of view: Black negates them, while Red and Null keep
        /// them. Example: +150 becomes -150 for Black.
        /// </summary>
        public double ScoreForSide(ChessManSideType side, double score)
        {
            double result = score;
            switch (side)
            {
                case ChessManSideType.Black:
                    result = 0 - score;
                    break;
                case ChessManSideType.Null:
                    break;
                case ChessManSideType.Red:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Undoes moves. Outside analysis mode, if the user is to move, two half-moves are undone
        /// so the user stays to move; a user playing Red at depth 4 goes back to depth 2 with Red
        /// to move. The side to move is flipped with each MoveBack. The board then shows
        /// BuildFullMoveText when the depth is above zero, followed by CurrentMoveText.
        /// </summary>
        public void CommitTurn(bool bDontChangeDisplay = false)
        {
            bool advance = ShouldAdvance(bDontChangeDisplay);
            if (advance)
            {
                if (CurrentSide() == Board().UserSide() && !Settings().IsAnalysisMode)
                {
                    CurrentSide(global::App.Controls.ChessPiece.Opposite(CurrentSide()));
                    MoveTree.MoveBack();
                }
                CurrentSide(global::App.Controls.ChessPiece.Opposite(CurrentSide()));
                MoveTree.MoveBack();
                if (MoveTree.GetCurrentDepth() > 0)
                {
                    Board().ShowPosition(BuildFullMoveText());
                }
                Board().ShowPosition(CurrentMoveText());
                FrMain.Instance.ShowMoves();
                FrMain.Instance.RefreshCommands(false);
            }
            if (Settings().IsAnalysisMode)
            {
                RequestEngineMove();
            }
        }
        /// <summary>
        /// Decides whether CommitTurn may undo. When the user is to move outside analysis mode, the
        /// depth must be above 1 because two moves are undone; otherwise a depth above 0 is enough.
        /// With a MoveSource in analysis mode, bDontChangeDisplay or an empty pending list forces
        /// true, and a board equal to the first pending position forces false.
        /// </summary>
        public bool ShouldAdvance(bool bDontChangeDisplay = false)
        {
            bool flag = false;
            if (Board().UserSide() != CurrentSide() || Settings().IsAnalysisMode)
            {
                if (MoveTree.GetCurrentDepth() > 0)
                {
                    flag = true;
                }
                if (MoveSource != null && Settings().IsAnalysisMode)
                {
                    if (bDontChangeDisplay)
                    {
                        flag = true;
                    }
                    else if (MoveTree.GetCurrentDepth() == 0 || MoveSource.PendingPositions.Count == 0)
                    {
                        flag = true;
                    }
                    else if (global::App.Flyouts.Board.SameBoard(new global::App.Flyouts.Board(Board().Pieces, Board().Pool, CurrentSide()), MoveSource.PendingPositions[0], false))
                    {
                        flag = false;
                    }
                }
            }
            else if (MoveTree.GetCurrentDepth() > 1)
            {
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// Called after every applied move and every loaded position. With both sides present on
        /// the board, it runs CheckGameEnd and either hands the position to SendToEngines or stops
        /// all engines; without both sides it stops them. Board().MoveTaken is reset first.
        /// </summary>
        public void RequestEngineMove()
        {
            log.Info(BindingNames.ResourceKeys.dj());
            // A move source with no pending positions has ClearPositions() called before anything else.
            if (MoveSource != null && MoveSource.PendingPositions.Count == 0)
            {
                MoveSource?.ClearPositions();
            }
            Board().MoveTaken = false;
            if (IsEngineHalted())
            {
                _ = FrMain.Instance.Dispatcher.RunAsync(CoreDispatcherPriority.Low, ShowEngineHaltedNotice);
            }
            else
            {
                if (global::App.Flyouts.Board.HasBothSides(Board().Pieces))
                {
                    bool playGoesOn = CheckGameEnd();
                    if (playGoesOn)
                    {
                        SendToEngines(ActiveGameId);
                    }
                    else
                    {
                        log.Info(BindingNames.ResourceKeys.dK());
                        StopAllEngines();
                    }
                }
                else
                {
                    log.Info(BindingNames.ResourceKeys.dk());
                    StopAllEngines();
                }
            }
            log.Info(BindingNames.ResourceKeys.dL());
        }

        /// <summary>
        /// Works in three phases. First, engines of the side not to move that are not pondering are
        /// stopped and may start a background search. Next, outside analysis mode, a book move is
        /// tried if the side to move is engine-played or a simulation runs. Last, each engine for
        /// the side to move starts searching unless a book move was played.
        /// </summary>
        private void SendToEngines(Guid guid)
        {
            log.Info(BindingNames.ResourceKeys.dl());
            if (guid != ActiveGameId)
            {
                log.Info(BindingNames.ResourceKeys.DX());
                log.Info(BindingNames.ResourceKeys.dM());
                return;
            }
            bool bookMovePlayed;
            foreach (global::App.EngineHost.EngineWrapper item in ThinkingEngines())
            {
                if (global::Pages.EngineExtensions.HasInnerTarget(item) && !item.IsPondering)
                {
                    item.StopSearch();
                    // A background search starts only when no engine plays the side to move and
                    // BackgroudThink is on. With BackgroudThinkOnlyWhenBookNoMoves it also needs
                    // the last turn to have had no book move.
                    if (CurrentEngines().Count == 0 && Settings().BackgroudThink)
                    {
                        if (Settings().BackgroudThinkOnlyWhenBookNoMoves)
                        {
                            if (!BookAllowed())
                            {
                                string position = CurrentMoveText();
                                item.StartSearch(false, position, null);
                            }
                        }
                        else
                        {
                            string position = CurrentMoveText();
                            item.StartSearch(false, position, null);
                        }
                    }
                }
            }
            bookMovePlayed = false;
            if (!Settings().IsAnalysisMode)
            {
                // && binds tighter than ||, so this is true for Red to move with the Red engine
                // on, Black to move with the Black engine on, or any simulation.
                if (CurrentSide() == ChessManSideType.Red && redEngineEnabled || (CurrentSide() == ChessManSideType.Black && blackEngineEnabled || AppRuntime.Config2.InSimulateGame))
                {
                    bookMovePlayed = TryBookMove();
                }
            }
            foreach (global::App.EngineHost.EngineWrapper item in CurrentEngines())
            {
                if (global::Pages.EngineExtensions.HasInnerTarget(item))
                {
                    if (Settings().IsAnalysisMode)
                    {
                        log.Warn(BindingNames.ResourceKeys.dm());
                        item.StopSearch();
                    }
                    // Set once per usable engine, so if no engine for the side to move has an
                    // inner target, bookAllowed keeps its previous value.
                    SetBookAllowed(bookMovePlayed);
                    if (!bookMovePlayed)
                    {
                        item.StartSearch(false, CurrentMoveText(), null);
                    }
                }
                else
                {
                    log.Warn(BindingNames.ResourceKeys.dN());
                }
            }
            log.Info(BindingNames.ResourceKeys.dM());
        }

        /// <summary>
        /// Beyond LeaveOBKStep full moves, only cloud end-move lookups continue; otherwise no book
        /// is used. Book order is: local books (if UseOBK), the cloud book first or last according
        /// to UseCloudBookFirstly, and a cloud-engine entry at the very front when the first active
        /// engine's host is a CloudEngineClient. Enabled books are tried in that order, the first
        /// one that schedules a move wins, and any exception gives false.
        /// </summary>
        private bool TryBookMove()
        {
            try
            {
                log.Info(BindingNames.ResourceKeys.dn());
                bool bUseCloudEndMove = false;
                if (MoveNumber() > Settings().LeaveOBKStep)
                {
                    if (Settings().UseCloudEndMove)
                    {
                        bUseCloudEndMove = true;
                    }
                    else
                    {
                        FrMain.Instance.ShowBookState(BindingNames.ResourceKeys.BQ());
                        return false;
                    }
                }
                DateTime dt_start = DateTime.Now;
                bool bSend = false;
                List<OpenbookConfigItem> books = new List<OpenbookConfigItem>();
                if (Settings().UseOBK)
                {
                    books.AddRange(Settings().Openbooks);
                }

                if (Settings().CloudBook != null)
                {
                    if (Settings().UseCloudBookFirstly)
                    {
                        books.Insert(0, Settings().CloudBook);
                    }
                    else
                    {
                        books.Add(Settings().CloudBook);
                    }
                }

                if (Settings().UseCloudEngineBook)
                {
                    if (ActiveEngines().FirstOrDefault()?.Host is global::App.EngineHost.CloudEngineClient)
                    {
                        books.Insert(0, new OpenbookConfigItem
                        {
                            FilePath = BindingNames.ResourceKeys.dO(),
                            Enabled = true
                        });
                    }
                }

                for (int i = 0; i < books.Count; i++)
                {
                    if (books[i].Enabled)
                    {
                        bSend = TryBookMoveFrom(books[i], bUseCloudEndMove);
                        if (bSend)
                        {
                            break;
                        }
                    }
                }
                if (!bSend)
                {
                    FrMain.Instance.ShowBookState(BindingNames.ResourceKeys.BQ());
                }
                DateTime dt_end = DateTime.Now;
                log.Info(string.Format(BindingNames.ResourceKeys.@do(), bSend, dt_end - dt_start));
                return bSend;
            }
            catch (Exception ee)
            {
                log.Error(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dP()) + BindingNames.ResourceKeys.cS() + ee.Message, ee);
                return false;
            }
            finally
            {
                log.Info(BindingNames.ResourceKeys.dp());
            }
        }

        /// <summary>
        /// Among the book's candidates, the first move that is legal and has been repeated fewer
        /// than 3 times is scheduled on the board after a delay. Returns false if none qualifies or
        /// the lookup throws.
        /// </summary>
        private bool TryBookMoveFrom(OpenbookConfigItem book, bool bUseCloudEndMove)
        {
            try
            {
                var situation = new global::App.Flyouts.Board(Board().Pieces, Board().Pool, CurrentSide());
                List<string> list = global::Pages.OpenbookLoader.GetMoveStrings(situation, book, bUseCloudEndMove);
                log.Info(BindingNames.ResourceKeys.dQ() + list.Count.ToString());
                bool found = false;
                foreach (string move in list)
                {
                    bool legal = MoveValidator.IsLegalMove(Board().Pieces, CurrentSide(), move, true);
                    int repeats = CountRepetitions(move);
                    if (legal && repeats < 3)
                    {
                        found = true;
                        log.Info(BindingNames.ResourceKeys.dq() + found.ToString());
                        // The configured delay counts from the start of the turn. Example: a 3 s
                        // setting with 1200 ms already elapsed waits 1800 ms; with 5000 ms elapsed
                        // the delay is clamped to 1 ms.
                        double delayms = Settings().RandomOpenBooDelaySeconds * 1000 - (int)(DateTime.Now - TurnStartTime()).TotalMilliseconds;
                        if (delayms < 1)
                        {
                            delayms = 1;
                        }
                        Board().PlayMoveAfterDelay(new global::Pages.PendingMove { Move = move }, delayms, null);
                        IdleSeconds = 0;
                        FrMain.Instance.ShowBookState(BindingNames.ResourceKeys.dR());
                        break;
                    }
                }
                return found;
            }
            catch (Exception ee)
            {
                log.Error(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dP()) + BindingNames.ResourceKeys.cS() + ee.Message, ee);
                return false;
            }
            finally
            {
                log.Info(BindingNames.ResourceKeys.dp());
            }
        }
        /// <summary>
        /// Counts earlier nodes where the candidate move was played right after the current node's
        /// move, walking back toward the root. The walk stops at a node that records a captured
        /// piece, and before depth 1, so only the stretch since the last capture is searched.
        /// </summary>
        private int CountRepetitions(string move)
        {
            int count = 0;
            TreeNode<MoveNode> node = MoveTree.CurrentNode();

            string lastMove = node.Data.MoveStr;
            while (node.GetDepth() > 1 && node.Data.EatedChessMan == null)
            {
                if (node.Data.MoveStr == move && node.GetParent().Data.MoveStr == lastMove)
                {
                    count++;
                }
                node = node.GetParent();
            }
            return count;
        }

        /// <summary>
        /// With analysis mode or both engines on, the label names the side to move. With one engine
        /// it names that engine's side, and with none it is the BQ() text.
        /// </summary>
        public string GetTurnLabel()
        {
            string label = BindingNames.ResourceKeys.BQ();
            if (Settings().IsAnalysisMode || (RedEngineEnabled() && BlackEngineEnabled()))
            {
                switch (CurrentSide())
                {
                    case ChessManSideType.Red:
                        label = global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dr()) + BindingNames.ResourceKeys.cv();
                        break;
                    case ChessManSideType.Black:
                        label = global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dS()) + BindingNames.ResourceKeys.cv();
                        break;
                    default:
                        break;
                }
            }
            else if (RedEngineEnabled())
            {
                label = global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dr()) + BindingNames.ResourceKeys.cv();
            }
            else if (BlackEngineEnabled())
            {
                label = global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dS()) + BindingNames.ResourceKeys.cv();
            }
            return label;
        }
        /// <summary>
        /// Sets the side to move to the opposite of the moved piece's side rather than toggling, so
        /// it is correct even if the side was already out of step.
        /// </summary>
        private void SwitchSideAfter(BoardPiece piece)
        {
            CurrentSide(global::App.Controls.ChessPiece.Opposite(piece.Side()));
        }
        /// <summary>
        /// Position text built from the live board, pool, side to move, fenCounter and MoveNumber.
        /// OnMoveCompleted stores it when the last position is to be restored at start-up.
        /// </summary>
        public string GetPositionHash()
        {
            return global::App.Flyouts.Board.BuildFenText(Board().Pieces, Board().Pool, CurrentSide(), fenCounter, MoveNumber());
        }

        public string StatusText()
        {
            return statusText;
        }
        public void StatusText(string value)
        {
            statusText = value;
        }

        public global::App.BoardThemes.ThemedBoardConfig ThinkInfoTarget()
        {
            return thinkInfoTarget;
        }
        public void ThinkInfoTarget(global::App.BoardThemes.ThemedBoardConfig value)
        {
            thinkInfoTarget = value;
        }

        public bool BookAllowed()
        {
            return bookAllowed;
        }
        private void SetBookAllowed(bool value)
        {
            bookAllowed = value;
        }

        public double ElapsedThinkTime()
        {
            return elapsedThinkTime;
        }
        /// <summary>
        /// Each set posts UpdateThinkTimeStatus to run when the UI dispatcher is idle, so the
        /// status text follows the value.
        /// </summary>
        public void ElapsedThinkTime(double value)
        {
            elapsedThinkTime = value;
            _ = FrMain.Instance.Dispatcher.RunIdleAsync(new IdleDispatchedHandler(UpdateThinkTimeStatus));
        }

        private void ShowEngineHaltedNotice()
        {
            try
            {
                foreach (global::App.EngineHost.EngineWrapper item in CurrentEngines())
                {
                    if (global::Pages.EngineExtensions.HasInnerTarget(item))
                    {
                        item.StopSearch();
                    }
                }
                foreach (global::App.EngineHost.EngineWrapper item in ActiveEngines())
                {
                    TextBlock notice = new TextBlock();
                    notice.Foreground = FrMain.Instance.StatusTextBlock().Foreground;
                    notice.FontSize = 13;
                    notice.Margin = new Thickness(0, 5, 0, 5);
                    notice.TextWrapping = TextWrapping.NoWrap;
                    notice.Text = BindingNames.ResourceKeys.dT();
                    (item.EngineConfig.ListBoxEngineThinkingInfo as ListBox)?.Items?.Insert(0, notice);
                }
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// A zero time shows only the label; any other value is appended after the cT() text.
        /// </summary>
        private void UpdateThinkTimeStatus(IdleDispatchedHandlerArgs args)
        {
            if (elapsedThinkTime == 0)
            {
                FrMain.Instance.ShowThinkTime(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dt()));
                return;
            }
            FrMain.Instance.ShowThinkTime(global::Pages.Localizer.GetText(BindingNames.ResourceKeys.dt()) + BindingNames.ResourceKeys.cT() + elapsedThinkTime.ToString());
        }
    }
}
