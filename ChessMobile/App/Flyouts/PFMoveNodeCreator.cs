using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using IxreVik.Game.Chess;
using Windows.Storage;

namespace App.Flyouts
{
    /// <summary>
    /// The Pengfei record as the program writes it, in UTF-8: the game's line as one FEN-plus-moves
    /// text (GameSession.FormatMoveTree, read back by GameSession.ParseMoveTree), then the result
    /// as RecordFiles.ResultToText gives it, one per line.
    /// </summary>
    static class PFMoveNodeCreator
    {
        public static TreeCursor<MoveNode> ReadFile(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8, true, 1024, true))
            {
                TreeCursor<MoveNode> moveTree = GameSession.ParseMoveTree(reader.ReadLine());
                moveTree.SetWinSide(RecordFiles.ParseWinSide(reader.ReadLine()));
                return moveTree;
            }
        }

        /// <summary>
        /// Records of any extension RecordFiles.ReadRecord does not name are read as Pengfei text.
        /// </summary>
        public static TreeCursor<MoveNode> ReadPgn(Stream stream)
        {
            return ReadFile(stream);
        }

        public static string ToText(TreeCursor<MoveNode> moveTree)
        {
            return GameSession.FormatMoveTree(moveTree) + Environment.NewLine + RecordFiles.ResultToText(moveTree.GetWinSide()) + Environment.NewLine;
        }

        public static async Task SaveAsync(TreeCursor<MoveNode> moveTree, StorageFile file)
        {
            using (Stream stream = await file.OpenStreamForWriteAsync())
            {
                stream.SetLength(0);
                using (var writer = new StreamWriter(stream, Encoding.UTF8))
                {
                    writer.Write(ToText(moveTree));
                }
            }
        }
    }
}
