using System;

namespace Nova.Controls.AdvanceTreeView.Tree
{
    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs()
        {
            Path = TreePath.Empty;
        }

        public TreePathEventArgs(TreePath path)
        {
            Path = path ?? TreePath.Empty;
        }

        public TreePath Path { get; private set; }
    }
}
