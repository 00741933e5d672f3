/*
 * Probes an engine process only for a readiness answer. WaitForReady sends the readiness command
 * and polls flags that HandleOutput sets from the reply, which also tells whether the engine
 * reports itself loaded. StartEngine does no handshake and search updates are ignored. Stop and
 * quit are sent only while the host process runs, and every other command throws
 * NotSupportedException.
 */
using System;
using IxreVik.Game.Chess;
using App.EngineHost;
using App.Flyouts;
using Pages;
using log4net;
using ResourceKeys = BindingNames.ResourceKeys;

namespace Engines
{
    class ProbeEngine : EngineBase
    {
        private bool _readyok;
        private bool _isLoaded;
        /// <summary>
        /// Replaced in the constructor by a logger whose name includes Name.
        /// </summary>
        private ILog _log = MyLogManager.GetLogger(ResourceKeys.aPL());
        /// <summary>
        /// Builds its own wrapper through EngineExtensions.CreateWrapper and uses default
        /// EngineSetting values.
        /// </summary>
        public ProbeEngine(GameSession session, string name, string arguments) : base(session, EngineExtensions.CreateWrapper(), new EngineSetting(), name, arguments)
        {
            _log = MyLogManager.GetLogger(ResourceKeys.aPl() + Name);
        }
        public bool WaitForReady(out bool loaded)
        {
            loaded = false;
            this.SendCommand(ResourceKeys.aPM()); //send isready command

            // Up to 50 checks 100 ms apart, about 5 seconds in all; the sleep comes first, so even
            // an immediate reply takes at least 100 ms. The loop returns false early if the host
            // process exits.
            for(int i = 0; i < 50; i++)
            {
                System.Threading.Thread.Sleep(100);
                // The flags are only ever set and never cleared, so after one reply any later call
                // returns true after its first sleep.
                if(_readyok)
                {
                    if(_isLoaded)
                    {
                        loaded = true;
                    }
                    return true;
                }
                if(this.GetHost().HasExited())
                {
                    return false;
                }
            }
            return false;
        }
        protected override bool HandleOutput(ref string line)
        {
            // The line is lowercased but the keys are not, so aPm and aPN must be lowercase to
            // match; loaded is marked only when the ready line also contains aPN.
            if(line.ToLower().StartsWith(ResourceKeys.aPm()))
            {
                if(line.ToLower().Contains(ResourceKeys.aPN()))
                {
                    _isLoaded = true;
                }
                _readyok = true;
            }
            // Every line returns false and none reaches the base class.
            return false;
        }
        protected override void OnSearchUpdate(string move, bool best, int value, Guid engine)
        {
        }

        /// <summary>
        /// Reports success without a handshake; readiness is checked only by WaitForReady.
        /// </summary>
        public override bool StartEngine()
        {
            return true;
        }


        public override void SendHashSize(int size)
        {
            // Configuration, position and search commands all throw, since a probe only answers
            // readiness, stop and quit.
            throw new NotSupportedException();
        }

        public override void SendThreads(int threads)
        {
            threads = NormalizeThreads(threads);
            throw new NotSupportedException();
        }

        public override void SendNetworkPath(string path)
        {
            throw new NotSupportedException();
        }

        public override void SendBookPath(string path)
        {
            throw new NotSupportedException();
        }

        public override void SendPondering(bool enabled)
        {
            throw new NotSupportedException();
        }

        public override void SendNewGame()
        {
            throw new NotSupportedException();
        }

        public override void SendShowCurrLine(bool enabled)
        {
            throw new NotSupportedException();
        }

        protected override void SendQuit()
        {
           
                // Quit goes out only while the host process runs, so shutting down a probe that
                // has already exited sends nothing.
                if(!this.GetHost().HasExited())
                {
                    this.SendCommand(ResourceKeys.aPn());
                }
        }

        public override void SendStop()
        {
            if(!this.GetHost().HasExited())
            {
                this.SendCommand(ResourceKeys.aPO());
            }
        }

        protected override void SendPosition(string position)
        {
            throw new NotSupportedException();
        }

        protected override void SendPonderHit()
        {
            throw new NotSupportedException();
        }

        protected override void SendGo()
        {
            throw new NotSupportedException();
        }

        protected override void SendDepth(bool ponder, int depth)
        {
            throw new NotSupportedException();
        }

        protected override void SendMoveTime(bool ponder, double time)
        {
            throw new NotSupportedException();
        }

        protected override void SendTimedSearch(bool ponder, double time, int movesToGo)
        {
            throw new NotSupportedException();
        }

        protected override void SendTimeWithDepth(bool ponder, double time, int depth)
        {
            throw new NotSupportedException();
        }

        protected override void SendClockSearch(bool ponder, double time, double opponentTime, double increment)
        {
            throw new NotSupportedException();
        }
    }
}
