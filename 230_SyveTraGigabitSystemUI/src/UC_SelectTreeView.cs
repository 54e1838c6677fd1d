/*
 * A tree view with check boxes that keeps top-level nodes and their children in step. Checking or
 * unchecking a root pushes that state to all its children. Toggling a leaf recomputes its parent's
 * check and colour from the leaf's siblings. A flag stops the handler from reacting to the Checked
 * changes it makes itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SelectTreeView : TreeView
    {
        /// <summary>
        /// Set while the handler assigns Checked itself, because each assignment raises AfterCheck
        /// again; the nested call then returns at once.
        /// </summary>
        bool _isNodeChecked = false;
        public UC_SelectTreeView()
        {
            InitializeComponent();
            this.CheckBoxes = true;
            this.AfterCheck += UC_SelectTreeView_AfterCheck;

        }


        private void UC_SelectTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_isNodeChecked) return;
            if (e.Node.Parent == null && e.Node.Nodes.Count > 0)
            {

                if (e.Node.Checked)
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        if (!e.Node.Nodes[i].Checked)
                        {
                            _isNodeChecked = true;
                            e.Node.Nodes[i].Checked = true;
                        }
                    }
                    e.Node.ForeColor = Color.Black;
                    _isNodeChecked = false;
                }

                if (!e.Node.Checked)
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        if (e.Node.Nodes[i].Checked)
                        {
                            _isNodeChecked = true;
                            e.Node.Nodes[i].Checked = false;
                        }
                    }
                    e.Node.ForeColor = Color.Black;
                    _isNodeChecked = false;
                }
            }
            else
            {
                // Nodes that have both a parent and children fall through both branches and change
                // nothing.
                if (e.Node.Parent != null && e.Node.Nodes.Count == 0)
                {
                    // Example: with three children and two checked, NextCheck stops at the
                    // unchecked one and NextNotCheck stops at a checked one. The parent ends up
                    // checked but drawn gray to show a partial selection.
                    if (NextCheck(e.Node.Parent.FirstNode))
                    {
                        _isNodeChecked = true;
                        e.Node.Parent.Checked = true;
                        e.Node.Parent.ForeColor = Color.Black;
                    }
                    else if (NextNotCheck(e.Node.Parent.FirstNode))
                    {
                        _isNodeChecked = true;
                        e.Node.Parent.Checked = false;
                        e.Node.Parent.ForeColor = Color.Black;
                    }
                    else
                    {

                        _isNodeChecked = true;
                        e.Node.Parent.Checked = true;
                        e.Node.Parent.ForeColor = Color.Gray;
                    }
                    _isNodeChecked = false;
                }
            }
        }



        /// <summary>
        /// Recursively checks this node and every later sibling. It is started at FirstNode, so it
        /// covers the whole sibling list.
        /// </summary>
        private bool NextCheck(TreeNode n)
        {
            if (n.Checked == false) return false;
            if (n.NextNode == null) return true;
            return NextCheck(n.NextNode);
        }

        /// <summary>
        /// Mirror of NextCheck: true only when this node and all later siblings are unchecked.
        /// </summary>
        private bool NextNotCheck(TreeNode node)
        {
            if (node.Checked == true) return false;
            if (node.NextNode == null) return true;
            return NextNotCheck(node.NextNode);
        }
    }
}
