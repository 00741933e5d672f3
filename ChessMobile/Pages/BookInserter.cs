/*
 * Records the moves of the current game line into an opening book store for one side.
 * InsertMovesIntoBook walks the line. For each move played from a position where the given side is
 * to move, it looks up the book entry under both the plain and the mirrored key of that position.
 * It then updates whichever entry exists or inserts a new one. ApplyItem merges the insert item's
 * statistics and comment into that entry.
 */
using System;
using System.Text;
using IxreVik.Game.Chess;
using App.Flyouts;
using System.Collections.Generic;
using log4net;
using Pages;

namespace Pages
{
    class BookInserter
    {
        private static ILog Log = MyLogManager.GetLogger(BindingNames.ResourceKeys.BookInserterLoggerName());

        public static void InsertMovesIntoBook(TreeCursor<MoveNode> cursor, string bookPath, BookInsertItem item, ChessManSideType side)
        {
            List<TreeNode<MoveNode>> nodes = cursor.GetLineThroughCurrent();
            // Starts at index 1 so each processed node has a parent position in the line to key
            // the entry on.
            for (int i = 1; i < nodes.Count; i++)
            {
                TreeNode<MoveNode> node = nodes[i];
                if (Board.IsMoveCommand(node.Data.MoveStr))
                {
                    TreeNode<MoveNode> parent = node.GetParent();
                    // Only moves made by the requested side are written, and the opponent's
                    // replies are passed over.
                    if (parent.Data.Board.SideToMove == side)
                    {
                        // The entry is keyed on the position before the move, in plain and
                        // mirrored form, so an entry stored in either form is found.
                        long key = PositionHasher.ComputeKey(parent.Data.Board);
                        long mirroredKey = PositionHasher.ComputeMirroredKey(parent.Data.Board);
                        ushort move = OpenbookLoader.ConvertMoveToPosition(node.Data.MoveStr, false);
                        ushort mirroredMove = OpenbookLoader.ConvertMoveToPosition(node.Data.MoveStr, true);
                        DbBookItem existing = BookStoreBase.GetStore(bookPath).FindItem(bookPath, key, move, false);
                        DbBookItem mirroredExisting = null;
                        // When both keys match, the second lookup is skipped and mirroredExisting
                        // stays null, so one entry is not handled twice.
                        if (key != mirroredKey)
                        {
                            mirroredExisting = BookStoreBase.GetStore(bookPath).FindItem(bookPath, mirroredKey, mirroredMove, false);
                        }
                        // The node's depth becomes the entry's vindex in ApplyItem.
                        int depth = node.GetDepth();
                        if (existing != null)
                        {
                            ApplyItem(item, depth, existing);
                            BookStoreBase.GetStore(bookPath).UpdateItem(existing, bookPath, false);
                            // With ForceReplace, a second copy stored under the mirrored key is
                            // deleted, leaving the plain-keyed entry.
                            if (item.ForceReplace && mirroredExisting != null)
                            {
                                BookStoreBase.GetStore(bookPath).DeleteItem(mirroredExisting.id, bookPath);
                            }
                        }
                        else if (mirroredExisting != null)
                        {
                            // An entry found only in mirrored form is updated in place and keeps
                            // its mirrored key and move.
                            ApplyItem(item, depth, mirroredExisting);
                            BookStoreBase.GetStore(bookPath).UpdateItem(mirroredExisting, bookPath, false);
                        }
                        else
                        {
                            // No entry exists in either form, so a new one is created under the
                            // plain key and move and marked valid.
                            DbBookItem newItem = new DbBookItem();
                            newItem.vkey = key;
                            newItem.vmove = move;
                            newItem.vvalid = true;
                            ApplyItem(item, depth, newItem);
                            BookStoreBase.GetStore(bookPath).InsertItem(newItem, bookPath, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ForceReplace overwrites the win, loss, draw, score and memo values; otherwise the counts
        /// are added. For example, a stored vwin of 3 plus an item vwin of 2 gives 5 when adding,
        /// and 2 when replacing.
        /// </summary>
        private static void ApplyItem(BookInsertItem item, int index, DbBookItem dbItem)
        {
            dbItem.vindex = index;
            if (item.ForceValid)
            {
                dbItem.vvalid = true;
            }
            if (item.ForceReplace)
            {
                dbItem.vwin = item.vwin;
                dbItem.vlost = item.vlost;
                try
                {
                    // A null comment makes GetBytes throw. The catch only logs, so the memo keeps
                    // its old value and the draw and score updates below still run.
                    dbItem.vmemo = Encoding.UTF8.GetBytes(item.comment);
                }
                catch (Exception e)
                {
                    Log.Error(e.Message, e);
                }
                dbItem.vdraw = item.vdraw;
                dbItem.vscore = item.vscore;
            }
            else
            {
                dbItem.vwin += item.vwin;
                dbItem.vlost += item.vlost;
                try
                {
                    if (dbItem.vmemo != null)
                    {
                        // A null or empty comment leaves an existing memo untouched.
                        if (!string.IsNullOrEmpty(item.comment))
                        {
                            // The new comment goes before the old memo, joined by the separator.
                            // The stored text's trailing NUL characters are trimmed first so they
                            // do not end up inside the joined memo.
                            dbItem.vmemo = Encoding.UTF8.GetBytes(item.comment + BindingNames.ResourceKeys.MemoSeparator() + Encoding.UTF8.GetString(dbItem.vmemo).TrimEnd('\0'));
                        }
                    }
                    else
                    {
                        dbItem.vmemo = Encoding.UTF8.GetBytes(item.comment);
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e.Message, e);
                }
                dbItem.vdraw += item.vdraw;
                dbItem.vscore += item.vscore;
            }
        }
    }
}
