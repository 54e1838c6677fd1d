using System.Drawing;
using System.Windows.Forms;

namespace Nova.Controls.AdvanceTreeView.Tree.NodeControls
{
    /// <summary>A check box bound to a bool property; a click toggles it where EditEnabled.</summary>
    public class NodeCheckBox : NodeControl
    {
        private const int BoxSize = 13;

        public bool GetChecked(TreeNodeAdv node)
        {
            object value = GetValue(node);
            return value is bool && (bool)value;
        }

        public override int MeasureWidth(TreeNodeAdv node, Graphics g, Font font, int rowHeight)
        {
            return BoxSize + LeftMargin + 2;
        }

        public override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Font font, Color foreColor)
        {
            Rectangle box = new Rectangle(bounds.X, bounds.Y + (bounds.Height - BoxSize) / 2, BoxSize, BoxSize);
            ControlPaint.DrawCheckBox(g, box, GetChecked(node) ? ButtonState.Checked : ButtonState.Normal);
        }

        public override void MouseDown(TreeNodeAdv node)
        {
            if (EditEnabled)
            {
                SetValue(node, !GetChecked(node));
            }
        }
    }
}
