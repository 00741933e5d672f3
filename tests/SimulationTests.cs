using System.IO;
using System.Linq;
using App.Flyouts;
using IxreVik.Game.Chess;
using IxreVik.Game.Chess.Record;
using Windows.Storage;
using Xunit;
using static GameTests;
using Keys = BindingNames.ResourceKeys;

/// <summary>
/// A game between engines (InSimulateGame in the settings): the engine the session made at the
/// start plays both sides until one of the game's end rules ends it.
/// </summary>
[Collection("app")]
public class SimulationTests
{
    public SimulationTests(StartedApp app)
    {
    }

    [Fact]
    public void TheEnginesPlayBothSidesUntilADrawRuleEndsTheGame()
    {
        GameSession.Instance.Settings().InSimulateGame = true;
        try
        {
            // Red's rook takes Black's with check and is taken back: no piece that can cross the
            // river is left, a draw.
            Load("3ak4/4r4/9/9/9/9/9/4R4/9/3K5 w - - 0 1");
            string folder = Path.Combine(ApplicationData.Current.SharedLocalFolder.Path, RecordFiles.AppFolderName);
            EngineTests.Until(() => Text(Keys.WinnerTextName()).StartsWith(Keys.dB()) && Directory.GetFiles(folder, Keys.dB() + "*").Any());
            Assert.Equal("4k4/4a4/9/9/9/9/9/9/9/3K5 w - - 0 1", GameTests.Board.ToString());
            Assert.Equal(Keys.dB() + "StandInEngine" + Keys.di() + "StandInEngine" + Keys.dJ(), Text(Keys.WinnerTextName()));
            Assert.Equal(ChessManSideType.Null, SimulationState.Current().Winner);
            string record = Directory.GetFiles(folder, Keys.dB() + "*").Single();
            using (Stream stream = File.OpenRead(record))
            {
                Assert.Equal(WinSide.Draw, RecordFiles.ReadRecord(stream, Path.GetFileName(record)).GetWinSide());
            }
        }
        finally
        {
            GameSession.Instance.Settings().InSimulateGame = false;
        }
    }
}
