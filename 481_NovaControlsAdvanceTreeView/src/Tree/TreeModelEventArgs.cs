namespace Nova.Controls.AdvanceTreeView.Tree
{
    /// <summary>
    /// Names the parent path and the children of it that were changed, inserted or removed.
    /// </summary>
    public class TreeModelEventArgs : TreePathEventArgs
    {
        public TreeModelEventArgs(TreePath parent, object[] children)
            : this(parent, null, children)
        {
        }

        public TreeModelEventArgs(TreePath parent, int[] indices, object[] children)
            : base(parent)
        {
            Children = children ?? new object[0];
            Indices = indices;
        }

        public object[] Children { get; private set; }

        public int[] Indices { get; private set; }
    }
}
