// The engine adapters' base EngineBase ("MyUciEngineImpl" in EngineExtensions) and
// EngineOptions.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Encryption;
using Engines;
using IxreVik.Game.Chess;
using App.Flyouts;
using log4net;
using Windows.UI.Core;
using ResourceKeys = BindingNames.ResourceKeys;

namespace App.EngineHost
{
    /// <summary>What an engine is built again from after it died.</summary>
    internal class EngineOptions
    {
        public GameSession Session;
        public EngineSetting Setting;
        public string Name;
        public string Arguments;
        public EngineType Type;
    }

    /// <summary>
    /// An engine program in a host: a local process, or the cloud connection for a Cloud engine.
    /// Commands go out in order from one thread; reply lines come back through the adapter's
    /// TransformOutput and HandleOutput, and the base reads the search-info and best-move lines
    /// into the think info and the move the session plays.
    /// </summary>
    internal abstract class EngineBase : Engine, Pages.EngineControl, IDisposable
    {
        private static readonly Random random = new Random();
        private readonly Guid id = Guid.NewGuid();
        private readonly EngineOptions options;
        private readonly Pages.IEngineHost host;
        private readonly BlockingCollection<string> commands = new BlockingCollection<string>();
        private readonly Thread sender;
        private readonly object searchLock = new object();
        private EngineWrapper owner;
        private bool nonStandard;
        private bool disposed;
        private bool pondering;
        private bool background;
        // Searches sent whose best move has not come back. Every search gets one best move, so
        // only the reply that brings this to zero belongs to the last search.
        private int searches;
        // The last search's position; null once it was stopped or answered.
        private string searching;
        // The position of the reply being read, for OnSearchUpdate (reader thread only).
        private string answered;
        private int score;

        public ILog Log { get; set; }
        public GameSession Session { get { return options.Session; } }
        public string Name { get { return options.Name; } }
        /// <summary>Set only by the engine's activation answer (OnOutput).</summary>
        public bool Activated { get; private set; }
        public DateTime GoStartTime { get; set; }
        public string GoPosition { get; set; }
        /// <summary>The position searched: FEN, cz, the moves joined by cv.</summary>
        public string Position { get; private set; }
        /// <summary>Banned moves: moves the engine must not play here.</summary>
        public List<string> Moves { get; private set; } = new List<string>();

        /// <summary>
        /// Starts the host at once (the probe writes right after construction). The engine's
        /// EngineType comes from the engine item its setting names; a Cloud engine's name is the
        /// server address.
        /// </summary>
        protected EngineBase(GameSession session, EngineWrapper wrapper, EngineSetting setting, string name, string arguments)
        {
            EngineType type = AppRuntime.Config2?.EngineConfigItemByGuid(setting.EngineGuid)?.EngineType ?? EngineType.UCI;
            options = new EngineOptions { Session = session, Setting = setting, Name = name, Arguments = arguments, Type = type };
            owner = wrapper;
            Log = MyLogManager.GetLogger(GetType().FullName);
            host = type == EngineType.Cloud ? new CloudEngineClient(id, this) : new ProcessEngine(id, this);
            host.AddOutputHandler(OnOutput);
            host.AddErrorHandler(OnError);
            if (host is CloudEngineClient cloud)
            {
                cloud.UploadConfig(name, arguments);
            }
            else
            {
                ((ProcessEngine)host).StartProcess(name, arguments);
            }
            sender = new Thread(SendQueued) { IsBackground = true };
            sender.Start();
        }

        /// <summary>
        /// The adapter the type has a place for: UCI_PF the encrypted one, UCI and Cloud the plain
        /// one; started.
        /// </summary>
        public static EngineBase Create(EngineOptions options, EngineWrapper wrapper)
        {
            EngineBase engine = options.Type == EngineType.UCI_PF
                ? new EncryptedEngine(options.Session, wrapper, options.Setting, options.Name, options.Arguments)
                : new GameEngine(options.Session, wrapper, options.Setting, options.Name, options.Arguments);
            engine.StartEngine();
            return engine;
        }

        public EngineOptions GetOptions()
        {
            return new EngineOptions { Session = options.Session, Setting = options.Setting, Name = options.Name, Arguments = options.Arguments, Type = options.Type };
        }

        public Pages.IEngineHost GetHost()
        {
            return host;
        }

        public abstract bool StartEngine();
        public abstract void SendHashSize(int size);
        public abstract void SendThreads(int threads);
        public abstract void SendBookPath(string path);
        public abstract void SendNetworkPath(string path);
        public abstract void SendPondering(bool enabled);
        public abstract void SendNewGame();
        public abstract void SendShowCurrLine(bool enabled);
        public abstract void SendStop();
        /// <summary>The engine goes on with its ponder search as the real one.</summary>
        protected abstract void SendPonderHit();
        /// <summary>Ends the engine program; sent only when the engine is disposed.</summary>
        protected abstract void SendQuit();
        protected abstract void SendPosition(string position);
        protected abstract void SendGo();
        protected abstract void SendDepth(bool ponder, int depth);
        protected abstract void SendMoveTime(bool ponder, double time);
        protected abstract void SendTimeWithDepth(bool ponder, double time, int depth);
        protected abstract void SendTimedSearch(bool ponder, double time, int movesToGo);
        protected abstract void SendClockSearch(bool ponder, double time, double opponentTime, double increment);

        /// <summary>On: scores come as the UCI-style pair (centipawn or mate word, number).</summary>
        protected void SetNonStandard(bool on)
        {
            nonStandard = on;
        }

        protected int NormalizeThreads(int threads)
        {
            return Math.Max(1, Math.Min(threads, Environment.ProcessorCount));
        }

        protected void SendCommand(string command)
        {
            try
            {
                commands.Add(command);
            }
            catch (InvalidOperationException)
            {
                // disposed: the queue is closed
            }
        }

        protected void SendCommandNow(string command)
        {
            HandleCommand(command, command);
        }

        /// <summary>Writes one command line to the host.</summary>
        protected virtual void HandleCommand(string command, string description)
        {
            Log.Debug(description);
            try
            {
                if (host is CloudEngineClient cloud)
                {
                    cloud.SendCommand(command);
                }
                else
                {
                    ((ProcessEngine)host).WriteInput(command);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        protected virtual string TransformOutput(string line)
        {
            return line;
        }

        /// <summary>
        /// Reads search-info lines (apN: the score, and the line's first move after the line
        /// word) and best-move lines (apM and the move; without a move, or the no-move reply,
        /// there is none). True when the line was one of them.
        /// </summary>
        // The words of the public engine protocols (UCI, UCCI) that search-info lines and the
        // no-move reply carry.
        internal const string ScoreWord = "score", CentipawnWord = "cp", MateWord = "mate", LineWord = "pv", NoMoveReply = "nobestmove";

        protected virtual bool HandleOutput(ref string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return false;
            }
            bool best = words[0] == ResourceKeys.apM() || words[0] == NoMoveReply;
            if (!best && words[0] != ResourceKeys.apN())
            {
                return false;
            }
            string move = null;
            if (best)
            {
                move = words[0] == ResourceKeys.apM() && words.Length > 1 ? words[1] : null;
            }
            else
            {
                ReadScore(words);
                int at = Array.IndexOf(words, LineWord);
                move = at > 0 && at + 1 < words.Length ? words[at + 1] : null;
            }
            lock (searchLock)
            {
                if (best && searches > 0)
                {
                    searches--;
                }
                answered = (best ? searches == 0 : searches == 1) ? searching : null;
                if (best && searches == 0)
                {
                    searching = null;
                    pondering = false;
                }
            }
            if (answered != null && (best || move != null))
            {
                OnSearchUpdate(move, best, score, id);
            }
            return true;
        }

        private void ReadScore(string[] words)
        {
            int at = Array.IndexOf(words, ScoreWord);
            if (at < 0 || at + 1 >= words.Length)
            {
                return;
            }
            if (!nonStandard)
            {
                int.TryParse(words[at + 1], out score);
            }
            else if (at + 2 < words.Length && int.TryParse(words[at + 2], out int n))
            {
                if (words[at + 1] == CentipawnWord)
                {
                    score = n;
                }
                else if (words[at + 1] == MateWord)
                {
                    score = n > 0 ? 30000 - n : -30000 - n;
                }
            }
        }

        protected virtual void OnActivated(bool activated)
        {
            Activated = activated;
        }

        /// <summary>
        /// A search-info line (best false: its first move) or the best move (null: none) of the last
        /// search, with the score for the side to move. The session takes them on its thread.
        /// </summary>
        protected virtual void OnSearchUpdate(string move, bool best, int value, Guid engine)
        {
            GameSession session = Session;
            string position = answered;
            if (session == null)
            {
                return;
            }
            MoveNode.ThinkInfo info = new MoveNode.ThinkInfo { Score = SideToMove(position) == ChessManSideType.Black ? -value : value, Move = move };
            _ = session.Board().Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => Deliver(session, position, info, best));
        }

        /// <summary>
        /// Only an engine that plays the side to move of the position the session still shows, out
        /// of analysis mode, gives think info and moves. The move is played after the engine delay
        /// (a random time between the least and most delay, less the time the turn has taken).
        /// </summary>
        private void Deliver(GameSession session, string position, MoveNode.ThinkInfo info, bool best)
        {
            try
            {
                if (session.Settings().IsAnalysisMode || owner == null || position != session.CurrentMoveText() || !session.CurrentEngines().Contains(owner))
                {
                    return;
                }
                if (!best)
                {
                    FrMain.Instance.bestThinkInfo = info;
                    return;
                }
                if (info.Move == null || !MoveValidator.IsLegalMove(session.Board().Pieces, session.CurrentSide(), info.Move, true))
                {
                    return;
                }
                FrMain.Instance.lastThinkInfo = info;
                Config config = session.Settings();
                double delay = (config.MinEngineDelaySeconds + random.NextDouble() * Math.Max(0, config.MaxEngineDelaySeconds - config.MinEngineDelaySeconds)) * 1000 - (DateTime.Now - session.TurnStartTime()).TotalMilliseconds;
                session.Board().PlayMoveAfterDelay(new Pages.PendingMove { Move = info.Move }, Math.Max(1, delay), null);
                session.IdleSeconds = 0;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        private static ChessManSideType SideToMove(string position)
        {
            FenInfo fen = Board.ParseFen(position);
            return Board.ParseSide(fen.SideToMove, fen.Moves);
        }

        private void SendQueued()
        {
            foreach (string command in commands.GetConsumingEnumerable())
            {
                HandleCommand(command, command);
            }
        }

        private void OnOutput(string line)
        {
            // null: the end of the engine's output
            if (line == null || disposed)
            {
                return;
            }
            try
            {
                string read = TransformOutput(line);
                // The activation answer counts only as it comes out of the adapter's transform (for
                // EncryptedEngine: decrypted with the key that only the app's private key unwraps);
                // the same text in plain does not activate.
                if (!Activated && read != line && read.Equals(ResourceKeys.aPN(), StringComparison.InvariantCultureIgnoreCase))
                {
                    OnActivated(true);
                    return;
                }
                HandleOutput(ref read);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        private void OnError(string line)
        {
            if (line != null)
            {
                Log.Warn(line);
            }
        }

        /// <summary>
        /// The search form follows the settings: analysis without limit; else step time and
        /// depth, step time (seconds), depth, or the two clocks and the increment.
        /// </summary>
        private void Search(bool ponder)
        {
            Config config = AppSettings.Current;
            if (config.IsAnalysisMode)
            {
                SendGo();
            }
            else if (config.ExactStepTime_Enabled && config.Depth_Enabled)
            {
                SendTimeWithDepth(ponder, config.ExactStepTime * 1000, config.Depth);
            }
            else if (config.ExactStepTime_Enabled)
            {
                SendMoveTime(ponder, config.ExactStepTime * 1000);
            }
            else if (config.Depth_Enabled)
            {
                SendDepth(ponder, config.Depth);
            }
            else
            {
                bool red = SideToMove(Position) == ChessManSideType.Red;
                TimeSpan own = red ? Session.RedRemainingTime() : Session.BlackRemainingTime();
                TimeSpan other = red ? Session.BlackRemainingTime() : Session.RedRemainingTime();
                SendClockSearch(ponder, own.TotalMilliseconds, other.TotalMilliseconds, config.AddTimePerStep * 1000);
            }
        }

        void Pages.EngineControl.StartSearch(bool ponder, string position, string banned)
        {
            lock (searchLock)
            {
                if (pondering && !ponder && position == searching)
                {
                    pondering = false;
                    SendPonderHit();
                    return;
                }
                if (searches > 0)
                {
                    SendStop();
                }
                Position = position;
                Moves = (banned ?? string.Empty).Split(new[] { ResourceKeys.cv() }, StringSplitOptions.RemoveEmptyEntries).ToList();
                searching = position;
                pondering = ponder;
                SendPosition(position);
                Search(ponder);
                searches++;
            }
        }

        void Pages.EngineControl.StopSearch()
        {
            lock (searchLock)
            {
                searching = null;
                pondering = false;
                if (searches > 0)
                {
                    SendStop();
                }
            }
        }

        /// <summary>
        /// Ends the search and starts a new game; an engine just restarted (false) first gets the
        /// setting's hash size and threads again.
        /// </summary>
        void Pages.EngineControl.StartNewGame(bool startCompute)
        {
            ((Pages.EngineControl)this).StopSearch();
            if (!startCompute && options.Setting.HashSize > 0)
            {
                SendHashSize(options.Setting.HashSize);
            }
            if (!startCompute && options.Setting.ThreadNumber > 0)
            {
                SendThreads(options.Setting.ThreadNumber);
            }
            SendNewGame();
        }

        void Pages.EngineControl.SetBackgroundThinking(bool on)
        {
            if (on != background)
            {
                background = on;
                SendPondering(on);
            }
        }

        void Pages.EngineControl.SetHashSize(int hashSize)
        {
            SendHashSize(hashSize);
        }

        void Pages.EngineControl.SetThreads(int threads)
        {
            SendThreads(threads);
        }

        /// <summary>No book answer: book moves come only from the cloud server, and none answers here.</summary>
        string Pages.EngineControl.QueryBookItems(List<string> keys)
        {
            return null;
        }

        Pages.EngineState Pages.EngineControl.GetHostState()
        {
            return host.GetStatus();
        }

        DateTime Pages.EngineControl.GetStartTime()
        {
            try
            {
                return host is CloudEngineClient cloud ? cloud.GetStartedAt() : ((ProcessEngine)host).GetStartTime();
            }
            catch (InvalidOperationException)
            {
                return DateTime.MinValue;
            }
        }

        EngineWrapper Pages.EngineControl.Owner { get { return owner; } set { owner = value; } }
        EngineSetting Pages.EngineControl.EngineConfig { get { return options.Setting; } set { options.Setting = value; } }
        string Pages.EngineControl.ProgramPath { get { return options.Name; } }
        EngineType Pages.EngineControl.EngineKind { get { return options.Type; } }
        bool Pages.EngineControl.IsPondering { get { return pondering; } }
        Guid Pages.EngineControl.Id { get { return id; } }
        Pages.IEngineHost Pages.EngineControl.Host { get { return host; } }

        // EngineProxy forwards these too; nothing calls them.
        Pages.EngineProfile Pages.EngineControl.Profile { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        string Pages.EngineControl.Path { get { throw new NotSupportedException(); } }
        bool Pages.EngineControl.IsRunning { get { throw new NotSupportedException(); } }
        bool Pages.EngineControl.IsActive { get { throw new NotSupportedException(); } }
        string Pages.EngineControl.Description { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        bool Pages.EngineControl.IsEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        void Pages.EngineControl.Start() { throw new NotSupportedException(); }
        void Pages.EngineControl.Stop() { throw new NotSupportedException(); }
        void Pages.EngineControl.Release() { throw new NotSupportedException(); }
        void Pages.EngineControl.Refresh() { throw new NotSupportedException(); }
        void Pages.EngineControl.Pause() { throw new NotSupportedException(); }
        bool Pages.EngineControl.HasPendingWork() { throw new NotSupportedException(); }
        void Pages.EngineControl.Save() { throw new NotSupportedException(); }
        void Pages.EngineControl.Apply(string m) { throw new NotSupportedException(); }
        void Pages.EngineControl.SetOutputPath(string path) { throw new NotSupportedException(); }
        void Pages.EngineControl.SetName(string name) { throw new NotSupportedException(); }
        void Pages.EngineControl.SetDescription(string description) { throw new NotSupportedException(); }
        void Pages.EngineControl.SetEnabled(bool enabled) { throw new NotSupportedException(); }
        void Pages.EngineControl.Open() { throw new NotSupportedException(); }
        void Pages.EngineControl.SetReady(bool ready) { throw new NotSupportedException(); }
        void Pages.EngineControl.Execute(string m, string o, string p) { throw new NotSupportedException(); }

        /// <summary>
        /// Idempotent (RestartEngine and AttachEngine both dispose the engine they replace): asks
        /// a running engine to end, lets the queued commands go out, then stops the host.
        /// </summary>
        public void Dispose()
        {
            lock (searchLock)
            {
                if (disposed)
                {
                    return;
                }
                disposed = true;
                searching = null;
            }
            try
            {
                if (!host.HasExited())
                {
                    SendQuit();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
            commands.CompleteAdding();
            sender.Join(3000);
            host.RemoveOutputHandler(OnOutput);
            host.RemoveErrorHandler(OnError);
            host.Stop();
        }
    }
}
