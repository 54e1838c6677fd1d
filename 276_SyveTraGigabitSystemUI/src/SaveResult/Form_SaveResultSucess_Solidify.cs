using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏参固化(离线备份)成功的结果框
    /// </summary>
    public class Form_SaveResultSucess_Solidify : Form
    {
        public Form_SaveResultSucess_Solidify()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 110);
            string text;
            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("SaveSucess", DataExportor.LangTable, out text))
            {
                text = "保存成功！";
            }
            Controls.Add(new Label { Text = text, Location = new Point(20, 20), Size = new Size(260, 40) });
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(110, 70), Size = new Size(80, 28) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
