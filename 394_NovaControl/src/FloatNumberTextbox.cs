using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 浮点数输入框：只接受数字和一个小数点，按回车时发出 EnterKeyDownEvent（芯片页的增益输入框）。
    /// </summary>
    public class FloatNumberTextbox : TextBox
    {
        /// <summary>
        /// 在输入框中按下回车
        /// </summary>
        public event KeyEventHandler EnterKeyDownEvent;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool isPoint = e.KeyChar == '.';
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && !(isPoint && !Text.Remove(SelectionStart, SelectionLength).Contains(".")))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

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
