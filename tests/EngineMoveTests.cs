using System.Threading;
using App.Flyouts;
using ChessMobile.Host;
using IxreVik.Game.Chess;
using Xunit;
using static EngineTests;
using static GameTests;
using Keys = BindingNames.ResourceKeys;

/// <summary>
/// Engine answers as the board takes them: one per request, played only on the position it was
/// asked on.
/// </summary>
[Collection("app")]
public class EngineMoveTests
{
    public EngineMoveTests(StartedApp app)
    {
        GameSession.Instance.SetBlackEngineEnabled(true);
        Load(global::App.Flyouts.Board.StartingFen);
    }

    [Fact]
    public void TheBoardPlaysOneEngineAnswerAndOnlyOnItsPosition()
    {
        var settings = GameSession.Instance.Settings();
        double min = settings.MinEngineDelaySeconds, max = settings.MaxEngineDelaySeconds;
        settings.MinEngineDelaySeconds = settings.MaxEngineDelaySeconds = 0.5;
        var first = Bind(EnginePath, "uci", EngineType.UCI, true);
        var second = Bind(EnginePath, "uci", EngineType.UCI, true);
        try
        {
            // Both checked engines answer h2e2 (the cannon b7 takes the horse b0): one answer is played.
            Tap("h2");
            Tap("e2");
            Until(() => GameSession.Instance.MoveTree.CurrentNode().GetDepth() == 2);
            Thread.Sleep(500);
            Settle();
            Assert.Equal("rnbakabnr/9/7c1/p1p1p1p1p/9/9/P1P1P1P1P/1C2C4/9/RcBAKABNR w - - 0 1", GameTests.Board.ToString());

            // Undo while the board holds the answer for its delay: the start position stays.
            Load(global::App.Flyouts.Board.StartingFen);
            Tap("h2");
            Tap("e2");
            Until(() => GameTests.Board.MoveTaken);
            Assert.Null(Program.Run("click " + Keys.UndoButtonName()));
            Thread.Sleep(1000);
            Settle();
            Assert.Equal(global::App.Flyouts.Board.StartingFen, GameTests.Board.ToString());
        }
        finally
        {
            settings.MinEngineDelaySeconds = min;
            settings.MaxEngineDelaySeconds = max;
            Unbind(first);
            Unbind(second);
        }
    }
}
