using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Controls.AdvanceTreeView.Tree.NodeControls
{
    /// <summary>The text of the bound property, aligned and trimmed in its column.</summary>
    public class NodeTextBox : NodeControl
    {
        public HorizontalAlignment TextAlign { get; set; } = HorizontalAlignment.Left;

        public StringTrimming Trimming { get; set; } = StringTrimming.None;

        public bool UseCompatibleTextRendering { get; set; }

        public bool IncrementalSearchEnabled { get; set; }

        /// <summary>Raised before the text is edited; Cancel keeps the editor closed.</summary>
        public event CancelEventHandler EditorShowing;

        public string GetLabel(TreeNodeAdv node)
        {
            object value = GetValue(node);
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>Asks the EditorShowing handlers; true where none cancels.</summary>
        public bool CanEdit(TreeNodeAdv node)
        {
            if (!EditEnabled || node == null)
            {
                return false;
            }
            CancelEventArgs args = new CancelEventArgs();
            EditorShowing?.Invoke(this, args);
            return !args.Cancel;
        }

        public override int MeasureWidth(TreeNodeAdv node, Graphics g, Font font, int rowHeight)
        {
            return (int)Math.Ceiling(g.MeasureString(GetLabel(node), font).Width) + LeftMargin;
        }

        public override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Font font, Color foreColor)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (Brush brush = new SolidBrush(foreColor))
            {
                format.Trimming = Trimming;
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = TextAlign == HorizontalAlignment.Right ? StringAlignment.Far
                    : TextAlign == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                g.DrawString(GetLabel(node), font, brush, bounds, format);
            }
        }
    }
}
