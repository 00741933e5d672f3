namespace App.Flyouts
{
    /// <summary>
    /// What a tree node's data does for the tree: learn its owner node, merge an equal node's data
    /// into itself, and drop what it has cached.
    /// </summary>
    interface ITreeNodeData<T> where T : ITreeNodeData<T>
    {
        void SetOwner(TreeNode<T> owner);

        void Merge(T other);

        void ClearCache();
    }
}
