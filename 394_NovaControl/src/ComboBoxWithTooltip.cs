using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 下拉框：下拉列表中的项目文字比列表宽时，鼠标所在项以提示框显示完整文字。
    /// </summary>
    public class ComboBoxWithTooltip : ComboBox
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public ComboBoxWithTooltip()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            string text = GetItemText(Items[e.Index]);
            using (Brush brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
            }
            e.DrawFocusRectangle();

            // The highlighted item of the open list gets the tooltip when its text does not fit.
            if (DroppedDown && (e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                Size textSize = TextRenderer.MeasureText(text, e.Font);
                if (textSize.Width > e.Bounds.Width)
                {
                    _toolTip.Show(text, this, e.Bounds.Right, e.Bounds.Bottom + Height);
                }
                else
                {
                    _toolTip.Hide(this);
                }
            }
            base.OnDrawItem(e);
        }

        protected override void OnDropDownClosed(System.EventArgs e)
        {
            _toolTip.Hide(this);
            base.OnDropDownClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
