using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 备份/上传失败的结果提示框
    /// </summary>
    public class Form_SaveResultFail : Form
    {
        /// <param name="message">失败原因</param>
        /// <param name="showInTaskbar">the demo backup passes false; nothing in the tree says more about this flag</param>
        public Form_SaveResultFail(string message, bool showInTaskbar = true)
        {
            Text = "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = showInTaskbar;
            ClientSize = new Size(360, 130);
            Label label = new Label { Text = message, Location = new Point(20, 20), Size = new Size(320, 60), ForeColor = Color.Red };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(140, 90), Size = new Size(80, 28) };
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
