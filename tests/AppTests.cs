using System.Linq;
using ChessMobile.Host;
using IxreVik.Game.Chess;
using log4net.Appender;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Xunit;
using Keys = BindingNames.ResourceKeys;

/// <summary>
/// The app started once through the host, as a user starts it; tests that drive it share it.
/// </summary>
public class StartedApp
{
    public readonly MemoryAppender Log = new MemoryAppender();

    public StartedApp()
    {
        Program.Start();
        ((log4net.Repository.Hierarchy.Hierarchy)log4net.MyLogManager.GetMyRepository()).Root.AddAppender(Log);
    }

    public string[] LoggedSince(int count) => Log.GetEvents().Skip(count).Select(e => e.RenderedMessage).ToArray();
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<StartedApp>
{
}

[Collection("app")]
public class AppStartTests
{
    private readonly StartedApp app;

    public AppStartTests(StartedApp app)
    {
        this.app = app;
    }

    [Fact]
    public void TheAppStartsAndBuildsTheMainPageWithItsNamedElements()
    {
        var frame = Assert.IsType<Frame>(Window.Current.Content);
        Assert.Same(FrMain.Instance, frame.Content);
        Assert.IsType<Button>(Program.Find(Keys.NewGameButtonName()));
        Assert.IsType<MainBoard>(Program.Find(Keys.BoardName()));
        Assert.NotNull(Program.Find("niUndoMove"));
        Assert.Contains(Keys.FirstTabHeader(), Program.Screen());
    }

    [Fact]
    public void AClickReachesItsHandlerAndThePage()
    {
        int before = app.Log.GetEvents().Length;
        Assert.Null(Program.Run("click " + Keys.OptionsButtonName()));
        Assert.Null(Program.Run("click niUndoMove"));
        Assert.Contains("Options_Click", app.LoggedSince(before));
        Assert.Contains("UndoMove_Click", app.LoggedSince(before));
    }

    [Fact]
    public void AButtonsCommandComesFromThePageResources()
    {
        int before = app.Log.GetEvents().Length;
        Assert.Null(Program.Run("click " + Keys.UndoButtonName()));
        Assert.Equal("CommandOne_CanExecuteRequested", app.LoggedSince(before).First(l => l.StartsWith("Command")));
    }
}
