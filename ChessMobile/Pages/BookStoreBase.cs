using System;
using System.Collections.Generic;
using System.Linq;
using IxreVik.Game.Chess;
using Microsoft.Data.Sqlite;

namespace Pages
{
    /// <summary>
    /// An open book connection, handed from OpenConnection to ExecuteCommand and CloseConnection.
    /// </summary>
    class DbSession
    {
        SqliteConnection connection;

        public void Set(SqliteConnection conn)
        {
            connection = conn;
        }

        public SqliteConnection Get()
        {
            return connection;
        }
    }

    /// <summary>
    /// An .obk opening book: one row per book move, keyed by the ZobristKey of the position before
    /// the move, with the columns DbBookItem names. The back end gives the connection, the table
    /// and the queries; the whole-row writes are built here on its connection.
    /// </summary>
    abstract class BookStoreBase
    {
        static readonly string[] Columns = { "vkey", "vmove", "vscore", "vwin", "vdraw", "vlost", "vvalid", "vindex", "vmemo" };

        protected string ConnectionStringFormat { get; private set; }

        /// <summary>
        /// Every path is an SQLite book: the store for it is a SqliteBookStore.
        /// </summary>
        public static BookStoreBase GetStore(string path)
        {
            return new App.EngineHost.SqliteBookStore(BindingNames.ResourceKeys.ob());
        }

        public void SetConnectionStringFormat(string format)
        {
            ConnectionStringFormat = format;
        }

        public abstract DbSession OpenConnection(string filePath);
        public abstract void CloseConnection(DbSession conItem);
        public abstract string GetTableName();
        public abstract string FormatId(long value);
        public abstract int ExecuteCommand(SqliteCommand cmd, DbSession conItem);
        protected abstract long CountRows(DbSession conItem);
        protected abstract void AddIdParameter(long key, SqliteCommand cmd);
        public abstract List<BookItem> LoadBookItems(string openbookFile, string cmdText, bool getCNMoveStr, params SqliteParameter[] parameters);
        public abstract DbBookItem FindBookItem(string file, long key, long vmove, bool getCNMoveStr);
        public abstract int UpdateBookItem(long key, long vmove, long vscore, string openbookFile);
        public abstract int DeleteBookItem(long id, string openbookFile);

        public DbBookItem FindItem(string path, long key, long vmove, bool getCNMoveStr)
        {
            return FindBookItem(path, key, vmove, getCNMoveStr);
        }

        public int DeleteItem(long id, string path)
        {
            return DeleteBookItem(id, path);
        }

        /// <summary>
        /// Writes every column of the row with item's id; the result is the number of rows changed.
        /// </summary>
        public int UpdateItem(DbBookItem item, string path, bool getCNMoveStr)
        {
            return Write(item, path, "UPDATE " + GetTableName() + " SET " + string.Join(", ", Columns.Select(c => c + " = $" + c)) + " WHERE id = $id");
        }

        /// <summary>
        /// Adds item as a new row; the book gives it its id.
        /// </summary>
        public int InsertItem(DbBookItem item, string path, bool getCNMoveStr)
        {
            return Write(item, path, "INSERT INTO " + GetTableName() + " (" + string.Join(", ", Columns) + ") VALUES (" + string.Join(", ", Columns.Select(c => "$" + c)) + ")");
        }

        int Write(DbBookItem item, string path, string cmdText)
        {
            object[] values = { item.vkey, item.vmove, item.vscore, item.vwin, item.vdraw, item.vlost, item.vvalid, item.vindex, (object)item.vmemo ?? DBNull.Value };
            var cmd = new SqliteCommand(cmdText);
            for (int i = 0; i < Columns.Length; i++)
            {
                cmd.Parameters.AddWithValue("$" + Columns[i], values[i]);
            }
            cmd.Parameters.AddWithValue("$id", item.id);
            DbSession session = OpenConnection(path);
            try
            {
                return ExecuteCommand(cmd, session);
            }
            finally
            {
                CloseConnection(session);
            }
        }

        /// <summary>
        /// Copies the row's columns by name; a DbBookItem also gets the row's own columns. The
        /// Chinese move text needs the board, so the caller that has it fills cnMoveStr.
        /// </summary>
        protected void CopyItem(bool getCNMoveStr, BookItem item, SqliteDataReader reader)
        {
            item.vmove = (int)Number(reader, "vmove");
            item.vscore = Number(reader, "vscore");
            item.vwin = Number(reader, "vwin");
            item.vdraw = Number(reader, "vdraw");
            item.vlost = Number(reader, "vlost");
            if (item is DbBookItem row)
            {
                row.id = Number(reader, "id");
                row.vkey = Number(reader, "vkey");
                row.vvalid = Number(reader, "vvalid") != 0;
                row.vindex = (int)Number(reader, "vindex");
                row.vmemo = reader["vmemo"] as byte[];
            }
        }

        static long Number(SqliteDataReader reader, string column)
        {
            object value = reader[column];
            return value is DBNull ? 0 : Convert.ToInt64(value);
        }
    }
}
