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
        // Start runs before the appender is attached, so Log holds only events logged after
        // startup.
        Program.Start();
        ((log4net.Repository.Hierarchy.Hierarchy)log4net.MyLogManager.GetMyRepository()).Root.AddAppender(Log);
    }
}

/// <summary>
/// xUnit builds one StartedApp for all classes in the "app" collection and runs those classes one
/// at a time. The page, session and settings therefore carry over from test to test.
/// </summary>
[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<StartedApp>
{
}

[Collection("app")]
public class AppStartTests
{
    public AppStartTests(StartedApp app)
    {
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
}
