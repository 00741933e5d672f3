using System;
using System.IO;
using IxreVik.Game.Chess;

namespace App.Flyouts
{
    /// <summary>
    /// .xqr positions. Neither the program nor a public description at hand defines their layout,
    /// so reading one stops here with NotSupportedException.
    /// </summary>
    static class XqrMoveNodeCreator
    {
        public static TreeCursor<MoveNode> Create(Stream stream)
        {
            throw new NotSupportedException("The .xqr record layout is not publicly defined; .xqr files cannot be read.");
        }
    }
}
