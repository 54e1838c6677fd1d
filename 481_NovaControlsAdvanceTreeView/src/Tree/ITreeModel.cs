using System;
using System.Collections;

namespace Nova.Controls.AdvanceTreeView.Tree
{
    /// <summary>
    /// The data behind a TreeViewAdv: the children of a path, whether a path is a leaf, and the
    /// events by which the model tells the view what changed.
    /// </summary>
    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);

        bool IsLeaf(TreePath treePath);

        event EventHandler<TreeModelEventArgs> NodesChanged;

        event EventHandler<TreeModelEventArgs> NodesInserted;

        event EventHandler<TreeModelEventArgs> NodesRemoved;

        event EventHandler<TreePathEventArgs> StructureChanged;
    }
}
