using System;

namespace App.Flyouts
{
    internal partial class GameSession
    {
        /// <summary>
        /// Starts a game at a position (FEN, optionally followed by moves); with restore, at the
        /// position saved after the last move. A position a few plies back on the current line is
        /// taken up there; any other starts a new move tree. False when the position can't be read.
        /// </summary>
        private bool LoadGame(string gameName, bool restore)
        {
            try
            {
                var position = restore ? AppPaths.GetValue(BindingNames.ResourceKeys.hC()) ?? gameName : gameName;
                var node = FindMatchingNode(position);
                if (node != null)
                {
                    MoveTree.MoveTo(node);
                }
                else
                {
                    MoveTree = ParseMoveTree(position);
                }
                ActiveGameId = Guid.NewGuid();
                Board().ShowPosition(CurrentMoveText());
                return true;
            }
            catch (Exception ee)
            {
                log.Error(ee.Message, ee);
                return false;
            }
        }

        /// <summary>The board finished a move.</summary>
        internal void BoardMoved(Guid gameId, global::Chess.PieceViews.ChessPieceView pieceView, int fromX, int fromY, int toX, int toY)
        {
            OnMoveCompleted(gameId, pieceView, fromX, fromY, toX, toY);
        }
    }
}
