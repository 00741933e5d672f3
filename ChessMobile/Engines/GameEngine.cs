/*
 * Drives an engine process by building text commands from ResourceKeys fragments and passing them
 * to SendCommand for configuration, position setup and every search variant. StartEngine sends the
 * readiness command, starts MonitorProcess on a background task, and blocks on ReadyEvent until
 * one of three things happens: HandleOutput sees the ready reply, the process exits, or the
 * configured timeout passes. Timed searches pick own and opponent time keys by the side to move in
 * Position. When Moves is not empty, each search also carries the generated moves of Position that
 * are not in Moves. EncryptedEngine extends this class and routes these commands through its
 * HandleCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IxreVik.Game.Chess;
using App.EngineHost;
using App.Flyouts;
using log4net;
using ResourceKeys = BindingNames.ResourceKeys;

namespace Engines
{
    class GameEngine : EngineBase
    {
        //signal of recieving all first line response from uci engine
        protected ManualResetEvent ReadyEvent = new ManualResetEvent(false);
        public GameEngine(GameSession session, EngineWrapper wrapper, EngineSetting setting, string name, string arguments) : base(session, wrapper, setting, name, arguments)
        {
            this.SetNonStandard(true);
            Log = MyLogManager.GetLogger(ResourceKeys.apa() + Name + ResourceKeys.cF() + this.Id().ToString());
        }
        protected override bool HandleOutput(ref string line)
        {
            // The line is lowercased but the key is not, so aPm must be lowercase to match; a
            // matching line is consumed here and not passed to the base.
            if(line.ToLower().StartsWith(ResourceKeys.aPm()))
            {
                Log.Info(ResourceKeys.apB());
                ReadyEvent.Set();//prevent of locking
                return false;
            }
            return base.HandleOutput(ref line);
        }

        protected override void OnActivated(bool activated)
        {
            // Setting ReadyEvent on activation releases any StartEngine still waiting and also
            // ends MonitorProcess's loop.
            ReadyEvent.Set();
            base.OnActivated(activated);
        }

        public override bool StartEngine()
        {
            // Reset first so a ready reply from an earlier start cannot end this wait at once.
            ReadyEvent.Reset();
            this.SendCommandNow(ResourceKeys.aPM()); //send isready command

            Task.Factory.StartNew(this.MonitorProcess);
            // The timeout is EngineInitMaxWaitSeconds in milliseconds, e.g. 7.5 s gives 7500 ms;
            // the int cast truncates any fraction of a millisecond.
            bool result = ReadyEvent.WaitOne((int)(AppSettings.Current.EngineInitMaxWaitSeconds * 1000d), true);
            //if the uci engine process exit
            if(this.GetHost().HasExited())
            {
                // An exited process counts as failure even when ReadyEvent was set, which
                // MonitorProcess does when it sees the exit.
                Log.Error(ResourceKeys.aPq() + this.ProgramPath());
                result = false;
            }
            else if(result == false)
            {
                Log.Error(ResourceKeys.apb() + this.ProgramPath());
            }
            else
            {
                Log.Info(ResourceKeys.apC());
            }
            return result;
        }
        public override void SendHashSize(int size)
        {
            this.SendCommand(ResourceKeys.apc() + size.ToString());
        }
        public override void SendThreads(int threads)
        {
            threads = NormalizeThreads(threads);
            this.SendCommand(ResourceKeys.apD() + threads.ToString());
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
            // bool.ToString gives True or False, so it is lowercased to true or false here.
            this.SendCommand(ResourceKeys.apd() + enabled.ToString().ToLower());
        }

        public override void SendNewGame()
        {
            this.SendCommand(ResourceKeys.apE());
            this.SendCommand(ResourceKeys.ape());
        }

        public override void SendShowCurrLine(bool enabled)
        {
            this.SendCommand(ResourceKeys.apF() + enabled.ToString().ToLower());
        }

        protected override void SendPonderHit()
        {
            this.SendCommand(ResourceKeys.amv());
        }
        protected override void SendQuit()
        {
            this.SendCommand(ResourceKeys.aPn());
        }

        public override void SendStop()
        {
            Log.Warn(ResourceKeys.ani());
            this.SendCommand(ResourceKeys.aPO());
        }

        protected override void SendPosition(string position)
        {
            this.SendCommand(ResourceKeys.aPv() + position);
        }

        private bool IsRedToMove()
        {
            FenInfo parts = Board.ParseFen(Position);
            // ParseSide uses both the side field and the move list parsed from Position.
            ChessManSideType side = Board.ParseSide(parts.SideToMove, parts.Moves); //get one side by  full fenstring
            return side == ChessManSideType.Red;
        }

        private string OwnTimeKey()
        {
            // Red to move uses apf for own time and apg for the opponent's; otherwise apG and apH
            // are used.
            if(IsRedToMove())
            {
                return ResourceKeys.apf();
            }
            return ResourceKeys.apG();
        }

        private string OpponentTimeKey()
        {
            if(IsRedToMove())
            {
                return ResourceKeys.apg();
            }
            return ResourceKeys.apH();
        }
        /// <summary>
        /// Every search command ends with the same allowed-move suffix.
        /// </summary>
        protected override void SendGo()
        {
            string command = ResourceKeys.aPw();
            this.AppendAllowedMoves(ref command);
            this.SendCommand(command);
        }
        protected override void SendDepth(bool ponder, int depth)
        {
            // Built as aPX, then aPx when pondering, then aPY and the depth; e.g. depth 12 without
            // ponder gives aPX + aPY + "12", plus the move suffix.
            string command = ResourceKeys.aPX();
            if(ponder)
            {
                command += ResourceKeys.aPx();
            }
            command += ResourceKeys.aPY() + depth.ToString();
            this.AppendAllowedMoves(ref command);
            this.SendCommand(command);
        }

        protected override void SendMoveTime(bool ponder, double time)
        {
            string command = ResourceKeys.aPX();
            if(ponder)
            {
                command += ResourceKeys.aPx();
            }
            command += ResourceKeys.aph() + time.ToString();
            this.AppendAllowedMoves(ref command);
            this.SendCommand(command);
        }
        protected override void SendTimeWithDepth(bool ponder, double time, int depth)
        {
            string command = ResourceKeys.aPX();
            if(ponder)
            {
                command += ResourceKeys.aPx();
            }
            // E.g. time 5000 and depth 12 give aPX + aph + "5000" + cv + aPY + "12".
            command = command + ResourceKeys.aph() + time.ToString() + ResourceKeys.cv();
            command += ResourceKeys.aPY() + depth.ToString();
            this.AppendAllowedMoves(ref command);
            this.SendCommand(command);
        }
        protected override void SendTimedSearch(bool ponder, double time, int movesToGo)
        {
            string command = ResourceKeys.aPX();
            if(ponder)
            {
                command += ResourceKeys.aPx();
            }
            // Only the own-time key is used here; opponent time is not sent in this form.
            command = command + OwnTimeKey() + ResourceKeys.cv();
            command += time.ToString() + ResourceKeys.aPZ() + movesToGo.ToString();
            this.AppendAllowedMoves(ref command);
            this.SendCommand(command);
        }

        protected override void SendClockSearch(bool ponder, double time, double opponentTime, double increment)
        {
            string command = ResourceKeys.aPX();
            if(ponder)
            {
                command += ResourceKeys.aPx();
            }

            command = command + OwnTimeKey() + ResourceKeys.cv();
            command = command + time.ToString() + ResourceKeys.cv() + OpponentTimeKey() + ResourceKeys.cv() + opponentTime.ToString();
            // A negative increment, e.g. -1, leaves the increment part out; zero is still sent.
            if(increment >= 0)
            {
                command = command + ResourceKeys.apI() + increment.ToString();
            }
            this.AppendAllowedMoves(ref command);
            this.SendCommand(command);
        }

        private void AppendAllowedMoves(ref string command)
        {
            // With no Moves the suffix is left off entirely.
            if(Moves.Count > 0)
            {
                command = command + ResourceKeys.api() + GetAllowedMoves();
            }
        }

        public string GetAllowedMoves()
        {
            // Generates every move for the side to move in Position and keeps those not in Moves,
            // joined with cv; e.g. generated a, b and c with b in Moves gives "a" + cv + "c".
            Board board = new Board(Position, false);
            List<string> allMoves = MoveGenerator.GenerateMoves(board.Grid, board.SideToMove);
            List<string> allowedMoves = allMoves.Where(this.IsAllowed).ToList();
            return string.Join(ResourceKeys.cv(), allowedMoves.ToArray());
        }

        /**
         * check the action status of current engine
         * */
        private void MonitorProcess()
        {
            // Checks once a second. Setting ReadyEvent on exit ends both this loop and
            // StartEngine's wait, and a Set from the ready reply or from activation also stops the
            // loop.
            while(!ReadyEvent.WaitOne(1000))
            {
                if(this.GetHost().HasExited())
                {
                    Log.Error(ResourceKeys.apJ());
                    ReadyEvent.Set();
                }
            }
        }
        private bool IsAllowed(string move)
        {
            // Matching is by exact string equality, so a move written differently in Moves is not
            // excluded.
            return !Moves.Contains(move);
        }
    }
}
