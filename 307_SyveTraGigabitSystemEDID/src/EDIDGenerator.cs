using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.EDID
{
    /// <summary>
    /// EDID生成器窗体：承载UC_EDIDGenrator，供编辑EDID数据；IsDisplayReadWrite为真时显示保存到文件的按钮。
    /// </summary>
    public class EDIDGenerator : Form
    {
        /// <summary>
        /// 生成器所需的语言信息（键为小写）
        /// </summary>
        public static System.Collections.Hashtable InfoTable = null;

        private readonly UC_EDIDGenrator _ucEDIDGenrator;
        private readonly Panel panel_Bottom;
        private readonly Button button_Save;
        private readonly Button button_OK;

        public EDIDGenerator()
        {
            _ucEDIDGenrator = new UC_EDIDGenrator();
            panel_Bottom = new Panel();
            button_Save = new Button();
            button_OK = new Button();

            SuspendLayout();
            _ucEDIDGenrator.Name = "uC_EDIDGenrator";
            _ucEDIDGenrator.Dock = DockStyle.Fill;

            button_Save.Name = "button_Save";
            button_Save.Text = "保存";
            button_Save.Dock = DockStyle.Left;
            button_Save.Click += new EventHandler(button_Save_Click);

            button_OK.Name = "button_OK";
            button_OK.Text = "确定";
            button_OK.Dock = DockStyle.Right;
            button_OK.DialogResult = DialogResult.OK;

            panel_Bottom.Name = "panel_Bottom";
            panel_Bottom.Dock = DockStyle.Bottom;
            panel_Bottom.Height = 30;
            panel_Bottom.Controls.Add(button_Save);
            panel_Bottom.Controls.Add(button_OK);

            Name = "EDIDGenerator";
            Text = "EDID";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = button_OK;
            ClientSize = new System.Drawing.Size(_ucEDIDGenrator.Width, _ucEDIDGenrator.Height + panel_Bottom.Height);
            Controls.Add(_ucEDIDGenrator);
            Controls.Add(panel_Bottom);
            ResumeLayout(false);
        }

        /// <summary>
        /// 是否显示读写（保存到文件）功能
        /// </summary>
        public bool IsDisplayReadWrite
        {
            get { return button_Save.Visible; }
            set { button_Save.Visible = value; }
        }

        /// <summary>
        /// 界面语言更新接口
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(langFileName, "EDIDGenerator_String", out InfoTable);
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        /// <summary>
        /// 从文件读取EDID数据并检查其有效性
        /// </summary>
        public bool InputFromFile(string openFilePath, out byte[] edidByte)
        {
            return _ucEDIDGenrator.InputFromFile(openFilePath, out edidByte);
        }

        /// <summary>
        /// 检查EDID数据是否有效
        /// </summary>
        public bool InputFromBye(byte[] edidByte)
        {
            return _ucEDIDGenrator.InputFromBye(edidByte);
        }

        /// <summary>
        /// 输出当前界面的EDID数据
        /// </summary>
        public bool OutputToByte(out byte[] edidByte)
        {
            return _ucEDIDGenrator.OutputToByte(out edidByte);
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveDlg = new SaveFileDialog())
            {
                saveDlg.Filter = "EDID(*.bin)|*.bin|*.*|*.*";
                if (saveDlg.ShowDialog(this) == DialogResult.OK)
                {
                    _ucEDIDGenrator.OutputToFile(saveDlg.FileName);
                }
            }
        }
    }
}
