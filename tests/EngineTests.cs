using System;
using System.IO;
using System.Linq;
using System.Threading;
using App.EngineHost;
using App.Flyouts;
using ChessMobile.Host;
using IxreVik.Game.Chess;
using Windows.UI.Xaml;
using Xunit;
using static GameTests;
using Keys = BindingNames.ResourceKeys;

/// <summary>
/// The engines through the app's own path: GameSession binds the engine (EngineBinder, the adapter,
/// ProcessEngine) to the stand-in engine program of stubs/Engine, built beside the tests.
/// </summary>
[Collection("app")]
public class EngineTests
{
    /// <summary>
    /// The path is taken from the test assembly's base directory, so it does not depend on the
    /// working directory.
    /// </summary>
    internal static readonly string EnginePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInEngine.exe");

    private static Config Settings => GameSession.Instance.Settings();

    /// <summary>An engine item and its setting, bound as the session binds one.</summary>
    internal static EngineSetting Bind(string path, string arguments, EngineType type, bool playing)
    {
        var item = new EngineConfigItem { Name = Path.GetFileName(path), FilePath = path, Arguments = arguments, EngineType = type };
        // The setting refers to the item through item.Guid, and Unbind removes the item by that
        // same Guid.
        var setting = new EngineSetting { Guid = Guid.NewGuid(), EngineGuid = item.Guid, IsChecked = playing, HashSize = 16, ThreadNumber = 1 };
        Settings.Engines.Add(item);
        // The engine is started before the setting joins EngineSettings. Only a playing engine's
        // setting is added to that list.
        Assert.True(GameSession.TryInitEngine(setting));
        if (playing)
        {
            Settings.EngineSettings.Add(setting);
        }
        return setting;
    }

    /// <summary>
    /// This undoes Bind in reverse order: the setting, then the item, then the wrapper is detached
    /// from its engine.
    /// </summary>
    internal static void Unbind(EngineSetting setting)
    {
        Settings.EngineSettings.Remove(setting);
        Settings.Engines.RemoveAll(e => e.Guid == setting.EngineGuid);
        Pages.EngineExtensions.AttachEngine((EngineWrapper)setting.EngineWrapper, null);
    }

    private static Pages.EngineControl Engine(EngineSetting setting) => ((EngineWrapper)setting.EngineWrapper)._GetInnerTarget();

    /// <summary>
    /// Polls at most 100 rounds of a dispatcher-idle wait (up to 10 s) plus 100 ms. If done never
    /// holds, it returns without failing, and the caller's assertion reports the failure.
    /// </summary>
    internal static void Until(Func<bool> done)
    {
        for (int i = 0; i < 100 && !done(); i++)
        {
            StandIn.WaitForIdle(TimeSpan.FromSeconds(10));
            Thread.Sleep(100);
        }
    }

    private readonly StartedApp app;

    public EngineTests(StartedApp app)
    {
        this.app = app;
        // Every test starts from the starting position with Black's engine on, and engine init
        // waits at most 2 s.
        Settings.EngineInitMaxWaitSeconds = 2;
        GameSession.Instance.SetBlackEngineEnabled(true);
        // Wait covers only the dispatched lambda. The load task itself is discarded, so
        // WaitForIdle is what lets the load finish.
        StandIn.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () => _ = GameSession.Instance.LoadGameAsync(global::App.Flyouts.Board.StartingFen, false)).AsTask().Wait();
        StandIn.WaitForIdle(TimeSpan.FromSeconds(10));
    }

    [Fact]
    public void TheEngineAnswersAHumanMoveOnTheBoard()
    {
        var setting = Bind(EnginePath, "uci", EngineType.UCI, true);
        try
        {
            // A book is asked first; it gives no move (its connection text is a placeholder), so
            // the engine plays.
            Settings.UseOBK = true;
            Settings.Openbooks.Add(new OpenbookConfigItem { FilePath = BookTests.NewBook(), Enabled = true });
            Tap("h2");
            Tap("e2");
            // Black's best capture: the cannon on b7 takes the horse on b0.
            Until(() => GameSession.Instance.MoveTree.CurrentNode().GetDepth() == 2);
            Assert.Equal("b7b0", GameSession.Instance.MoveTree.CurrentNode().Data.MoveStr);
            // Red to move again shows Black's reply was played. ThinkInfoData carrying the same
            // move shows the reply came from the engine search.
            Assert.Equal(ChessManSideType.Red, GameSession.Instance.CurrentSide());
            Assert.Equal("b7b0", GameSession.Instance.MoveTree.CurrentNode().Data.ThinkInfoData.Move);
        }
        finally
        {
            // Restores the book settings and the engine lists, so later tests in the shared app
            // start without them.
            Settings.UseOBK = false;
            Settings.Openbooks.Clear();
            Unbind(setting);
        }
    }

    [Fact]
    public void TheProbeTellsThePfEngineFromThePlainOne()
    {
        using (var probe = new Engines.ProbeEngine(GameSession.Instance, EnginePath, "uci"))
        {
            // The second argument makes the engine program answer as the plain or the pf engine.
            // WaitForReady reports which one answered.
            Assert.True(probe.WaitForReady(out bool pf));
            Assert.False(pf);
        }
        using (var probe = new Engines.ProbeEngine(GameSession.Instance, EnginePath, "pf"))
        {
            Assert.True(probe.WaitForReady(out bool pf));
            Assert.True(pf);
        }
    }

    [Fact]
    public void ADeadEngineIsRestarted()
    {
        var setting = Bind(EnginePath, "uci", EngineType.UCI, false);
        try
        {
            var first = Engine(setting);
            // engineProcess is a private field of ProcessEngine read by reflection; renaming it
            // breaks this test.
            var process = (System.Diagnostics.Process)typeof(ProcessEngine).GetField("engineProcess", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(first.Host);
            process.Kill();
            process.WaitForExit(5000);
            Assert.Equal(Pages.EngineState.Dead, first.GetHostState());
            Pages.EngineExtensions.RestartEngine((EngineWrapper)setting.EngineWrapper);
            // A restart gives a new engine object rather than reviving the dead one.
            Assert.NotSame(first, Engine(setting));
            Assert.Equal(Pages.EngineState.Alive, Engine(setting).GetHostState());
            Assert.False(Engine(setting).Host.HasExited());
        }
        finally
        {
            Unbind(setting);
        }
    }

    [Fact]
    public void TheCloudEngineSendsNothingWhileTheGateRefuses()
    {
        // Counted before binding, so Skip(before) checks only events from this test.
        int before = app.Log.GetEvents().Length;
        var setting = Bind("wss://cloud.invalid/engine", "", EngineType.Cloud, false);
        try
        {
            // The rest of the test holds only while AppRuntime.b() returns false.
            Assert.False(AppRuntime.b());
            var cloud = Assert.IsType<CloudEngineClient>(Engine(setting).Host);
            Engine(setting).StartSearch(false, global::App.Flyouts.Board.StartingFen, null);
            // Gives the search 500 ms to try to reach the network before readiness and the log are
            // checked.
            Thread.Sleep(500);
            Assert.False(cloud.IsReady());
            // The native socket library is not there: a call into it would throw and be logged.
            Assert.DoesNotContain(app.Log.GetEvents().Skip(before), e => e.ExceptionObject is DllNotFoundException || e.ExceptionObject is EntryPointNotFoundException);
        }
        finally
        {
            Unbind(setting);
        }
    }

    [Fact]
    public void TheEncryptedEngineSendsOnlyTheReadyQueryBeforeActivation()
    {
        // With trace=, the engine program writes each line it receives to this file.
        string trace = Path.GetTempFileName();
        var setting = Bind(EnginePath, "pf trace=" + trace, EngineType.UCI_PF, false);
        try
        {
            var engine = Assert.IsType<Encryption.EncryptedEngine>(Engine(setting));
            // Hash size, threads, new game and search are all sent before activation. The trace
            // must still hold only the one line Keys.aPM() gives.
            Engine(setting).SetHashSize(64);
            Engine(setting).SetThreads(2);
            Engine(setting).StartNewGame(true);
            Engine(setting).StartSearch(false, global::App.Flyouts.Board.StartingFen, null);
            Thread.Sleep(500);
            Assert.False(engine.Activated);
            Assert.Equal(new[] { Keys.aPM() }, File.ReadAllLines(trace));
        }
        finally
        {
            Unbind(setting);
            // The file is deleted only after the engine is detached.
            File.Delete(trace);
        }
    }
}
