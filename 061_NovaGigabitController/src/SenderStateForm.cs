using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 发送卡状态 (the "EquiSet" item of the plug-in menu: 点击读取发送卡状态): the link state of the network
    /// ports of every sending card the proxy has connected, read from the cards (690's
    /// SenderPortLinkStatusAccessor) when the window opens and on 读取, one row a port of a card.
    /// The window is in no part; what it sets on the cards is named nowhere, so it sets nothing.
    /// </summary>
    public class SenderStateForm : Form
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly SenderPortLinkStatusAccessor _accessor;

        /// <summary>
        /// 提示信息语言表 (section "SenderStateForm_String")
        /// </summary>
        private Hashtable _hsLangTable = new Hashtable();

        private DataGridView dataGridView_Sender;
        private Button button_Read;
        private Label label_Result;

        public SenderStateForm(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
            _accessor = new SenderPortLinkStatusAccessor(proxy);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGridView_Sender = new DataGridView();
            this.button_Read = new Button();
            this.label_Result = new Label();
            this.SuspendLayout();
            this.dataGridView_Sender.Name = "dataGridView_Sender";
            this.dataGridView_Sender.AllowUserToAddRows = false;
            this.dataGridView_Sender.ReadOnly = true;
            this.dataGridView_Sender.RowHeadersVisible = false;
            this.dataGridView_Sender.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Sender.Columns.Add("colPort", "串口");
            this.dataGridView_Sender.Columns.Add("colSender", "发送卡");
            this.dataGridView_Sender.Columns.Add("colNetPort", "网口");
            this.dataGridView_Sender.Columns.Add("colLinkState", "连接状态");
            this.dataGridView_Sender.Dock = DockStyle.Fill;
            this.button_Read.Name = "button_Read";
            this.button_Read.Text = "读取";
            this.button_Read.Dock = DockStyle.Bottom;
            this.button_Read.Click += new EventHandler(this.button_Read_Click);
            this.label_Result.Name = "label_Result";
            this.label_Result.Text = "";
            this.label_Result.Dock = DockStyle.Bottom;
            this.Controls.Add(this.dataGridView_Sender);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.button_Read);
            this.ClientSize = new Size(560, 260);
            this.MinimizeBox = false;
            this.Name = "SenderStateForm";
            this.Text = "发送卡状态";
            this.Load += new EventHandler(this.button_Read_Click);
            this.ResumeLayout(false);
        }

        public void UpdateFont(Font font)
        {
            Font = font;
        }

        public void UpdateLanguage(string langFileName, string protocolLangFile)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "SenderStateForm_String", out _hsLangTable);
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            ReadSenderState();
        }

        /// <summary>
        /// Reads the sending cards of every port of the proxy's equipment table, held still as the other windows hold it.
        /// </summary>
        private void ReadSenderState()
        {
            dataGridView_Sender.Rows.Clear();
            label_Result.Text = "";
            bool started;
            lock (_proxy.EquimentObject)
            {
                started = _accessor.GetAllSenderPortStatus(ShowSenderState);
            }
            if (!started)
            {
                label_Result.Text = CustomTransform.GetLanguageStringDefault("ReadFailed", _hsLangTable, "读取失败");
            }
        }

        /// <summary>
        /// The answer comes on the proxy's thread; it is shown on the window's own: one row a network port of a
        /// sending card, or the card's failed read.
        /// </summary>
        private void ShowSenderState(List<SenderPortStatus> statusList)
        {
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<List<SenderPortStatus>>(ShowSenderState), statusList);
                return;
            }
            string linked = CustomTransform.GetLanguageStringDefault("Linked", _hsLangTable, "已连接");
            string unlinked = CustomTransform.GetLanguageStringDefault("Unlinked", _hsLangTable, "未连接");
            string failed = CustomTransform.GetLanguageStringDefault("ReadFailed", _hsLangTable, "读取失败");
            foreach (SenderPortStatus status in statusList)
            {
                if (status.Result != ReadResultCode.Sucess)
                {
                    dataGridView_Sender.Rows.Add(status.Com, status.SenderIndex + 1, "", failed);
                    continue;
                }
                for (int i = 0; i < status.LinkList.Count; i++)
                {
                    dataGridView_Sender.Rows.Add(status.Com, status.SenderIndex + 1, i + 1, status.LinkList[i] ? linked : unlinked);
                }
            }
            label_Result.Text = CustomTransform.GetLanguageStringDefault("ReadComplete", _hsLangTable, "读取完成");
        }
    }
}
