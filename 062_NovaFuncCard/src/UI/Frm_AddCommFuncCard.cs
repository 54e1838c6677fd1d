using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.FuncCard.Files;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 添加直连串口的多功能卡（选串口、填名称），或重命名一张多功能卡（只改名称）。
    /// 确定时先经 JustSameName 查重名，重名则提示并留在窗口。
    /// </summary>
    public class Frm_AddCommFuncCard : Form
    {
        private bool _isAdd;
        private FuncCardAddrInfo _addrInfo;

        /// <summary>
        /// 查重名：(地址, 名称, 是否添加) 返回 true 表示重名
        /// </summary>
        public Func<FuncCardAddrInfo, string, bool, bool> JustSameName = null;

        /// <summary>
        /// 多功能卡名称
        /// </summary>
        public string FCName
        {
            get { return textBox_Name.Text.Trim(); }
        }

        /// <summary>
        /// 多功能卡地址（添加时为所选串口的直连地址）
        /// </summary>
        public FuncCardAddrInfo AddrInfo
        {
            get { return _addrInfo; }
        }

        public Frm_AddCommFuncCard(bool isAdd, string fcName, FuncCardAddrInfo addrInfo, List<string> portNameList)
        {
            InitializeComponent();
            _isAdd = isAdd;
            _addrInfo = addrInfo == null ? new FuncCardAddrInfo() : addrInfo.Clone();
            this.Text = StaticValueInfo.FuncCardOperFrmText[isAdd ? 0 : 1];
            textBox_Name.Text = fcName;
            comboBox_CommPort.Enabled = isAdd;
            if (isAdd && portNameList != null)
            {
                comboBox_CommPort.Items.AddRange(portNameList.ToArray());
                comboBox_CommPort.SelectedIndex = portNameList.Count > 0 ? 0 : -1;
            }
            else
            {
                comboBox_CommPort.Items.Add(_addrInfo.PortName);
                comboBox_CommPort.SelectedIndex = 0;
            }
            MultiLanguageUtils.UpdateLanguage(Frm_FuncCardManagement.LanFileName, this);
            Frm_FuncCardManagement.AdjusterFontObj.Attach(this);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (_isAdd)
            {
                if (comboBox_CommPort.SelectedItem == null)
                {
                    return;
                }
                _addrInfo = new FuncCardAddrInfo();
                _addrInfo.PortName = comboBox_CommPort.SelectedItem.ToString();
                _addrInfo.IsDirectConnectPort = true;
            }
            if (JustSameName != null && JustSameName(_addrInfo, FCName, _isAdd))
            {
                string msg = Frm_FuncCardManagement.GetLangControlText("SameFuncCardName", "已存在相同名称的多功能卡,请重新输入!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_CommPort = new Label();
            this.comboBox_CommPort = new ComboBox();
            this.label_Name = new Label();
            this.textBox_Name = new TextBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.label_CommPort.Location = new Point(12, 15);
            this.label_CommPort.Name = "label_CommPort";
            this.label_CommPort.Size = new Size(90, 20);
            this.label_CommPort.Text = "串口:";
            this.comboBox_CommPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_CommPort.Location = new Point(110, 12);
            this.comboBox_CommPort.Name = "comboBox_CommPort";
            this.comboBox_CommPort.Size = new Size(160, 20);
            this.label_Name.Location = new Point(12, 47);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new Size(90, 20);
            this.label_Name.Text = "名称:";
            this.textBox_Name.Location = new Point(110, 44);
            this.textBox_Name.MaxLength = 40;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new Size(160, 21);
            this.button_OK.Location = new Point(110, 80);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 25);
            this.button_OK.Text = "确定";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(195, 80);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 25);
            this.button_Cancel.Text = "取消";
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(284, 117);
            this.Controls.Add(this.label_CommPort);
            this.Controls.Add(this.comboBox_CommPort);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AddCommFuncCard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label_CommPort;
        private ComboBox comboBox_CommPort;
        private Label label_Name;
        private TextBox textBox_Name;
        private Button button_OK;
        private Button button_Cancel;
    }
}
