using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.Panel
{
    /// <summary>
    /// 分隔面板：a section title (Text) over a separator line SeperateLineHeight pixels high,
    /// drawn in the panel's gradient along the bottom edge.
    /// </summary>
    public class SeperatePanel : GradualColorPanel
    {
        private int _seperateLineHeight = 2;

        public int SeperateLineHeight
        {
            get { return _seperateLineHeight; }
            set { _seperateLineHeight = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int lineHeight = Math.Max(0, Math.Min(_seperateLineHeight, Height));
            FillGradual(e.Graphics, new Rectangle(0, Height - lineHeight, Width, lineHeight));
            Rectangle textRect = new Rectangle(0, 0, Width, Height - lineHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, textRect, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
