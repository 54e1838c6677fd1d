using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.SystemConfig;

namespace PingBossMain.OnLineCheck
{
    /// <summary>
    /// Step 3 of the online check: shows the diagnosis result where Step 2 stood. "Diagnose again"
    /// closes with DialogResult.Yes, which makes Step 2 run the check again; closing ends it.
    /// </summary>
    public class FrmOnLineCheck_Step3_ResultShow : Form
    {
        private readonly TextBox txtResult;
        private readonly Button btnTryAgain;
        private readonly Button btnClose;

        public FrmOnLineCheck_Step3_ResultShow(int top, int left, CheckResultModel result)
        {
            StartPosition = FormStartPosition.Manual;
            Top = top;
            Left = left;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            BackColor = Color.AliceBlue;
            ClientSize = new Size(606, 279);
            Text = PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step3("FrmOnLineCheck_Step3_ResultShow", "诊断结果");

            txtResult = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(582, 210) };
            txtResult.Text = result == null || result.data == null ? "" : (result.data as string ?? JsonConvert.SerializeObject(result.data, Formatting.Indented));
            btnTryAgain = new Button { Location = new Point(309, 234), Size = new Size(140, 33), DialogResult = DialogResult.Yes };
            btnTryAgain.Text = PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step3("btnTryAgain", "重新诊断");
            btnClose = new Button { Location = new Point(463, 234), Size = new Size(125, 33), DialogResult = DialogResult.Cancel };
            btnClose.Text = PingBossHelper.GetLanguageInfo_FrmOnLineCheck_Step3("btnClose", "关闭");
            Controls.AddRange(new Control[] { txtResult, btnTryAgain, btnClose });
            CancelButton = btnClose;
        }
    }
}
