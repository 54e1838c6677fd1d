/*
 * Restricts a Windows Forms text box to digits. Non-digit keys other than backspace are swallowed
 * and paste messages are dropped. A change that leaves a leading zero on a longer value is
 * reverted to initialValue, the last accepted text.
 */
using System;
using System.Windows.Forms;

namespace Nova.Control.ModuleCabinetControl
{
    public class NumTextBox : TextBox
    {
        /// <summary>
        /// 限制键盘按键
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Character 8 is backspace, so deletion still works while every other non-digit
                // key is marked handled.
                if (e.KeyChar != 8)
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        const int WM_PASTE = 770;
        /// <summary>
        /// 禁用ctrl+v
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_PASTE)
                return;
            base.WndProc(ref m);
        }

        private string initialValue = "";

        protected override void OnTextChanged(EventArgs e)
        {
            //0添加限制;若首位是0，则替换原有文本
            if (IsFristZero(this.Text) && this.Text != "0")
            {
                // Setting Text re-enters this handler, but the previous value fails the zero test, so
                // it stops.
                this.Text = initialValue;
            }
            else
                initialValue = this.Text;
            base.OnTextChanged(e);
        }

        private bool IsFristZero(string s)
        {
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("");
            string[] chars = r.Split(s);
            // Splitting on an empty pattern gives an empty string, each character, then an empty
            // string: "05" yields four parts with "0" at index 1, while empty text yields one
            // part.
            if (chars.Length > 2 && chars[1] == "0")
                return true;
            else
                return false;
        }
    }
}
