using System;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 整数输入框：只接受数字；IsTrimZeroBefore 为 true 时去掉开头多余的 0（校正系数重置窗口的系数框）。
    /// </summary>
    public class NumberTextBox : TextBox
    {
        /// <summary>
        /// 是否去掉数字前面多余的 0
        /// </summary>
        public bool IsTrimZeroBefore { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (IsTrimZeroBefore && Text.Length > 1 && Text[0] == '0')
            {
                string trimmed = Text.TrimStart('0');
                Text = trimmed.Length == 0 ? "0" : trimmed;
                SelectionStart = Text.Length;
                return;
            }
            base.OnTextChanged(e);
        }

        /// <summary>
        /// 在输入框中按下回车 (the point-detect gain dialog's resistor boxes), as FloatNumberTextbox does
        /// </summary>
        public event KeyEventHandler EnterKeyDownEvent;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && EnterKeyDownEvent != null)
            {
                EnterKeyDownEvent(this, e);
            }
        }
    }
}
