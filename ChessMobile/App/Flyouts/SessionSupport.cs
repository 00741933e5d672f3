using System.Collections.Generic;
using IxreVik.Game.Chess;
using log4net;

namespace Pages
{
    /// <summary>Texts of the page's resources by key.</summary>
    internal static class Localizer
    {
        public static string GetText(string key)
        {
            return Uno.UI.ResourceResolver.RetrieveCustomResource<string>(key, null, null, null);
        }
    }

    /// <summary>A move the board plays after a delay.</summary>
    internal class PendingMove
    {
        public string Move;
    }

    /// <summary>
    /// An outside source of positions (a recognised board): the positions it saw, and the moves
    /// the session sends back to it.
    /// </summary>
    internal class MoveSource
    {
        /// <summary>Whether the source's board is shown flipped.</summary>
        public bool IsFlipped;

        /// <summary>Positions seen and not yet followed.</summary>
        public List<global::App.Flyouts.Board> PendingPositions = new List<global::App.Flyouts.Board>();

        public readonly List<string> SentMoves = new List<string>();

        public void SendMove(string move, bool force)
        {
            SentMoves.Add(move);
        }

        public void ClearPositions()
        {
            PendingPositions.Clear();
        }
    }
}

namespace App.Flyouts
{
    /// <summary>The engines of a game between two engines, and its result.</summary>
    internal class SimulationState
    {
        private static readonly ILog log = MyLogManager.GetLogger(typeof(SimulationState).FullName);
        private static readonly SimulationState current = new SimulationState();

        public static global::App.EngineHost.EngineWrapper RedSimulationEngine;
        public static global::App.EngineHost.EngineWrapper BlackSimulationEngine;

        public ChessManSideType Winner { get; private set; }

        public static SimulationState Current()
        {
            return current;
        }

        /// <summary>Records the winner (Null for a draw).</summary>
        public void SetWinner(ChessManSideType winner)
        {
            Winner = winner;
            log.Info(winner);
        }
    }

    /// <summary>The two game clocks, the user's and the other side's, each stopped or started.</summary>
    internal static class ClockControl
    {
        public static bool UserClockStopped;
        public static bool OtherClockStopped;

        public static void SetUserClockStopped(bool stop)
        {
            UserClockStopped = stop;
        }

        public static void SetOtherClockStopped(bool stop)
        {
            OtherClockStopped = stop;
        }
    }

    /// <summary>Hooks run by the engine watchdog.</summary>
    internal interface IInjection
    {
        void EngineInterval(Config config);
    }

    /// <summary>Observers of the session.</summary>
    internal interface ISecondaryObserver
    {
    }

    internal interface IAlternateObserver
    {
    }

    internal class SecondaryObserver : ISecondaryObserver
    {
    }

    internal class AlternateObserver : IAlternateObserver
    {
    }

    /// <summary>An extra handler of the session's events.</summary>
    internal class ExtraSessionHandler
    {
    }

    /// <summary>Marks the app's assembly for its checks.</summary>
    internal class K
    {
    }
}

namespace App.Controls
{
    /// <summary>The watchdog's hook: nothing to do between its rounds.</summary>
    internal class SolutionInjection : global::App.Flyouts.IInjection
    {
        public void EngineInterval(IxreVik.Game.Chess.Config config)
        {
        }
    }
}
