using App.Flyouts;

namespace IxreVik.Game.Chess
{
    /// <summary>
    /// One node of a game's move tree: the root holds the starting FEN, every other node the move
    /// (or setup command) that leads to it.
    /// </summary>
    internal class MoveNode : ITreeNodeData<MoveNode>
    {
        /// <summary>
        /// The engine's evaluation of a position; Score is from Red's point of view.
        /// </summary>
        public class ThinkInfo
        {
            public double Score;
            public string Move;
        }

        public MoveNode(string moveStr)
        {
            MoveStr = moveStr;
        }

        public string MoveStr { get; set; }

        public ThinkInfo ThinkInfoData { get; set; }

        internal TreeNode<MoveNode> Owner { get; private set; }

        private global::App.Flyouts.Board board;

        void ITreeNodeData<MoveNode>.SetOwner(TreeNode<MoveNode> owner)
        {
            Owner = owner;
            board = null;
        }

        private MoveNode Parent => Owner?.GetParent()?.Data;

        /// <summary>The position after this node: the root's FEN, or the parent's position with
        /// this node's move played.</summary>
        internal global::App.Flyouts.Board Board
        {
            get
            {
                if (board == null)
                {
                    if (Parent == null)
                    {
                        board = new global::App.Flyouts.Board(MoveStr, false);
                    }
                    else
                    {
                        board = Parent.Board.Clone();
                        board.ApplyMove(MoveStr);
                    }
                }
                return board;
            }
        }

        /// <summary>The piece this node's move captured, or null.</summary>
        internal BoardPiece EatedChessMan
        {
            get
            {
                if (Parent == null || !global::App.Flyouts.Board.IsMoveCommand(MoveStr))
                {
                    return null;
                }
                var to = global::App.Flyouts.Board.DecodeMove(MoveStr).To;
                return Parent.Board.Grid[to.X, to.Y];
            }
        }

        /// <summary>This node's move in Chinese notation.</summary>
        internal string CnMove => Parent == null || !global::App.Flyouts.Board.IsMoveCommand(MoveStr) ? null : global::Pages.MoveTextHelper.ToChineseMove(Parent.Board.Grid, MoveStr);

        /// <summary>Plies since the last capture.</summary>
        internal int NoEatCount => Parent == null ? 0 : EatedChessMan != null ? 0 : Parent.NoEatCount + 1;

        /// <summary>Consecutive checking moves by the side that made this node's move.</summary>
        internal int ConitinueCheckMoveCount
        {
            get
            {
                if (Parent == null || !MoveRules.InCheck(Board.Grid, Board.SideToMove))
                {
                    return 0;
                }
                return (Parent.Parent?.ConitinueCheckMoveCount ?? 0) + 1;
            }
        }

        public void Merge(MoveNode other)
        {
            if (ThinkInfoData == null)
            {
                ThinkInfoData = other.ThinkInfoData;
            }
        }

        public virtual void ClearCache()
        {
            board = null;
        }

        public override bool Equals(object obj)
        {
            return obj is MoveNode other && other.MoveStr == MoveStr;
        }

        public override int GetHashCode()
        {
            return MoveStr?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            return MoveStr;
        }
    }
}
