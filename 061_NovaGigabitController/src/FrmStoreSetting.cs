using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// The picture-prestore (store setting) window FormMain opens: a port is chosen, and each screen
    /// of that port gets a page (056's UC_EffectSetting) that edits, tests and saves its prestore
    /// setting, kept in the program config under PicturePrestoreConfig.GetKey(port, screen index);
    /// it may always be closed.
    /// </summary>
    public class FrmStoreSetting : Form, ILCTFunctionForm
    {
        private IContainer components = null;
        private Panel panel_serialPort;
        private Label label_serialPort;
        private ComboBox comboBox_serialPort;
        private TabControl tabControl_LedScreenInfo;
        private Label label_noScreenInfo;
        private Hashtable _hsLangTable = null;
        private Hashtable _hsProxyTable = null;

        public ILCTServerBaseProxy ServerProxy { get; set; }
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic { get; set; }
        public Nova.Xml.Serialization.SerializableDictionary<string, PicturePrestoreConfig> PicturePrestoreConfigDict { get; set; }
        public bool IsDemoMode { get; set; }
        public bool IsAllowCloseWin { get { return true; } }

        public FrmStoreSetting()
        {
            this.InitializeComponent();
        }

        private void FrmStoreSetting_Load(object sender, EventArgs e)
        {
            this.comboBox_serialPort.Items.Clear();
            if (this.AllCommPortLedDisplayDic != null)
            {
                foreach (string portName in this.AllCommPortLedDisplayDic.Keys)
                {
                    this.comboBox_serialPort.Items.Add(portName);
                }
            }
            if (this.comboBox_serialPort.Items.Count > 0)
            {
                // Raises SelectedIndexChanged, which builds the pages of the first port.
                this.comboBox_serialPort.SelectedIndex = 0;
            }
            else
            {
                this.ShowNoScreenPage(true);
            }
        }

        private void comboBox_serialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            string portName = this.comboBox_serialPort.SelectedItem.ToString();
            List<ILEDDisplayInfo> displayInfoList = this.AllCommPortLedDisplayDic[portName];
            if (displayInfoList == null || displayInfoList.Count <= 0)
            {
                this.ShowNoScreenPage(true);
                return;
            }
            this.ShowNoScreenPage(false);
            this.tabControl_LedScreenInfo.TabPages.Clear();
            for (int i = 0; i < displayInfoList.Count; i++)
            {
                string tempStr = "";
                if (!CustomTransform.GetLanguageString("Screen", this._hsLangTable, out tempStr))
                {
                    tempStr = "屏";
                }
                TabPage tempPage = new TabPage(tempStr + (i + 1).ToString());

                // A screen without a stored setting gets a new one in the program config's dictionary,
                // which the page updates once the hardware confirms a save.
                string key = PicturePrestoreConfig.GetKey(portName, i);
                if (!this.PicturePrestoreConfigDict.ContainsKey(key))
                {
                    this.PicturePrestoreConfigDict.Add(key, new PicturePrestoreConfig());
                }

                UC_EffectSetting ctrl = new UC_EffectSetting();
                ctrl.Dock = DockStyle.Fill;
                ctrl.LedDisplayInfo = displayInfoList[i];
                ctrl.ServerProxy = this.ServerProxy;
                ctrl.SelectedPortName = portName;
                ctrl.ScreenIndex = i;
                // The page fills its controls from this setting as it loads.
                ctrl.StoreConfig = this.PicturePrestoreConfigDict[key];
                ctrl.UpdateLanguage(this._hsLangTable, this._hsProxyTable);
                tempPage.Controls.Add(ctrl);
                this.tabControl_LedScreenInfo.TabPages.Add(tempPage);
            }
        }

        /// <summary>
        /// 无屏体页是否显示
        /// </summary>
        private void ShowNoScreenPage(bool isShow)
        {
            this.tabControl_LedScreenInfo.Visible = !isShow;
            this.label_noScreenInfo.Visible = isShow;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "UC_EffectSetting", out this._hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out this._hsProxyTable);
            foreach (TabPage page in this.tabControl_LedScreenInfo.TabPages)
            {
                foreach (System.Windows.Forms.Control ctrl in page.Controls)
                {
                    if (ctrl is UC_EffectSetting)
                    {
                        ((UC_EffectSetting)ctrl).UpdateLanguage(this._hsLangTable, this._hsProxyTable);
                    }
                }
            }
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_serialPort = new Panel();
            this.label_serialPort = new Label();
            this.comboBox_serialPort = new ComboBox();
            this.tabControl_LedScreenInfo = new TabControl();
            this.label_noScreenInfo = new Label();
            this.panel_serialPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_serialPort
            // 
            this.panel_serialPort.Controls.Add(this.label_serialPort);
            this.panel_serialPort.Controls.Add(this.comboBox_serialPort);
            this.panel_serialPort.Dock = DockStyle.Top;
            this.panel_serialPort.Location = new Point(0, 0);
            this.panel_serialPort.Name = "panel_serialPort";
            this.panel_serialPort.Size = new Size(400, 38);
            this.panel_serialPort.TabIndex = 0;
            // 
            // label_serialPort
            // 
            this.label_serialPort.AutoSize = true;
            this.label_serialPort.Location = new Point(12, 12);
            this.label_serialPort.Name = "label_serialPort";
            this.label_serialPort.Size = new Size(29, 12);
            this.label_serialPort.TabIndex = 0;
            this.label_serialPort.Text = "串口";
            // 
            // comboBox_serialPort
            // 
            this.comboBox_serialPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_serialPort.Location = new Point(80, 8);
            this.comboBox_serialPort.Name = "comboBox_serialPort";
            this.comboBox_serialPort.Size = new Size(140, 21);
            this.comboBox_serialPort.TabIndex = 1;
            this.comboBox_serialPort.SelectedIndexChanged += new EventHandler(this.comboBox_serialPort_SelectedIndexChanged);
            // 
            // tabControl_LedScreenInfo
            // 
            this.tabControl_LedScreenInfo.Dock = DockStyle.Fill;
            this.tabControl_LedScreenInfo.Location = new Point(0, 38);
            this.tabControl_LedScreenInfo.Name = "tabControl_LedScreenInfo";
            this.tabControl_LedScreenInfo.SelectedIndex = 0;
            this.tabControl_LedScreenInfo.Size = new Size(400, 502);
            this.tabControl_LedScreenInfo.TabIndex = 1;
            // 
            // label_noScreenInfo
            // 
            this.label_noScreenInfo.Dock = DockStyle.Fill;
            this.label_noScreenInfo.Location = new Point(0, 38);
            this.label_noScreenInfo.Name = "label_noScreenInfo";
            this.label_noScreenInfo.Size = new Size(400, 502);
            this.label_noScreenInfo.TabIndex = 2;
            this.label_noScreenInfo.Text = "无屏体信息";
            this.label_noScreenInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.label_noScreenInfo.Visible = false;
            // 
            // FrmStoreSetting
            // 
            this.ClientSize = new Size(400, 540);
            this.Controls.Add(this.tabControl_LedScreenInfo);
            this.Controls.Add(this.label_noScreenInfo);
            this.Controls.Add(this.panel_serialPort);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmStoreSetting";
            this.Text = "预存画面";
            this.Load += new EventHandler(this.FrmStoreSetting_Load);
            this.panel_serialPort.ResumeLayout(false);
            this.panel_serialPort.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
