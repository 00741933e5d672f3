using App.Flyouts;

namespace IxreVik.Game.Chess
{
    /// <summary>
    /// One node of a game's move tree: the root holds the starting FEN, every other node the move
    /// (or setup command) that leads to it.
    /// </summary>
    internal class MoveNode : U<MoveNode>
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

        void U<MoveNode>.A(TreeNode<MoveNode> owner)
        {
            Owner = owner;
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
