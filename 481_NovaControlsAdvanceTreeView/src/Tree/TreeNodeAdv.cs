using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Nova.Controls.AdvanceTreeView.Tree
{
    /// <summary>
    /// A node of the view: Tag is the model's object; the children are read from the model when
    /// the node is first expanded.
    /// </summary>
    public class TreeNodeAdv
    {
        private readonly List<TreeNodeAdv> _nodes = new List<TreeNodeAdv>();
        private bool _isExpanded;

        internal TreeNodeAdv(TreeViewAdv tree, object tag)
        {
            Tree = tree;
            Tag = tag;
        }

        public TreeViewAdv Tree { get; private set; }

        public object Tag { get; private set; }

        public TreeNodeAdv Parent { get; internal set; }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get { return _nodes.AsReadOnly(); }
        }

        internal List<TreeNodeAdv> Nodes
        {
            get { return _nodes; }
        }

        internal bool IsExpandedOnce { get; set; }

        public bool IsLeaf { get; internal set; }

        /// <summary>0 for the invisible root, 1 for the top nodes.</summary>
        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        public int Index
        {
            get { return Parent == null ? -1 : Parent._nodes.IndexOf(this); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
        }

        public bool IsSelected
        {
            get { return Tree != null && Tree.SelectedNode == this; }
        }

        /// <summary>Expands the node only.</summary>
        public void Expand()
        {
            Expand(true);
        }

        /// <summary>Expands the node; with ignoreChildren false, its descendants too.</summary>
        public void Expand(bool ignoreChildren)
        {
            SetExpanded(true, !ignoreChildren);
        }

        public void Collapse()
        {
            Collapse(true);
        }

        /// <summary>Collapses the node; with ignoreChildren false, its descendants too.</summary>
        public void Collapse(bool ignoreChildren)
        {
            SetExpanded(false, !ignoreChildren);
        }

        public void ExpandAll()
        {
            SetExpanded(true, true);
        }

        public void CollapseAll()
        {
            SetExpanded(false, true);
        }

        private void SetExpanded(bool value, bool withChildren)
        {
            SetExpandedCore(value, withChildren);
            Tree?.FullUpdate();
        }

        private void SetExpandedCore(bool value, bool withChildren)
        {
            if (!IsLeaf)
            {
                if (value && Tree != null)
                {
                    Tree.ReadChilds(this);
                }
                _isExpanded = value;
                if (withChildren)
                {
                    foreach (TreeNodeAdv child in _nodes)
                    {
                        child.SetExpandedCore(value, true);
                    }
                }
            }
        }

        public override string ToString()
        {
            return Tag == null ? base.ToString() : Tag.ToString();
        }
    }
}
