using System;
using System.IO;
using App.Flyouts;
using IxreVik.Game.Chess;
using Microsoft.Data.Sqlite;
using Pages;
using Xunit;
using Keys = BindingNames.ResourceKeys;

/// <summary>
/// Opening books (.obk, SQLite) as the session asks them for a move and writes a line into them.
/// The book's connection text and queries are hidden strings; the tests show where they stop.
/// </summary>
[Collection("app")]
public class BookTests
{
    /// <summary>A scratch book holding one move for the start position.</summary>
    internal static string NewBook()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".obk");
        using (var connection = new SqliteConnection("Data Source=" + path))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = "CREATE TABLE " + Keys.aOB() + " (id INTEGER PRIMARY KEY AUTOINCREMENT, vkey INTEGER, vmove INTEGER, vscore INTEGER, vwin INTEGER, vdraw INTEGER, vlost INTEGER, vvalid INTEGER, vmemo BLOB, vindex INTEGER);"
                + "INSERT INTO " + Keys.aOB() + " (vkey, vmove, vscore, vvalid) VALUES ($key, $move, 10, 1)";
            command.Parameters.AddWithValue("$key", ZobristKey.Compute(Board.FromFen(Board.StartingFen)));
            command.Parameters.AddWithValue("$move", OpenbookLoader.ConvertMoveToPosition("h2e2", false));
            command.ExecuteNonQuery();
        }
        return path;
    }

    static long Rows(string path)
    {
        using (var connection = new SqliteConnection("Data Source=" + path))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = "SELECT COUNT(*) FROM " + Keys.aOB();
            return (long)command.ExecuteScalar();
        }
    }

    [Fact]
    public void TheBookAskedForAMoveStopsAtTheHiddenConnectionText()
    {
        var book = new OpenbookConfigItem { FilePath = NewBook(), Enabled = true, OpenbookSideType = OpenbookSideType.Both };
        // GameSession.TryBookMoveFrom asks this way; the book's connection text is ResourceKeys.ob()
        // + path, which SQLite does not accept (SqliteBookStore.LoadBookItems), so the session's
        // catch gives no book move.
        Assert.Throws<ArgumentException>(() => OpenbookLoader.GetMoveStrings(Board.FromFen(Board.StartingFen), book, false));
    }

    [Fact]
    public void AGameLineWrittenIntoABookStopsAtTheHiddenConnectionText()
    {
        string path = NewBook();
        TreeCursor<MoveNode> line = GameSession.ParseMoveTree(Board.StartingFen + Keys.cz() + "h2e2" + Keys.cv() + "h9g7");
        var item = new BookInsertItem { vwin = 1, vscore = 5, comment = "c" };
        // The first lookup (BookStoreBase.FindItem → SqliteBookStore.FindBookItem) opens the book with
        // ResourceKeys.ob() + path; nothing is written.
        Assert.Throws<ArgumentException>(() => BookInserter.InsertMovesIntoBook(line, path, item, ChessManSideType.Red));
        Assert.Equal(1, Rows(path));
    }
}
