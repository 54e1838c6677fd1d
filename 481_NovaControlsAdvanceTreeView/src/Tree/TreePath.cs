using System.Collections.ObjectModel;

namespace Nova.Controls.AdvanceTreeView.Tree
{
    /// <summary>
    /// The path of a node in a tree model: the model's objects from the top down to the node.
    /// The empty path stands for the (invisible) root.
    /// </summary>
    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath();

        private readonly object[] _path;

        public TreePath()
        {
            _path = new object[0];
        }

        public TreePath(object node)
        {
            _path = new object[] { node };
        }

        public TreePath(object[] path)
        {
            _path = path ?? new object[0];
        }

        public TreePath(TreePath parent, object node)
        {
            _path = new object[parent.FullPath.Length + 1];
            parent.FullPath.CopyTo(_path, 0);
            _path[_path.Length - 1] = node;
        }

        public object[] FullPath
        {
            get { return _path; }
        }

        public object FirstNode
        {
            get { return _path.Length > 0 ? _path[0] : null; }
        }

        public object LastNode
        {
            get { return _path.Length > 0 ? _path[_path.Length - 1] : null; }
        }

        public bool IsEmpty()
        {
            return _path.Length == 0;
        }
    }
}
