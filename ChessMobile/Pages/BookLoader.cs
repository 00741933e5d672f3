using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Flyouts;
using IxreVik.Game.Chess;
using Microsoft.Data.Sqlite;

namespace Pages
{
    /// <summary>
    /// Reads the moves an .obk book holds for a position.
    /// </summary>
    class BookLoader
    {
        /// <summary>
        /// Valid rows stored under the position's key, and, for a position that is not its own
        /// mirror, those stored under the mirrored position's key, read back mirrored (the mirror
        /// column is 1). Moves scoring more than limitBalance below the best are left out.
        /// </summary>
        public List<BookItem> LoadObk(Board situation, string path, bool getCnMove, int limitBalance = 60)
        {
            OpenbookLoader.EnsureFileExists(path);
            BookStoreBase store = BookStoreBase.GetStore(path);
            long key = ZobristKey.Compute(situation);
            long mirrorKey = ZobristKey.ComputeMirror(situation);
            string select = "SELECT vmove, vscore, vwin, vdraw, vlost, ";
            string from = " AS " + BindingNames.ResourceKeys.aOc() + " FROM " + store.GetTableName() + " WHERE vvalid = 1 AND vkey = ";
            string cmdText = select + "0" + from + "$key";
            if (mirrorKey != key)
            {
                cmdText += " UNION ALL " + select + "1" + from + "$mirror";
            }
            List<BookItem> list = store.LoadBookItems(path, cmdText, getCnMove, new SqliteParameter("$key", key), new SqliteParameter("$mirror", mirrorKey));
            long best = list.Count > 0 ? list.Max(k => k.vscore) : 0;
            list = list.Where(k => k.vscore >= best - limitBalance).ToList();
            foreach (var v in list)
            {
                v.moveStr = OpenbookLoader.ConvertToMoveString((ushort)v.vmove, v.isMirror);
                if (getCnMove)
                {
                    v.cnMoveStr = MoveTextHelper.ToChineseMove(situation.Grid, v.moveStr);
                }
            }
            return list;
        }
    }

    static class ObkNameUtils
    {
        /// <summary>
        /// The book's file name without folder and extension.
        /// </summary>
        public static string GetDisplayName(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }
    }
}
