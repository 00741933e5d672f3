/*
 * Drives an engine whose output is filtered: HandleOutput passes on only lines starting with apk
 * or apL, after two case-insensitive regex rewrites, and discards the rest. Positions are sent as
 * a FEN without its move list, followed by one command per move. Every search is a limit command
 * followed by amV. Time limits are the time arguments divided by 1000. Ponder flags are ignored,
 * and StartEngine does no handshake.
 */
using System;
using System.Text.RegularExpressions;
using IxreVik.Game.Chess;
using App.EngineHost;
using App.Flyouts;
using log4net;
using ResourceKeys = BindingNames.ResourceKeys;

namespace Engines
{
    class TimedEngine : EngineBase
    {
        private ILog _log = MyLogManager.GetLogger(ResourceKeys.apj());
        public TimedEngine(GameSession session, EngineWrapper wrapper, EngineSetting setting, string name, string arguments) : base(session, wrapper, setting, name, arguments)
        {
            this.SetNonStandard(true);
            _log = MyLogManager.GetLogger(ResourceKeys.apK() + Name);
        }
        protected override bool HandleOutput(ref string line)
        {
            if(line.StartsWith(ResourceKeys.apk(), StringComparison.InvariantCultureIgnoreCase) || line.StartsWith(ResourceKeys.apL(), StringComparison.InvariantCultureIgnoreCase)  ) 
            {
                // The two rewrites run in order on the same line, so the second sees the result of
                // the first.
                line = Regex.Replace(line, ResourceKeys.apl(), ResourceKeys.apM(), RegexOptions.IgnoreCase);
                line = Regex.Replace(line, ResourceKeys.apm(), ResourceKeys.apN(), RegexOptions.IgnoreCase);
                return base.HandleOutput(ref line);//intercept the response of engine
            }
            // All other lines are swallowed here.
            return false;
        }
        public override bool StartEngine()
        {
            return true;
        }
        public override void SendHashSize(int size)
        {
            this.SendCommand(ResourceKeys.apn() + size.ToString());
        }
        public override void SendThreads(int threads)
        {
            threads = NormalizeThreads(threads);
            this.SendCommand(ResourceKeys.apO() + threads.ToString());
        }

        public override void SendBookPath(string path)
        {
            this.SendCommand(ResourceKeys.aPT() + path);
        }

        public override void SendNetworkPath(string path)
        {
            this.SendCommand(ResourceKeys.aPt() + path);
        }

        public override void SendPondering(bool enabled)
        {
            // do nothing
        }

        public override void SendNewGame()
        {
            this.SendCommand(ResourceKeys.apo());
        }

        public override void SendShowCurrLine(bool enabled)
        {
            // The enabled flag is ignored; the same command is sent either way.
            this.SendCommand(ResourceKeys.apP());
        }


        protected override void SendPonderHit()
        {
            // do nothing
        }
        protected override void SendQuit()
        {
            this.SendCommand(ResourceKeys.aig());
        }

        public override void SendStop()
        {
            this.SendCommand(ResourceKeys.aPO());
        }
        protected override void SendPosition(string position)
        {
            FenInfo parts = Board.ParseFen(position);
            // Splitting on spaces with empty entries removed means extra spaces produce no empty
            // move commands.
            string[] moves = parts.Moves.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Rebuilds the FEN from its fields without the move list, which is sent move by move
            // below.
            string fen = Board.BuildFen(parts.Placement, parts.SideToMove, parts.Castling, parts.HalfMoveClock, parts.FullMoveNumber);
            this.SendCommand(ResourceKeys.app() + fen);

            foreach(string move in moves)
            {
                this.SendCommand(ResourceKeys.apQ() + move);
            }
        }

        protected override void SendGo()
        {
            // A bare go uses a fixed depth of 99.
            this.SendCommand(ResourceKeys.apq() + 99.ToString());

            this.SendCommand(ResourceKeys.amV());
        }

        protected override void SendDepth(bool ponder, int depth)
        {
            this.SendCommand(ResourceKeys.apq() + depth.ToString());

            this.SendCommand(ResourceKeys.amV());
        }

        protected override void SendMoveTime(bool ponder, double time)
        {
            // E.g. time 2500 is sent as 2.5.
            this.SendCommand(ResourceKeys.apR() + (time / 1000).ToString());

            this.SendCommand(ResourceKeys.amV());
        }

        protected override void SendTimeWithDepth(bool ponder, double time, int depth)
        {
            // Depth is dropped, so this behaves exactly like SendMoveTime.
            this.SendMoveTime(ponder, time);
        }
        protected override void SendTimedSearch(bool ponder, double time, int movesToGo)
        {
            // Per-move budget of time / movesToGo / 1000, e.g. 60000 over 30 moves gives 2;
            // movesToGo of 0 is a double division and yields infinity, not an exception.
            this.SendCommand(ResourceKeys.apR() + (time / movesToGo / 1000).ToString());

            this.SendCommand(ResourceKeys.amV());
        }

        protected override void SendClockSearch(bool ponder, double time, double opponentTime, double increment)
        {
            // Splits the time over 20 moves, time / 20 / 1000, e.g. 120000 gives 6; opponent time
            // and increment are unused.
            this.SendCommand(ResourceKeys.apR() + (time / 20 / 1000).ToString());

            this.SendCommand(ResourceKeys.amV());

        }
    }
}
