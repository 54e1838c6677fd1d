using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.FuncCard.Files;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 添加接在发送卡网口上的多功能卡：选串口、发送卡（1..该串口的设备个数）、网口（1..16），填名称。
    /// 冗余备份发送卡的网口不能选（主卡的负载个数会同时写到备份卡上）；确定时先经 JustSameName 查重名。
    /// </summary>
    public class Frm_AddPortFuncCard : Form
    {
        private const int MaxPortCount = 16;
        private FuncCardAddrInfo _addrInfo;
        private Dictionary<string, EquipmentInfo> _commInfo;

        public Func<FuncCardAddrInfo, string, bool, bool> JustSameName = null;

        /// <summary>
        /// 各串口的发送卡冗余关系
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic = null;

        public string FCName
        {
            get { return textBox_Name.Text.Trim(); }
        }

        public FuncCardAddrInfo AddrInfo
        {
            get { return _addrInfo; }
        }

        public Frm_AddPortFuncCard(FuncCardAddrInfo addrInfo, Dictionary<string, EquipmentInfo> commInfo)
        {
            InitializeComponent();
            _addrInfo = addrInfo == null ? new FuncCardAddrInfo() : addrInfo.Clone();
            _commInfo = commInfo;
            this.Text = StaticValueInfo.FuncCardOperFrmText[0];
            for (int i = 1; i <= MaxPortCount; i++)
            {
                comboBox_Port.Items.Add(i.ToString());
            }
            comboBox_Port.SelectedIndex = Math.Min((int)_addrInfo.PortAddr, MaxPortCount - 1);
            comboBox_CommPort.Items.AddRange(new List<string>(commInfo.Keys).ToArray());
            int portIndex = comboBox_CommPort.Items.IndexOf(_addrInfo.PortName);
            comboBox_CommPort.SelectedIndex = portIndex >= 0 ? portIndex : (comboBox_CommPort.Items.Count > 0 ? 0 : -1);
            MultiLanguageUtils.UpdateLanguage(Frm_FuncCardManagement.LanFileName, this);
            Frm_FuncCardManagement.AdjusterFontObj.Attach(this);
        }

        private void comboBox_CommPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_Sender.Items.Clear();
            if (comboBox_CommPort.SelectedItem == null)
            {
                return;
            }
            int senderCnt = _commInfo[comboBox_CommPort.SelectedItem.ToString()].EquipTypeCount;
            for (int i = 1; i <= senderCnt; i++)
            {
                comboBox_Sender.Items.Add(i.ToString());
            }
            if (senderCnt > 0)
            {
                comboBox_Sender.SelectedIndex = Math.Min(_addrInfo.SenderAddr, senderCnt - 1);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (comboBox_CommPort.SelectedItem == null || comboBox_Sender.SelectedIndex < 0 || comboBox_Port.SelectedIndex < 0)
            {
                return;
            }
            FuncCardAddrInfo addr = new FuncCardAddrInfo();
            addr.PortName = comboBox_CommPort.SelectedItem.ToString();
            addr.SenderAddr = (byte)comboBox_Sender.SelectedIndex;
            addr.PortAddr = (byte)comboBox_Port.SelectedIndex;
            addr.IsDirectConnectPort = false;
            if (CurSenderRedundancyDic != null && CurSenderRedundancyDic.ContainsKey(addr.PortName) && CurSenderRedundancyDic[addr.PortName] != null
                && CurSenderRedundancyDic[addr.PortName].Exists(r => r.SlaveSenderIndex == addr.SenderAddr && r.SlavePortIndex == addr.PortAddr))
            {
                string msg = Frm_FuncCardManagement.GetLangControlText("RedundancyPortNotAdd", "该网口为冗余备份网口,请选择主发送卡网口!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (JustSameName != null && JustSameName(addr, FCName, true))
            {
                string msg = Frm_FuncCardManagement.GetLangControlText("SameFuncCardName", "已存在相同名称的多功能卡,请重新输入!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            _addrInfo = addr;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_CommPort = new Label();
            this.comboBox_CommPort = new ComboBox();
            this.label_Sender = new Label();
            this.comboBox_Sender = new ComboBox();
            this.label_Port = new Label();
            this.comboBox_Port = new ComboBox();
            this.label_Name = new Label();
            this.textBox_Name = new TextBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            Label[] labels = { label_CommPort, label_Sender, label_Port, label_Name };
            string[] texts = { "串口:", "发送卡:", "网口:", "名称:" };
            string[] names = { "label_CommPort", "label_Sender", "label_Port", "label_Name" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(12, 15 + 32 * i);
                labels[i].Name = names[i];
                labels[i].Size = new Size(90, 20);
                labels[i].Text = texts[i];
                this.Controls.Add(labels[i]);
            }
            ComboBox[] combos = { comboBox_CommPort, comboBox_Sender, comboBox_Port };
            string[] comboNames = { "comboBox_CommPort", "comboBox_Sender", "comboBox_Port" };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Location = new Point(110, 12 + 32 * i);
                combos[i].Name = comboNames[i];
                combos[i].Size = new Size(160, 20);
                this.Controls.Add(combos[i]);
            }
            this.comboBox_CommPort.SelectedIndexChanged += new EventHandler(this.comboBox_CommPort_SelectedIndexChanged);
            this.textBox_Name.Location = new Point(110, 108);
            this.textBox_Name.MaxLength = 40;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new Size(160, 21);
            this.button_OK.Location = new Point(110, 144);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 25);
            this.button_OK.Text = "确定";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(195, 144);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 25);
            this.button_Cancel.Text = "取消";
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(284, 181);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AddPortFuncCard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label_CommPort;
        private ComboBox comboBox_CommPort;
        private Label label_Sender;
        private ComboBox comboBox_Sender;
        private Label label_Port;
        private ComboBox comboBox_Port;
        private Label label_Name;
        private TextBox textBox_Name;
        private Button button_OK;
        private Button button_Cancel;
    }
}
