using System;
using System.Collections.Generic;
using System.IO;
using App.Controls;
using IxreVik.Game.Chess;
using IxreVik.Game.Chess.Record;

namespace App.Flyouts
{
    /// <summary>
    /// Reads an XQF record (XQStudio's public binary layout, little-endian): a 1024-byte header
    /// with the piece squares, side to move and result, then the move records in preorder.
    /// Versions above 10 are read through their keys; versions above 18 are not supported.
    /// </summary>
    static class XqfMoveNodeCreator
    {
        /// <summary>
        /// The kind of each of a side's 16 entries in the header's piece table (Red's 0-15, then
        /// Black's 16-31); an entry is the square X*10+Y, or above 89 for a piece off the board.
        /// </summary>
        internal static readonly ChessManType[] Kinds =
        {
            ChessManType.车, ChessManType.马, ChessManType.象, ChessManType.士, ChessManType.将, ChessManType.士, ChessManType.象, ChessManType.马,
            ChessManType.车, ChessManType.炮, ChessManType.炮, ChessManType.卒, ChessManType.卒, ChessManType.卒, ChessManType.卒, ChessManType.卒
        };

        const string Copyright = "[(C) Copyright Mr. Dong Shiwei.]";

        public static TreeCursor<MoveNode> Create(Stream stream)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            byte[] data = buffer.ToArray();
            if (data.Length < 0x400 || data[0] != 'X' || data[1] != 'Q')
            {
                throw new InvalidDataException("Not an XQF record.");
            }
            int version = data[2];
            if (version > 18)
            {
                throw new NotSupportedException("XQF version " + version + " is not supported.");
            }
            int keyXY = 0, keyXYf = 0, keyXYt = 0, keyRmkSize = 0;
            if (version > 10)
            {
                keyXY = Key(data[13], data[13]);
                keyXYf = Key(data[14], keyXY);
                keyXYt = Key(data[15], keyXYf);
                keyRmkSize = (data[12] * 256 + data[13]) % 32000 + 767;
                for (int i = 0x400; i < data.Length; i++)
                {
                    data[i] -= (byte)(Copyright[i % 32] & ((data[12 + i % 4] & data[3]) | data[8 + i % 4]));
                }
            }
            var pieces = new byte[32];
            for (int i = 0; i < 32; i++)
            {
                pieces[version >= 12 ? (i + keyXY + 1) % 32 : i] = data[16 + i];
            }
            var grid = new BoardPiece[9, 10];
            for (int i = 0; i < 32; i++)
            {
                int square = (byte)(pieces[i] - keyXY);
                if (square < 90)
                {
                    grid[square / 10, square % 10] = new ChessPiece(i < 16 ? ChessManSideType.Red : ChessManSideType.Black, Kinds[i % 16]);
                }
            }

            // The records, flat: the root record, then each move with its child and sibling flags.
            var records = new List<Tuple<string, bool, bool>>();
            for (int pos = 0x400, open = 1; open > 0; open--)
            {
                if (pos + 4 > data.Length)
                {
                    throw new InvalidDataException("The XQF record ends early.");
                }
                int from = (byte)(data[pos] - 0x18 - keyXYf), to = (byte)(data[pos + 1] - 0x20 - keyXYt), tag = data[pos + 2];
                bool child = (tag & (version > 10 ? 0x80 : 0xF0)) != 0, sibling = (tag & (version > 10 ? 0x40 : 0x0F)) != 0;
                pos += 4;
                if (version <= 10 || (tag & 0x20) != 0)
                {
                    pos += 4 + BitConverter.ToInt32(data, pos) - keyRmkSize;
                }
                if (records.Count > 0 && (from >= 90 || to >= 90))
                {
                    throw new InvalidDataException("Bad XQF move record.");
                }
                records.Add(Tuple.Create(Board.EncodeMove(from / 10, from % 10, to / 10, to % 10), child, sibling));
                open += (child ? 1 : 0) + (records.Count > 1 && sibling ? 1 : 0);
            }

            // Red moves first unless the header says Black, or the first move is a Black piece's.
            var side = data[50] == 1 ? ChessManSideType.Black : ChessManSideType.Red;
            if (records.Count > 1)
            {
                var first = Board.DecodeMove(records[1].Item1).From;
                side = grid[first.X, first.Y]?.Side ?? side;
            }
            var tree = new TreeCursor<MoveNode>(new MoveNode(new Board(grid, null, side).ToFen(0, 1)));
            int next = 1;
            if (records[0].Item2)
            {
                AddMoves(tree, records, ref next);
            }
            tree.SetWinSide(data[51] <= 3 ? (WinSide)data[51] : WinSide.Unknown);
            tree.MoveToLineEnd();
            return tree;
        }

        /// <summary>
        /// Adds the record at next and its siblings under parent, each followed by its own moves.
        /// </summary>
        static void AddMoves(TreeNode<MoveNode> parent, List<Tuple<string, bool, bool>> records, ref int next)
        {
            bool sibling;
            do
            {
                var record = records[next++];
                TreeNode<MoveNode> node = parent.FindOrAddChild(new MoveNode(record.Item1));
                if (record.Item2)
                {
                    AddMoves(node, records, ref next);
                }
                sibling = record.Item3;
            }
            while (sibling);
        }

        static int Key(int b, int factor)
        {
            return (54 * b * b + 221) * factor & 0xFF;
        }
    }
}
