
using ChessMobile.Host;
using Xunit;
using static GameTests;
using Keys = BindingNames.ResourceKeys;

/// <summary>The page's actions, by clicking their elements as a user does.</summary>
[Collection("app")]
public class PageActionTests
{
    /// <summary>
    /// The board after h2e2, Black to move. The undo, regret and no-action checks compare against
    /// it.
    /// </summary>
    private const string AfterCannonMove = "rnbakabnr/9/1c5c1/p1p1p1p1p/9/9/P1P1P1P1P/1C2C4/9/RNBAKABNR b - - 0 1";

    public PageActionTests(StartedApp app)
    {
        // The user plays both sides here: the engine that the settings give Black is off.
        App.Flyouts.GameSession.Instance.SetBlackEngineEnabled(false);
        // Each test starts from the starting position, because the shared app keeps the previous
        // test's game.
        Load(global::App.Flyouts.Board.StartingFen);
    }

    private static void Click(string name)
    {
        // A null result from Run means the click was carried out. Settle lets the page finish
        // handling it before the board is read.
        Assert.Null(Program.Run("click " + name));
        Settle();
    }

    [Fact]
    public void UndoRedoRegretAndTheMoveListStepThroughTheLinePlayed()
    {
        Tap("h2");
        Tap("e2");
        Tap("h9");
        Tap("g7");
        // On the user's turn undo takes back the engine's side's move too.
        Click(Keys.UndoButtonName());
        Assert.Equal(global::App.Flyouts.Board.StartingFen, Board.ToString());
        Click(Keys.RedoButtonName());
        Assert.Equal(AfterCannonMove, Board.ToString());
        Click(Keys.RedoButtonName());
        // After the second redo, h9g7 is back; the knight sits on g7 in "1c4nc1".
        Assert.StartsWith("rnbakab1r/9/1c4nc1/", Board.ToString());
        // Item 0 of the move list is the position after the first move, not the start.
        Assert.Null(Program.Run("select " + Keys.MoveListName() + " 0"));
        Settle();
        Assert.Equal(AfterCannonMove, Board.ToString());
        // Regret takes back one move.
        Click("niRegretGo");
        Assert.Equal(global::App.Flyouts.Board.StartingFen, Board.ToString());
        // The toolbar's regret and undo buttons and the menu's undo item do as the others.
        Click(Keys.RedoButtonName());
        Click(Keys.RedoButtonName());
        Click("BtnRegretMove");
        Assert.Equal(AfterCannonMove, Board.ToString());
        Click("BtnUndo");
        Assert.Equal(global::App.Flyouts.Board.StartingFen, Board.ToString());
        Click(Keys.RedoButtonName());
        Click(Keys.RedoButtonName());
        Click("niUndoMove");
        Assert.Equal(global::App.Flyouts.Board.StartingFen, Board.ToString());
    }

    [Fact]
    public void ElementsWithNoActionOfTheirOwnLeaveTheGameAsItIs()
    {
        var session = App.Flyouts.GameSession.Instance;
        Tap("h2");
        Tap("e2");
        Tap("h9");
        Tap("g7");
        Click("niRegretGo");
        // Every click must leave the board at AfterCannonMove.
        foreach (var name in new[] { "mfsBigBoard", "mtmiShowTime", "mtmiShowSquares", "mfsSquares", "mfsPiece", Keys.MusicToggleName(), Keys.ToggleMenuItemName(), Keys.SixthItemName(), Keys.NinthItemName() })
        {
            Click(name);
            Assert.Equal(AfterCannonMove, Board.ToString());
        }
        Assert.False(session.RedEngineEnabled() || session.BlackEngineEnabled());
        // A toggle item keeps its check.
        Assert.True(((Windows.UI.Xaml.Controls.ToggleMenuFlyoutItem)Program.Find("mtmiShowTime")).IsChecked);
        // Clicks it back so the toggle's check is as before for later tests.
        Click("mtmiShowTime");
    }

    [Fact]
    public void FindMateShowsTheMatingMove()
    {
        // Red mates in one. a0a9 checks along rank 9, the chariot on b8 holds rank 8, and d9 faces
        // Red's general on the open d file.
        Load("4k4/1R7/9/9/9/9/9/9/9/R2K5 w - - 0 1");
        Click("BtnFindMateMove");
        Assert.Equal("a0a9", Text(Keys.HintTextName()));
    }

    [Fact]
    public void FlipBoardShowsBlackAtTheBottom()
    {
        Click("mtmiFlipBoard");
        Assert.True(Board.IsFlipped());
        Assert.Equal(App.Flyouts.ChessManSideType.Black, Board.UserSide());
        Click("mtmiFlipBoard");
        Assert.False(Board.IsFlipped());
        // The menu's flip-board item and the toolbar's flip toggle do the same.
        Click("mfsFlipBoard");
        Assert.True(Board.IsFlipped());
        Click(Keys.JA());
        Assert.False(Board.IsFlipped());
    }

    [Fact]
    public void TheToolbarMovesToTheChosenPosition()
    {
        var toolbar = (Windows.UI.Xaml.Controls.StackPanel)Program.Find(Keys.SecondStackPanelName());
        var root = (Windows.UI.Xaml.Controls.Panel)toolbar.Parent;
        Click("niToolbarPositionBottom");
        // The same toolbar object is moved, and it ends up as its parent's last child.
        Assert.Same(toolbar, root.Children[root.Children.Count - 1]);
        Assert.Contains(Keys.FirstToggleButtonName(), Program.Screen());
        Click("niToolbarPositionTop");
        Assert.Same(toolbar, root.Children[0]);
    }

    [Fact]
    public void ComputerGoLetsTheEnginePlayTheSideToMove()
    {
        var session = App.Flyouts.GameSession.Instance;
        try
        {
            Click("BlComputerGo");
            // Up to 100 settles while waiting for the engine's first move.
            for (int i = 0; i < 100 && session.MoveTree.GetCurrentDepth() == 0; i++)
            {
                Settle();
            }
            Assert.True(session.RedEngineEnabled());
            Assert.Equal(1, session.MoveTree.GetCurrentDepth());
            Assert.Equal(App.Flyouts.ChessManSideType.Black, Board.SideToMove());
        }
        finally
        {
            // Red's engine is turned off again so it does not play in later tests.
            session.SetRedEngineEnabled(false);
        }
    }

    [Fact]
    public void EditBoardPutsPiecesAnywhereAndStartsAGameThere()
    {
        Click("BtnEditBoard");
        // In edit mode, a0 then a5 moves Red's chariot onto a5. Leaving edit mode starts the game
        // from there with Red to move.
        Tap("a0");
        Tap("a5");
        Click("BtnEditBoard");
        const string edited = "rnbakabnr/9/1c5c1/p1p1p1p1p/R8/9/P1P1P1P1P/1C5C1/9/1NBAKABNR w - - 0 1";
        Assert.Equal(edited, Board.ToString());
        Assert.Equal(edited, App.Flyouts.GameSession.Instance.CurrentMoveText());
    }
}
