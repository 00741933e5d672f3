using System;
using System.Threading;
using App.Flyouts;
using ChessMobile.Host;
using IxreVik.Game.Chess;
using Windows.UI.Xaml;
using Xunit;
using Keys = BindingNames.ResourceKeys;

/// <summary>
/// The game as a user plays it through the host: taps on the board's squares, then the board's
/// position and the page's texts.
/// </summary>
[Collection("app")]
public class GameTests
{
    internal static MainBoard Board => (MainBoard)Program.Find(Keys.BoardName());

    /// <summary>Starts a game at a position, as loading a game does.</summary>
    internal static void Load(string fen)
    {
        StandIn.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => _ = GameSession.Instance.LoadGameAsync(fen, false)).AsTask().Wait();
        Settle();
    }

    internal static void Settle()
    {
        for (int i = 0; i < 3; i++)
        {
            StandIn.WaitForIdle(TimeSpan.FromSeconds(10));
            Thread.Sleep(50);
        }
    }

    /// <summary>Taps the square (file a..i, rank 0..9) as the board shows it, Red at the bottom.</summary>
    internal static void Tap(string square)
    {
        int x = square[0] - 'a', y = square[1] - '0';
        Assert.Null(Program.Run("tap " + Keys.BoardName() + " " + (x * 40 + 20) + " " + ((9 - y) * 40 + 20)));
        Settle();
    }

    internal static string Text(string name) => ((Windows.UI.Xaml.Controls.TextBlock)Program.Find(name)).Text;

    public GameTests(StartedApp app)
    {
        // The user plays both sides here: the engine that the settings give Black is off.
        GameSession.Instance.SetBlackEngineEnabled(false);
        Load(global::App.Flyouts.Board.StartingFen);
    }

    [Fact]
    public void TheBoardShowsTheStartingPosition()
    {
        Assert.Contains(Keys.BoardName() + ": " + global::App.Flyouts.Board.StartingFen, Program.Screen());
    }

    [Fact]
    public void TwoTapsMoveAPieceAndAnIllegalTargetIsRefused()
    {
        Tap("h2");
        Tap("g4");
        Assert.Equal(global::App.Flyouts.Board.StartingFen, Board.ToString());
        Tap("h2");
        Tap("e2");
        Assert.Equal("rnbakabnr/9/1c5c1/p1p1p1p1p/9/9/P1P1P1P1P/1C2C4/9/RNBAKABNR b - - 0 1", Board.ToString());
        Assert.EndsWith("h2e2", Text(Keys.MoveTextName()));
    }

    [Fact]
    public void NewGameAndUndoBringTheStartBack()
    {
        Tap("h2");
        Tap("e2");
        Assert.Null(Program.Run("click " + Keys.UndoButtonName()));
        Settle();
        Assert.Equal(global::App.Flyouts.Board.StartingFen, Board.ToString());
        Tap("b0");
        Tap("c2");
        Assert.Null(Program.Run("click " + Keys.NewGameButtonName()));
        Settle();
        Assert.Equal(global::App.Flyouts.Board.StartingFen, Board.ToString());
    }

    [Fact]
    public void TheMoversClockIsCharged()
    {
        Tap("h2");
        Tap("e2");
        Assert.Equal(TimeSpan.FromMinutes(10), GameSession.Instance.BlackRemainingTime());
        Assert.True(GameSession.Instance.RedRemainingTime() < TimeSpan.FromMinutes(10));
        Assert.StartsWith("09:5", Text(Keys.TimerTextName()));
    }

    [Fact]
    public void AMateEndsTheGameWithItsMessage()
    {
        Load("4k4/1R7/9/9/9/9/9/9/9/R2K5 w - - 0 1");
        Tap("a0");
        Tap("a9");
        Assert.True(GameSession.Instance.GameOver);
        Assert.Equal(Keys.dI(), Text(Keys.WinnerTextName()));
    }
}
