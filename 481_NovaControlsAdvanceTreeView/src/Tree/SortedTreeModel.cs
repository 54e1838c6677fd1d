using System;
using System.Collections;
using System.Collections.Generic;

namespace Nova.Controls.AdvanceTreeView.Tree
{
    /// <summary>
    /// Wraps another model and hands its children on, sorted by Comparer where one is set
    /// (in the inner model's order where not). Its events are the inner model's.
    /// </summary>
    public class SortedTreeModel : ITreeModel
    {
        private readonly ITreeModel _innerModel;
        private IComparer _comparer;

        public SortedTreeModel(ITreeModel innerModel)
        {
            _innerModel = innerModel;
            _innerModel.NodesChanged += (s, e) => NodesChanged?.Invoke(this, e);
            _innerModel.NodesInserted += (s, e) => NodesInserted?.Invoke(this, e);
            _innerModel.NodesRemoved += (s, e) => NodesRemoved?.Invoke(this, e);
            _innerModel.StructureChanged += (s, e) => StructureChanged?.Invoke(this, e);
        }

        public ITreeModel InnerModel
        {
            get { return _innerModel; }
        }

        /// <summary>Setting it tells the view that the whole tree changed.</summary>
        public IComparer Comparer
        {
            get { return _comparer; }
            set
            {
                _comparer = value;
                StructureChanged?.Invoke(this, new TreePathEventArgs(TreePath.Empty));
            }
        }

        public IEnumerable GetChildren(TreePath treePath)
        {
            IEnumerable children = _innerModel.GetChildren(treePath);
            if (children == null || _comparer == null)
            {
                return children;
            }
            ArrayList list = new ArrayList();
            foreach (object child in children)
            {
                list.Add(child);
            }
            list.Sort(_comparer);
            return list;
        }

        public bool IsLeaf(TreePath treePath)
        {
            return _innerModel.IsLeaf(treePath);
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        public event EventHandler<TreeModelEventArgs> NodesInserted;

        public event EventHandler<TreeModelEventArgs> NodesRemoved;

        public event EventHandler<TreePathEventArgs> StructureChanged;
    }
}
