using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using App.Flyouts;
using IxreVik.Game.Chess;
using Windows.Storage;

namespace Pages
{
    /// <summary>
    /// Writes a game as an XQF record of version 10 (unkeyed): the header with the start position,
    /// side to move and result, then the whole move tree in preorder, each node's selected branch
    /// first, with empty comments. Hidden pieces, pool and put commands have no XQF form, nor have
    /// more pieces of a kind than a side starts with: those games throw NotSupportedException.
    /// </summary>
    class XqfExporter
    {
        public async Task<bool> SaveAsync(TreeCursor<MoveNode> moveTree, StorageFile file)
        {
            TreeNode<MoveNode> root = moveTree;
            Board board = Board.FromFen(root.Data.MoveStr);
            var data = new MemoryStream();
            var writer = new BinaryWriter(data);
            var header = new byte[0x400];
            header[0] = (byte)'X';
            header[1] = (byte)'Q';
            header[2] = 10;
            for (int i = 16; i < 48; i++)
            {
                header[i] = 0xFF;
            }
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 10; y++)
                {
                    BoardPiece piece = board.Grid[x, y];
                    if (piece == null)
                    {
                        continue;
                    }
                    int slot = Enumerable.Range(piece.Side == ChessManSideType.Red ? 0 : 16, 16)
                        .Where(i => header[16 + i] == 0xFF && XqfMoveNodeCreator.Kinds[i % 16] == piece.Piece).DefaultIfEmpty(-1).First();
                    if (piece.IsRear || slot < 0)
                    {
                        throw new NotSupportedException("XQF has no entry for the piece on " + Board.FileChar(x) + Board.RankChar(y) + ".");
                    }
                    header[16 + slot] = (byte)(x * 10 + y);
                }
            }
            header[50] = (byte)(board.SideToMove == ChessManSideType.Black ? 1 : 0);
            header[51] = (byte)moveTree.GetWinSide();
            writer.Write(header);
            List<TreeNode<MoveNode>> moves = Branches(root);
            writer.Write(new byte[] { 0x18, 0x20, (byte)(moves.Count > 0 ? 0xF0 : 0), 0xFF });
            writer.Write(0);
            WriteMoves(writer, moves);
            writer.Flush();
            using (Stream stream = await file.OpenStreamForWriteAsync())
            {
                stream.SetLength(0);
                data.WriteTo(stream);
            }
            return true;
        }

        /// <summary>
        /// Each move of the list, then its own moves, before the next one.
        /// </summary>
        static void WriteMoves(BinaryWriter writer, List<TreeNode<MoveNode>> moves)
        {
            for (int i = 0; i < moves.Count; i++)
            {
                string move = moves[i].Data.MoveStr;
                if (!Board.IsMoveCommand(move))
                {
                    throw new NotSupportedException("XQF has no form for " + move + ".");
                }
                SearchContext m = Board.DecodeMove(move);
                List<TreeNode<MoveNode>> next = Branches(moves[i]);
                writer.Write(new byte[] { (byte)(m.From.X * 10 + m.From.Y + 0x18), (byte)(m.To.X * 10 + m.To.Y + 0x20), (byte)((next.Count > 0 ? 0xF0 : 0) | (i < moves.Count - 1 ? 0x0F : 0)), 0 });
                writer.Write(0);
                WriteMoves(writer, next);
            }
        }

        static List<TreeNode<MoveNode>> Branches(TreeNode<MoveNode> node)
        {
            TreeNode<MoveNode> selected = node.GetSelectedChild();
            return node.GetChildren().OrderBy(c => c != selected).ToList();
        }
    }
}
