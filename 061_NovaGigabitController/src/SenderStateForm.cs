using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 发送卡状态 (the "EquiSet" item of the plug-in menu: 点击读取发送卡状态): the sending cards the proxy has
    /// connected, one row a controller port with its model ID, the number of sending cards, the first card's
    /// serial number and its name, as the proxy's equipment table holds them; 读取 reads the table again.
    /// The window is in no part; what it sets on the cards is named nowhere, so it sets nothing.
    /// </summary>
    public class SenderStateForm : Form
    {
        private readonly ILCTServerBaseProxy _proxy;

        /// <summary>
        /// 提示信息语言表 (section "SenderStateForm_String")
        /// </summary>
        private Hashtable _hsLangTable = new Hashtable();

        private DataGridView dataGridView_Sender;
        private Button button_Read;

        public SenderStateForm(ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
            InitializeComponent();
            ReadSenderState();
        }

        private void InitializeComponent()
        {
            this.dataGridView_Sender = new DataGridView();
            this.button_Read = new Button();
            this.SuspendLayout();
            this.dataGridView_Sender.Name = "dataGridView_Sender";
            this.dataGridView_Sender.AllowUserToAddRows = false;
            this.dataGridView_Sender.ReadOnly = true;
            this.dataGridView_Sender.RowHeadersVisible = false;
            this.dataGridView_Sender.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Sender.Columns.Add("colPort", "串口");
            this.dataGridView_Sender.Columns.Add("colModuleID", "型号");
            this.dataGridView_Sender.Columns.Add("colSenderCount", "发送卡数量");
            this.dataGridView_Sender.Columns.Add("colSenderSN", "发送卡序列号");
            this.dataGridView_Sender.Columns.Add("colSenderName", "名称");
            this.dataGridView_Sender.Dock = DockStyle.Fill;
            this.button_Read.Name = "button_Read";
            this.button_Read.Text = "读取";
            this.button_Read.Dock = DockStyle.Bottom;
            this.button_Read.Click += new EventHandler(this.button_Read_Click);
            this.Controls.Add(this.dataGridView_Sender);
            this.Controls.Add(this.button_Read);
            this.ClientSize = new Size(560, 260);
            this.MinimizeBox = false;
            this.Name = "SenderStateForm";
            this.Text = "发送卡状态";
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
        /// One row a controller port of the proxy's equipment table.
        /// </summary>
        private void ReadSenderState()
        {
            dataGridView_Sender.Rows.Clear();
            foreach (var equipment in _proxy.EquipmentTable)
            {
                dataGridView_Sender.Rows.Add(equipment.Key, "0x" + equipment.Value.ModuleID.ToString("X4"), equipment.Value.EquipTypeCount,
                                             equipment.Value.FirstSenderSN, equipment.Value.SenderName);
            }
        }
    }
}
