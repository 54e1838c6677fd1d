using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Nova.Controls.AdvanceTreeView.Tree.NodeControls
{
    /// <summary>
    /// One part of a row (a check box, an icon, a text) drawn in its ParentColumn. Its value is
    /// the property named DataPropertyName of the node's model object.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class NodeControl : Component
    {
        private TreeColumn _parentColumn;

        internal TreeViewAdv Parent { get; set; }

        public TreeColumn ParentColumn
        {
            get { return _parentColumn; }
            set { _parentColumn = value; Parent?.Invalidate(); }
        }

        public int LeftMargin { get; set; }

        public string DataPropertyName { get; set; }

        public bool EditEnabled { get; set; }

        /// <summary>The width that the control takes in a row of the given node.</summary>
        public abstract int MeasureWidth(TreeNodeAdv node, Graphics g, Font font, int rowHeight);

        public abstract void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Font font, Color foreColor);

        /// <summary>A click inside the control's part of the row.</summary>
        public virtual void MouseDown(TreeNodeAdv node)
        {
        }

        public virtual object GetValue(TreeNodeAdv node)
        {
            PropertyInfo pi = GetProperty(node);
            return pi == null ? null : pi.GetValue(node.Tag, null);
        }

        public virtual void SetValue(TreeNodeAdv node, object value)
        {
            PropertyInfo pi = GetProperty(node);
            if (pi != null && pi.CanWrite)
            {
                pi.SetValue(node.Tag, value, null);
            }
        }

        private PropertyInfo GetProperty(TreeNodeAdv node)
        {
            if (node == null || node.Tag == null || string.IsNullOrEmpty(DataPropertyName))
            {
                return null;
            }
            return node.Tag.GetType().GetProperty(DataPropertyName);
        }
    }
}
