// The wrapper interface EngineWrapper, which EngineProxy implements, and the call forms the
// engine code uses on engines and hosts.
using System;
using IxreVik.DynamicLoader.StaticInterface;
using IxreVik.Game.Chess;
using App.Flyouts;

namespace App.EngineHost
{
    /// <summary>
    /// The wrapper that stays in an EngineSetting while the engine behind it is replaced.
    /// </summary>
    internal interface EngineWrapper : ITargetProxy<Pages.EngineControl>, Pages.EngineControl
    {
    }

    /// <summary>
    /// The engine code's call forms of engine, host and move-tree members.
    /// </summary>
    internal static class EngineCalls
    {
        public static string ProgramPath(this Pages.EngineControl engine)
        {
            return engine.ProgramPath;
        }

        public static Guid Id(this Pages.EngineControl engine)
        {
            return engine.Id;
        }

        public static void AttachOwner(this Pages.EngineControl engine, EngineWrapper owner)
        {
            engine.Owner = owner;
        }

        public static bool HasExited(this Pages.IEngineHost host)
        {
            return host is CloudEngineClient cloud ? cloud.IsDisposed() : ((ProcessEngine)host).IsExited();
        }

        /// <summary>The node's position as the engines get it: FEN, cz, the moves to it.</summary>
        public static string Key(this TreeNode<MoveNode> node)
        {
            return GameSession.FormatMoveBranch(node.GetRootCursor(), node);
        }
    }
}
