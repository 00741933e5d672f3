// Written for GameSession's missing engine calls: its letter names of the Pages.EngineControl
// members (the letters follow EngineProxy's member order).
using System;
using IxreVik.Game.Chess;

namespace IxreVik.Game.Chess.Engines
{
    internal static class EngineCommands
    {
        public static App.EngineHost.EngineWrapper A(this Pages.EngineControl engine)
        {
            return engine.Options;
        }

        public static EngineSetting a(this Pages.EngineControl engine)
        {
            return engine.EngineConfig;
        }

        public static EngineType c(this Pages.EngineControl engine)
        {
            return engine.EngineKind;
        }

        public static bool D(this Pages.EngineControl engine)
        {
            return engine.IsReady;
        }

        public static Pages.IEngineHost G(this Pages.EngineControl engine)
        {
            return engine.Status;
        }

        public static void a(this Pages.EngineControl engine, bool startCompute)
        {
            engine.Apply(startCompute);
        }

        public static void g(this Pages.EngineControl engine)
        {
            engine.Reset();
        }

        public static Pages.EngineState h(this Pages.EngineControl engine)
        {
            return engine.CreateSession();
        }

        public static DateTime j(this Pages.EngineControl engine)
        {
            return engine.GetTimestamp();
        }

        public static void A(this Pages.EngineControl engine, bool ponder, string position, string banned)
        {
            engine.Configure(ponder, position, banned);
        }

        public static void B(this Pages.EngineControl engine, bool background)
        {
            engine.SetVerbose(background);
        }

        public static void A(this Pages.EngineControl engine, int hashSize)
        {
            engine.SetDepth(hashSize);
        }

        public static void a(this Pages.EngineControl engine, int threads)
        {
            engine.Apply(threads);
        }
    }
}
