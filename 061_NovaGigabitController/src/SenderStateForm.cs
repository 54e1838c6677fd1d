using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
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
        private Nova.Control.CrystalButton crystalButton_Read;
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
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.label_Result = new Label();
            ((ISupportInitialize)(this.dataGridView_Sender)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Sender
            // 
            this.dataGridView_Sender.AllowUserToAddRows = false;
            this.dataGridView_Sender.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right);
            this.dataGridView_Sender.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Sender.Columns.Add("colPort", "串口");
            this.dataGridView_Sender.Columns.Add("colSender", "发送卡");
            this.dataGridView_Sender.Columns.Add("colNetPort", "网口");
            this.dataGridView_Sender.Columns.Add("colLinkState", "连接状态");
            this.dataGridView_Sender.Location = new Point(12, 12);
            this.dataGridView_Sender.Name = "dataGridView_Sender";
            this.dataGridView_Sender.ReadOnly = true;
            this.dataGridView_Sender.RowHeadersVisible = false;
            this.dataGridView_Sender.Size = new Size(536, 198);
            this.dataGridView_Sender.TabIndex = 0;
            // 
            // label_Result
            // 
            this.label_Result.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right);
            this.label_Result.Location = new Point(12, 226);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new Size(440, 18);
            this.label_Result.TabIndex = 1;
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.crystalButton_Read.BackColor = Color.DodgerBlue;
            this.crystalButton_Read.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Read.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Read.ButtonClickColor = Color.Green;
            this.crystalButton_Read.ButtonCornorRadius = 3;
            this.crystalButton_Read.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Read.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Read.ForeColor = Color.MidnightBlue;
            this.crystalButton_Read.IsButtonFoucs = false;
            this.crystalButton_Read.Location = new Point(468, 220);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new Size(80, 30);
            this.crystalButton_Read.TabIndex = 2;
            this.crystalButton_Read.Text = "读取";
            this.crystalButton_Read.Transparency = 50;
            this.crystalButton_Read.UseVisualStyleBackColor = false;
            this.crystalButton_Read.Click += new EventHandler(this.crystalButton_Read_Click);
            // 
            // SenderStateForm
            // 
            this.ClientSize = new Size(560, 260);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.dataGridView_Sender);
            this.MinimizeBox = false;
            this.Name = "SenderStateForm";
            this.Text = "发送卡状态";
            this.Load += new EventHandler(this.crystalButton_Read_Click);
            ((ISupportInitialize)(this.dataGridView_Sender)).EndInit();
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

        private void crystalButton_Read_Click(object sender, EventArgs e)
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
