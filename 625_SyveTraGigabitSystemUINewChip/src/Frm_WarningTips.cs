using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 警告提示框: the chip pages (the XM10480G and XM11202G OTP burn, 151 and 147) ask with it before an
    /// irreversible action; the message, the title and the two button texts come from the caller.
    /// Yes closes it with DialogResult.OK, No with Cancel.
    /// </summary>
    public class Frm_WarningTips : Form
    {
        public Frm_WarningTips(string message, string title, string yesText, string noText)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 140);

            Label label = new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 80) };
            Button yes = new Button { Text = yesText, DialogResult = DialogResult.OK, Location = new Point(184, 104) };
            Button no = new Button { Text = noText, DialogResult = DialogResult.Cancel, Location = new Point(272, 104) };
            Controls.Add(label);
            Controls.Add(yes);
            Controls.Add(no);
            AcceptButton = yes;
            CancelButton = no;
        }
    }
}
