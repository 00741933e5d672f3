using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using App.Flyouts;
using ChessMobile.Host;
using IxreVik.Game.Chess;
using IxreVik.Game.Chess.Record;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.UI.Xaml.Controls;
using Xunit;
using Keys = BindingNames.ResourceKeys;

/// <summary>
/// Game records as the app saves and reads them through RecordFiles. The keys are placeholders,
/// so where a hidden string decides, a test shows how far the job runs.
/// </summary>
[Collection("app")]
public class RecordTests
{
    static readonly string[] Moves = { "h2e2", "h9g7", "h0g2", "i9h9", "i0h0", "b9c7" };

    static TreeCursor<MoveNode> Game()
    {
        TreeCursor<MoveNode> game = GameSession.ParseMoveTree(Board.StartingFen + Keys.cz() + string.Join(Keys.cv(), Moves));
        game.SetWinSide(WinSide.Red);
        return game;
    }

    static async Task<StorageFile> NewFile(string name)
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return await (await StorageFolder.GetFolderFromPathAsync(folder)).CreateFileAsync(name);
    }

    [Fact]
    public async Task APengfeiRecordIsSavedAndLoadsBack()
    {
        TreeCursor<MoveNode> game = Game();
        StorageFile file = await NewFile("game" + Keys.ic());
        Assert.True(await RecordFiles.SaveAsync(game, file, RecordType.Pengfei));
        using (Stream stream = File.OpenRead(file.Path))
        {
            TreeCursor<MoveNode> back = RecordFiles.ReadRecord(stream, file.Name);
            Assert.Equal(GameSession.FormatMoveTree(game), GameSession.FormatMoveTree(back));
            Assert.Equal(WinSide.Red, back.GetWinSide());
        }
    }

    [Fact]
    public async Task AnIccsPgnRecordIsWrittenButItsReadingStopsAtTheHiddenTemplate()
    {
        StorageFile file = await NewFile("game" + Keys.IH());
        Assert.True(await RecordFiles.SaveAsync(Game(), file, RecordType.PGN_ICCS));
        string text = File.ReadAllText(file.Path);
        Assert.Contains(("h2" + Keys.aL() + "e2").ToUpper(), text);
        Assert.Contains(WinSideNames.RedWins, text);
        // The placeholder template ami() holds no tag or move line, so the header scan of
        // ParseIccsPgn ends at the end of the text and the start position is the placeholder
        // BQ(), which the board refuses.
        Assert.Throws<Exception>(() => RecordFiles.ParseRecordText(text));
    }

    [Fact]
    public async Task AnXqfRecordIsSavedAndLoadsBackOntoTheBoard()
    {
        TreeCursor<MoveNode> game = Game();
        StorageFile file = await NewFile("game" + Keys.Kr());
        Assert.True(await RecordFiles.SaveAsync(game, file, RecordType.XQF));
        TreeCursor<MoveNode> back;
        using (Stream stream = File.OpenRead(file.Path))
        {
            back = RecordFiles.ReadRecord(stream, file.Name);
        }
        Assert.Equal(GameSession.FormatMoveTree(game), GameSession.FormatMoveTree(back));
        Assert.Equal(WinSide.Red, back.GetWinSide());
        // The game read back loads into the session and onto the board.
        GameTests.Load(GameSession.FormatMoveTree(back));
        Assert.Equal(Board.FromFen(GameSession.FormatMoveTree(game)).ToFen(0, 1), GameTests.Board.ToString());
        Assert.False(await RecordFiles.SaveAsync(game, file, RecordType.PGN_Chinese));
        Assert.False(await RecordFiles.SaveAsync(game, file, RecordType.PGN_WXF));
    }

    [Fact]
    public void AnXqfFileBuiltByThePublicLayoutIsReadIntoTheMoveTree()
    {
        var xqf = new MemoryStream();
        var header = new byte[0x400];
        header[0] = (byte)'X';
        header[1] = (byte)'Q';
        header[2] = 10;
        byte[] start = { 0, 10, 20, 30, 40, 50, 60, 70, 80, 12, 72, 3, 23, 43, 63, 83, 9, 19, 29, 39, 49, 59, 69, 79, 89, 17, 77, 6, 26, 46, 66, 86 };
        start.CopyTo(header, 16);
        header[51] = 3;
        xqf.Write(header, 0, header.Length);
        // Records in preorder: from + 0x18, to + 0x20 (squares x * 10 + y), child/sibling flags, an
        // empty comment. The root, h2e2 (with a sibling) then h9g7, and c0e2 then c9e7.
        foreach (int[] r in new[] { new[] { 0, 0, 0xF0 }, new[] { 72, 42, 0xFF }, new[] { 79, 67, 0 }, new[] { 20, 42, 0xF0 }, new[] { 29, 47, 0 } })
        {
            xqf.Write(new byte[] { (byte)(r[0] + 0x18), (byte)(r[1] + 0x20), (byte)r[2], 0, 0, 0, 0, 0 }, 0, 8);
        }
        xqf.Position = 0;
        TreeCursor<MoveNode> tree = XqfMoveNodeCreator.Create(xqf);
        TreeNode<MoveNode> root = tree;
        Assert.Equal(Board.StartingFen, root.Data.MoveStr);
        Assert.Equal(new[] { "h2e2", "c0e2" }, root.GetChildren().Select(n => n.Data.MoveStr));
        Assert.Equal("c9e7", root.GetChildren()[1].GetChildren().Single().Data.MoveStr);
        Assert.Equal(Board.StartingFen + Keys.cz() + "h2e2" + Keys.cv() + "h9g7", GameSession.FormatMoveTree(tree));
        Assert.Equal(WinSide.Draw, tree.GetWinSide());
    }

    [Fact]
    public async Task AFinishedGameIsSavedAutomaticallyInOneFolder()
    {
        Config settings = GameSession.Instance.Settings();
        string type = settings.RecordAutoSaveFileType;
        string name = Guid.NewGuid().ToString("N");
        try
        {
            settings.RecordAutoSaveFileType = Keys.HK();
            await RecordFiles.SaveResultAsync(Game(), WinSide.Black, name, false);
            settings.RecordAutoSaveFileType = null;
            await RecordFiles.SaveResultAsync(Game(), WinSide.Black, name, false);
        }
        finally
        {
            settings.RecordAutoSaveFileType = type;
        }
        // Both saves land in the one folder, each readable (XQF under its own extension).
        string[] saved = Directory.GetFiles(Path.Combine(ApplicationData.Current.SharedLocalFolder.Path, RecordFiles.AppFolderName), name + "*");
        using (Stream stream = File.OpenRead(saved.Single(f => f.EndsWith(Keys.Kr()))))
        {
            Assert.Equal(WinSide.Black, XqfMoveNodeCreator.Create(stream).GetWinSide());
        }
        string pengfei = saved.Single(f => f.EndsWith(Keys.ic()));
        using (Stream stream = File.OpenRead(pengfei))
        {
            Assert.Equal(WinSide.Black, RecordFiles.ReadRecord(stream, Path.GetFileName(pengfei)).GetWinSide());
        }
    }

    [Fact]
    public async Task ASavedGameOpensThroughTheOpenFileItemAndACancelledPickChangesNothing()
    {
        string name = Guid.NewGuid().ToString("N");
        await RecordFiles.SaveResultAsync(Game(), WinSide.Red, name, false);
        string saved = Directory.GetFiles(Path.Combine(ApplicationData.Current.SharedLocalFolder.Path, RecordFiles.AppFolderName), name + "*").Single();
        GameSession.Instance.SetBlackEngineEnabled(false);
        GameTests.Load(Board.StartingFen);
        Assert.Null(Program.Run("pick " + saved));
        OpenFile();
        string after = Board.FromFen(GameSession.FormatMoveTree(Game())).ToFen(0, 1);
        Assert.Equal(after, GameTests.Board.ToString());
        var moveList = (ListView)Program.Find(Keys.MoveListName());
        Assert.Equal(Moves.Length, moveList.Items.Count);
        Assert.Equal("马２进３", moveList.GetItemText(Moves.Length - 1));
        // No file picked (the user cancels): the game stays.
        OpenFile();
        Assert.Equal(after, GameTests.Board.ToString());
        Assert.Equal(Moves.Length, moveList.Items.Count);
    }

    static void OpenFile()
    {
        Assert.Null(Program.Run("click mtmiMenuOpenFile"));
        GameTests.Settle();
    }

    [Fact]
    public async Task TheResultTextsShowTheGame()
    {
        TreeCursor<MoveNode> game = Game();
        RecordFiles.CopyRecordInfo(game);
        Assert.Equal(Keys.LC() + Board.StartingFen + Keys.Lc() + string.Join(Keys.BQ(), Moves).ToUpper() + Keys.LD(), await Clipboard.GetContent().GetTextAsync());
        RecordFiles.ShowRecordText(game);
        Assert.Equal(Keys.Ld() + GameSession.FormatMoveTree(game) + Environment.NewLine + WinSideNames.RedWins + Environment.NewLine + Keys.LE(), await Clipboard.GetContent().GetTextAsync());
        string list = RecordFiles.BuildMoveListText(game);
        Assert.StartsWith(Keys.Le() + Board.StartingFen + Keys.LF(), list);
        Assert.Contains(Keys.cv() + "1" + Keys.EW() + "炮二平五", list);
        Assert.Contains(Keys.Lf() + "马８进７", list);
        Assert.Contains(Keys.Lf() + "马２进３", list);
    }
}
