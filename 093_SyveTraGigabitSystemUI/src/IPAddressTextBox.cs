using System.Net;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// IP地址输入框 (written for the build: the tree does not hold this control). The address is
    /// typed as dotted text (digits and dots only); Value reads it as an IPv4 address (null while
    /// the text is not one) and shows a set address in dotted form.
    /// </summary>
    public class IPAddressTextBox : TextBox
    {
        public IPAddressTextBox()
        {
            MaxLength = 15;
        }

        /// <summary>
        /// 输入的IP地址
        /// </summary>
        public IPAddress Value
        {
            get
            {
                IPAddress address;
                string[] parts = Text.Split('.');
                if (parts.Length == 4 && IPAddress.TryParse(Text, out address))
                {
                    return address;
                }
                return null;
            }
            set
            {
                Text = value == null ? string.Empty : value.ToString();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
