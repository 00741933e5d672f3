/*
 * Implements the BookStoreBase hooks on SQLite files. Every connection string is ResourceKeys.ob()
 * followed by the book file path. OpenConnection, ExecuteCommand, CountRows and CloseConnection
 * work on a DbSession that the caller opens and must close itself. LoadBookItems, FindBookItem,
 * UpdateBookItem and DeleteBookItem each open and dispose their own connection on every call. SQL
 * text is joined from ResourceKeys fragments around GetTableName(), and ids, moves and scores are
 * bound as Int64 parameters.
 */
using System;
using System.Collections.Generic;
using IxreVik.Game.Chess;
using Microsoft.Data.Sqlite;
using BindingNames;
using Pages;

namespace App.EngineHost
{
	class SqliteBookStore:BookStoreBase
	{
        /// <summary>
        /// Only hands the format to the base class; the methods below build their connection
        /// strings from ResourceKeys.ob() and a file path.
        /// </summary>
        public SqliteBookStore(string connectionStringFormat)
        {
            SetConnectionStringFormat(connectionStringFormat);
        }

		/// <summary>
		/// The returned session owns an open connection that stays open until CloseConnection gets
		/// the same session, so each call here needs a matching close.
		/// </summary>
		public override DbSession OpenConnection(string filePath)
		{
            var conn = new SqliteConnection(ResourceKeys.ob()+filePath);
            conn.Open();
            DbSession conItem = new DbSession();
            conItem.Set(conn);
            return conItem;
		}

		/// <summary>
		/// Closes the connection that OpenConnection stored in this session.
		/// </summary>
		public override void CloseConnection(DbSession conItem)
		{
            conItem.Get().Close();
		}
		public override string GetTableName()
		{
		    return ResourceKeys.aOB();
		}
		/// <summary>
		/// Ids become plain decimal text, so 42 gives "42".
		/// </summary>
		public override string FormatId(long value)
		{
			return value.ToString();
		}
        /// <summary>
        /// Attaches the command to the session's connection before running it, so one command
        /// object can run on different sessions; returns the count ExecuteNonQuery reports.
        /// </summary>
        public override int ExecuteCommand(SqliteCommand cmd, DbSession conItem)
        {
            cmd.Connection = conItem.Get();
            return cmd.ExecuteNonQuery();
        }

		protected override long CountRows(DbSession conItem)
		{
            // The scalar is cast straight to long, which fits SQLite's 64-bit integer results.
            var myCmd = new SqliteCommand(ResourceKeys.aOb(), conItem.Get());
            return (long)myCmd.ExecuteScalar();
		}
		/// <summary>
		/// Callers' SQL must use the placeholder named by ResourceKeys.aOC(); FindBookItem and
		/// UpdateBookItem bind their key this way.
		/// </summary>
		protected override void AddIdParameter(long key, SqliteCommand cmd)
		{
            SqliteParameterCollection parameters = cmd.Parameters;
            SqliteParameter param = new SqliteParameter();
            param.ParameterName = ResourceKeys.aOC();
            param.DbType = System.Data.DbType.Int64;
            param.Value = key;
            parameters.Add(param);
		}
		/// <summary>
		/// Class-wide logger that records each failed reader attempt in LoadBookItems.
		/// </summary>
		private static log4net.ILog log = log4net.MyLogManager.GetCurrentClassLogger();

		/// <summary>
		/// Runs caller-supplied SQL with the parameters exactly as given and turns every row into a
		/// BookItem through CopyItem; the connection is disposed when the using block ends.
		/// </summary>
		public override List<BookItem> LoadBookItems(string openbookFile, string cmdText, bool getCNMoveStr, params SqliteParameter[] parameters)
		{
            var list = new List<BookItem>();
			using(var conn= new SqliteConnection(ResourceKeys.ob()+openbookFile))
			{
				conn.Open();
				SqliteCommand myCmd=new SqliteCommand(cmdText, conn);
				myCmd.Parameters.AddRange(parameters);
				SqliteDataReader myReader = null;

				// Tries the reader up to ten times, sleeping 100 ms after each SqliteException, so
				// it waits about one second at most before moving on with no items.
				for (int i = 0; i < 10; ++i)
				{
					try
					{
                        myReader = myCmd.ExecuteReader();
						break;
					}
					catch (SqliteException ex)
					{
						log.Error(ex.Message, ex);
						System.Threading.Thread.Sleep(100);
					}
				}

                // If all ten attempts failed, myReader is still null, so the loop is skipped and
                // an empty list is returned.
                while (myReader != null && myReader.Read())
				{
					var item = new BookItem();
                    CopyItem(getCNMoveStr, item, myReader);
                    // A NULL mirror column leaves the BookItem default; otherwise only the value 1
                    // sets isMirror, so 0 or 2 both give false.
                    if (!(myReader[ResourceKeys.aOc()] is DBNull))
                    	item.isMirror = ((long)myReader[ResourceKeys.aOc()] == 1L);
                    list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns the first row matching both key and move, or null when the reader finds none.
		/// </summary>
		public override DbBookItem FindBookItem(string file,long key, long vmove,bool getCNMoveStr)
		{
			using( var conn= new SqliteConnection(ResourceKeys.ob()+file))
			{
				// The statement must use the id placeholder from AddIdParameter and the move
				// placeholder named by ResourceKeys.Oq().
				string cmdText = ResourceKeys.aOD() + GetTableName() + ResourceKeys.aOd();
				conn.Open();
                SqliteCommand myCmd = new SqliteCommand(cmdText, conn);
                AddIdParameter(key, myCmd);
                SqliteParameterCollection parameters2 = myCmd.Parameters;
                SqliteParameter param2 = new SqliteParameter();
                param2.ParameterName = ResourceKeys.Oq();
                param2.DbType = System.Data.DbType.Int64;
                param2.Value = vmove;
                parameters2.Add(param2);
                SqliteDataReader myReader = myCmd.ExecuteReader();
                if(myReader.Read())
                {
                    var item = new DbBookItem();
                    CopyItem(getCNMoveStr, item, myReader);
                    return item;
                }
			return null;
			}
		}
        /// <summary>
        /// Binds key, move and score, each as Int64, and returns what ExecuteNonQuery reports.
        /// </summary>
        public override int UpdateBookItem(long key, long vmove, long vscore, string openbookFile)
        {
            using (var conn = new SqliteConnection(ResourceKeys.ob() + openbookFile))
            {
                string cmdText = ResourceKeys.aOE() + GetTableName() + ResourceKeys.aOe();
                conn.Open();
                SqliteCommand myCmd = new SqliteCommand(cmdText, conn);
                AddIdParameter(key, myCmd);
                SqliteParameterCollection parameters2 = myCmd.Parameters;
                SqliteParameter param2 = new SqliteParameter();
                param2.ParameterName = ResourceKeys.Oq();
                param2.DbType = System.Data.DbType.Int64;
                param2.Value = vmove;
                parameters2.Add(param2);
                SqliteParameterCollection parameters3 = myCmd.Parameters;
                SqliteParameter param3 = new SqliteParameter();
                param3.ParameterName = ResourceKeys.aOF();
                param3.DbType = System.Data.DbType.Int64;
                param3.Value = vscore;
                parameters3.Add(param3);
                return myCmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// The id here is bound under ResourceKeys.OR() instead of the AddIdParameter name, so this
        /// statement uses a different placeholder from the key lookups.
        /// </summary>
        public override int DeleteBookItem(long id, string openbookFile)
		{
			using( var conn= new SqliteConnection(ResourceKeys.ob()+openbookFile))
			{
				string cmdText = ResourceKeys.aOE() + GetTableName() + ResourceKeys.aOf();
				conn.Open();
                SqliteCommand myCmd = new SqliteCommand(cmdText, conn);
                SqliteParameterCollection parameters2 = myCmd.Parameters;
                SqliteParameter param2 = new SqliteParameter();
                param2.ParameterName = ResourceKeys.OR();
                param2.DbType = System.Data.DbType.Int64;
                param2.Value = id;
                parameters2.Add(param2);
                return myCmd.ExecuteNonQuery();
			}
		}
	}
}
