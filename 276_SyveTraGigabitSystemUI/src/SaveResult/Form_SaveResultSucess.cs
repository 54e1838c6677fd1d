using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 备份上传成功的结果框: 云端查看链接(可为空)与本地备份文件位置
    /// </summary>
    public class Form_SaveResultSucess : Form
    {
        private readonly string _url;
        private readonly string _localPath;

        public Form_SaveResultSucess(string url, string localPath)
        {
            _url = url;
            _localPath = localPath;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 150);
            LinkLabel link = new LinkLabel { Text = url, Location = new Point(20, 20), Size = new Size(380, 40), Visible = !string.IsNullOrEmpty(url) };
            link.LinkClicked += (s, e) => Process.Start(_url);
            LinkLabel local = new LinkLabel { Text = localPath, Location = new Point(20, 70), Size = new Size(380, 30), Visible = !string.IsNullOrEmpty(localPath) };
            local.LinkClicked += (s, e) => Process.Start("explorer.exe", Path.GetDirectoryName(_localPath));
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(170, 110), Size = new Size(80, 28) };
            Controls.Add(link);
            Controls.Add(local);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
