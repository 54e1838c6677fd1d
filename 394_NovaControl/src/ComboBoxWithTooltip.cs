using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 带提示的下拉框：下拉列表中文字超出宽度的选项以提示框显示完整内容，
    /// 鼠标停留在下拉框上时提示当前文字。
    /// </summary>
    public class ComboBoxWithTooltip : ComboBox
    {
        private readonly ToolTip _toolTip = new ToolTip();//提示框

        public ComboBoxWithTooltip()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            string text = GetItemText(Items[e.Index]);
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();

            if (DroppedDown && (e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                //选项文字超出下拉列表宽度时，显示完整内容
                if (TextRenderer.MeasureText(text, e.Font).Width > e.Bounds.Width)
                {
                    _toolTip.Show(text, this, e.Bounds.Right, Height + e.Bounds.Bottom);
                }
                else
                {
                    _toolTip.Hide(this);
                }
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            _toolTip.Hide(this);
            base.OnDropDownClosed(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _toolTip.SetToolTip(this, Text);
            base.OnTextChanged(e);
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
