/*
 * Drives an engine process with plain commands built from ResourceKeys fragments, without the
 * allowed-move suffix that GameEngine appends. StartEngine sends the startup command, watches the
 * process with MonitorProcess, and waits up to 5 seconds for HandleOutput to see the ready reply.
 * Failures are logged and passed to AppPaths.ReportFault. Positions go out as a base command
 * followed by a separate command listing Moves. Move-time and time-with-depth searches reuse
 * SendTimedSearch with zero moves to go.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using IxreVik.Game.Chess;
using App.EngineHost;
using App.Flyouts;
using log4net;
using ResourceKeys = BindingNames.ResourceKeys;

namespace Engines
{
    class ReadyEngine : EngineBase
    {
        /// <summary>
        /// Replaced in the constructor by a logger whose name includes Name.
        /// </summary>
        private ILog _log = MyLogManager.GetLogger(ResourceKeys.aPo());
        //signal of recieving all first line response from uci engine
        protected ManualResetEvent ReadyEvent = new ManualResetEvent(false);
        public ReadyEngine(GameSession session, EngineWrapper wrapper, EngineSetting setting, string name, string arguments) : base(session, wrapper, setting, name, arguments)
        {
            _log = MyLogManager.GetLogger(ResourceKeys.aPP() + Name);
        }

        protected override bool HandleOutput(ref string line)
        {
            // The line is lowercased but aPp is not, so the key must be lowercase to match; a
            // match is consumed here and not passed to the base.
            if(line.ToLower().StartsWith(ResourceKeys.aPp()))
            {
                ReadyEvent.Set();
                return false;
            }
            return base.HandleOutput(ref line);
        }

        public override bool StartEngine()
        {
            // Reset first so a ready reply from an earlier start cannot end this wait at once.
            ReadyEvent.Reset();
            this.SendCommandNow(ResourceKeys.aPQ());

            Task.Factory.StartNew(this.MonitorProcess);

            // Fixed 5000 ms timeout, unlike GameEngine's configurable one.
            bool result = ReadyEvent.WaitOne(5000, true);
            //if the uci engine process exit
            if(this.GetHost().HasExited())
            {
                // Exit is checked first, so an exited process fails even if MonitorProcess already
                // set ReadyEvent.
                result = false;
                string message = ResourceKeys.aPq() + this.ProgramPath();
                _log.Error(message);
                AppPaths.ReportFault(message);
            }
            else if(result == false)
            {
                string message = ResourceKeys.aPR() + this.ProgramPath();
                _log.Error(message);
                AppPaths.ReportFault(message);
            }
            else
            {
                _log.Info(ResourceKeys.aPr());
            }
            return result;
        }
        public override void SendHashSize(int size)
        {
            this.SendCommand(ResourceKeys.aPS() + size.ToString());
        }
        public override void SendThreads(int threads)
        {
            threads = NormalizeThreads(threads);
            this.SendCommand(ResourceKeys.aPs() + threads.ToString());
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
            this.SendCommand(ResourceKeys.aPU() + enabled.ToString().ToLower());
        }

        public override void SendNewGame()
        {
            this.SendCommand(ResourceKeys.aPu());
        }

        public override void SendShowCurrLine(bool enabled)
        {
            this.SendCommand(ResourceKeys.aPV() + enabled.ToString().ToLower());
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
            this.SendCommand(ResourceKeys.aPO());
        }

        protected override void SendPosition(string position)
        {
            this.SendCommand(ResourceKeys.aPv() + position);
            // With no Moves only the base command is sent; otherwise the moves follow, e.g. a and
            // b give aPW + "a" + cv + "b".
            if(Moves.Count > 0)
            {
                this.SendCommand(ResourceKeys.aPW() + string.Join(ResourceKeys.cv(), Moves.ToArray()));
            }
        }
        protected override void SendGo()
        {
            this.SendCommand(ResourceKeys.aPw());
        }
        protected override void SendDepth(bool ponder, int depth)
        {
            string command = ResourceKeys.aPX();
            if(ponder)
            {
                command += ResourceKeys.aPx();
            }
            command += ResourceKeys.aPY();
            // E.g. depth 8 with ponder gives aPX + aPx + aPY + "8".
            this.SendCommand(command + depth.ToString());
        }

        protected override void SendTimedSearch(bool ponder, double time, int movesToGo)
        {
            string command = ResourceKeys.aPX();
            if(ponder)
            {
                command += ResourceKeys.aPx();
            }
            command += ResourceKeys.aPy();
            // E.g. time 3000 and movesToGo 40 give aPX + aPy + "3000" + aPZ + "40".
            this.SendCommand(command + time.ToString() + ResourceKeys.aPZ() + movesToGo.ToString());
        }

        protected override void SendMoveTime(bool ponder, double time)
        {
            // Sent as a timed search with 0 moves to go.
            this.SendTimedSearch(ponder, time, 0);
        }
        protected override void SendTimeWithDepth(bool ponder, double time, int depth)
        {
            // The depth is dropped; only the time is sent, with 0 moves to go.
            this.SendTimedSearch(ponder, time, 0);
        }
        protected override void SendClockSearch(bool ponder, double time, double opponentTime, double increment)
        {
            string command = ResourceKeys.aPX();
            if(ponder)
            {
                command += ResourceKeys.aPx();
            }
            command += ResourceKeys.aPy();
            // Own and opponent time are joined by aPz; the increment is not used.
            this.SendCommand(command + time.ToString() + ResourceKeys.aPz() + opponentTime.ToString());
        }

        /**
         * check the action status of current engine
         * */
        private void MonitorProcess()
        {
            // Checks once a second; any Set of ReadyEvent, including this one on exit, ends both
            // the loop and StartEngine's wait.
            while(!ReadyEvent.WaitOne(1000))
            {
                if(this.GetHost().HasExited())
                {
                    _log.Error(ResourceKeys.apA());
                    ReadyEvent.Set();
                }
            }
        }
    }
}
