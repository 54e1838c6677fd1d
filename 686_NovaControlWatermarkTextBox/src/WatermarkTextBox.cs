using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control.WatermarkTextBox
{
    /// <summary>
    /// 带水印提示的文本框：文本为空且没有焦点时，灰色显示 EmptyTextTip。
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string _emptyTextTip = string.Empty;

        /// <summary>
        /// 文本为空时显示的提示
        /// </summary>
        public string EmptyTextTip
        {
            get { return _emptyTextTip; }
            set { _emptyTextTip = value ?? string.Empty; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && string.IsNullOrEmpty(Text) && !Focused && _emptyTextTip.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, _emptyTextTip, Font, ClientRectangle, SystemColors.GrayText,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.TextBoxControl);
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
