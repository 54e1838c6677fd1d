/*
 * A WinForms user control that reads and writes the receiving cards' relay mode and temperature
 * thresholds, and reads or clears their run-time counter, by sending protocol packets through a
 * server proxy. On load it reads the relay settings and the record time from the first screen
 * port, then applies the language file. The Send and clear actions write to every sender/port pair
 * in the screen's address list. All requests finish in CompleteRequestDealing, which moves to the
 * UI thread and hands off to RequestComplete; RequestComplete picks its branch by the request's
 * tag string, so each tag must match in both places. Two refresh flags, set only by the refresh
 * buttons, decide whether a failed read shows a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 接收卡继电器参数UC
    /// </summary>
    public class UC_OneScreenScanBdRelay : UserControl
    {
        #region 界面控件
        /// <summary>
        /// Designer container; Dispose releases it along with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton radioButton_Connect;
        private System.Windows.Forms.RadioButton radioButton_Disconnect;
        private System.Windows.Forms.RadioButton radioButton_Auto;
        private System.Windows.Forms.Label label_DisconnectRelayValue;
        private System.Windows.Forms.Label label_ConnectRelayValue;
        private System.Windows.Forms.GroupBox groupBox_temperature;
        private System.Windows.Forms.NumericUpDown numericUpDown_DisConnectRelay;
        private System.Windows.Forms.NumericUpDown numericUpDown_ConnectRelay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Nova.Control.CrystalButton crystalButton_Save;
        private Nova.Control.CrystalButton crystalButton_refresh;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_ScanBdRelay;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox_RecoredTimeClear;
        private Nova.Control.CrystalButton crystalButton_RecordTimeRefresh;
        private Nova.Control.CrystalButton crystalButton_RecordTimeClear;
        private System.Windows.Forms.Label label_RecordTime;
        private System.Windows.Forms.Label label_RecordTimeStr;
        #endregion

        #region 私有成员
        /// <summary>
        /// Source of the sender/port address list that every read and write method walks.
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo;

        /// <summary>
        /// 客户端代理对象
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 串口通信的通讯端口
        /// </summary>
        private string _selectedPortName = "";

        /// <summary>
        /// Zero-based index of the screen, shown one-based in result messages.
        /// </summary>
        private int _screenIndex = 0;

        private int _singleChipMicyocoSpace = 0;

        /// <summary>
        /// 记录刷新时间
        /// </summary>
        private bool _isRefreshRecordTime = false;

        /// <summary>
        /// 记录刷新继电器
        /// </summary>
        private bool _isRefreshRelay = false;
        #endregion

        /// <summary>
        /// Must be set before the control loads, because the Load handler calls
        /// GetScreenPortAddrInfo on it at once.
        /// </summary>
        public ILEDDisplayInfo LedDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set { _ledDisplayInfo = value; }
        }

        /// <summary>
        /// Hidden from the designer's property grid; it must be assigned in code before Load, since
        /// every request is sent through it.
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }


        /// <summary>
        /// Passed as the first argument to every request this control builds.
        /// </summary>
        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }


        /// <summary>
        /// RequestComplete reads this to build the "screen N" prefix, e.g. 0 shows as 屏1.
        /// </summary>
        public int ScreenIndex
        {
            get { return _screenIndex; }
            set { _screenIndex = value; }
        }


        /// <summary>
        /// Only builds the layout; no device traffic happens until the Load event fires.
        /// </summary>
        public UC_OneScreenScanBdRelay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Standard designer disposal: the container's components go first, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initial state set here: Disconnect is checked, the temperature group is disabled until
        /// Auto is chosen, and the Save button is hidden. Both thresholds step by 0.5 and range
        /// from the default minimum of 0 up to 120 °C.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_temperature = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_DisConnectRelay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ConnectRelay = new System.Windows.Forms.NumericUpDown();
            this.label_DisconnectRelayValue = new System.Windows.Forms.Label();
            this.label_ConnectRelayValue = new System.Windows.Forms.Label();
            this.radioButton_Auto = new System.Windows.Forms.RadioButton();
            this.radioButton_Connect = new System.Windows.Forms.RadioButton();
            this.radioButton_Disconnect = new System.Windows.Forms.RadioButton();
            this.crystalButton_Save = new Nova.Control.CrystalButton();
            this.crystalButton_refresh = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_ScanBdRelay = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox_RecoredTimeClear = new System.Windows.Forms.GroupBox();
            this.crystalButton_RecordTimeRefresh = new Nova.Control.CrystalButton();
            this.crystalButton_RecordTimeClear = new Nova.Control.CrystalButton();
            this.label_RecordTime = new System.Windows.Forms.Label();
            this.label_RecordTimeStr = new System.Windows.Forms.Label();
            this.groupBox_temperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DisConnectRelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConnectRelay)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox_ScanBdRelay.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox_RecoredTimeClear.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_temperature
            // 
            this.groupBox_temperature.Controls.Add(this.label2);
            this.groupBox_temperature.Controls.Add(this.label1);
            this.groupBox_temperature.Controls.Add(this.numericUpDown_DisConnectRelay);
            this.groupBox_temperature.Controls.Add(this.numericUpDown_ConnectRelay);
            this.groupBox_temperature.Controls.Add(this.label_DisconnectRelayValue);
            this.groupBox_temperature.Controls.Add(this.label_ConnectRelayValue);
            this.groupBox_temperature.Enabled = false;
            this.groupBox_temperature.Location = new System.Drawing.Point(6, 138);
            this.groupBox_temperature.Name = "groupBox_temperature";
            this.groupBox_temperature.Size = new System.Drawing.Size(490, 92);
            this.groupBox_temperature.TabIndex = 7;
            this.groupBox_temperature.TabStop = false;
            this.groupBox_temperature.Text = "自动模式下的温度值：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(469, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "℃";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(214, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "℃";
            // 
            // numericUpDown_DisConnectRelay
            // 
            this.numericUpDown_DisConnectRelay.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_DisConnectRelay.Location = new System.Drawing.Point(373, 43);
            this.numericUpDown_DisConnectRelay.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.numericUpDown_DisConnectRelay.Name = "numericUpDown_DisConnectRelay";
            this.numericUpDown_DisConnectRelay.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_DisConnectRelay.TabIndex = 8;
            // 
            // numericUpDown_ConnectRelay
            // 
            this.numericUpDown_ConnectRelay.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_ConnectRelay.Location = new System.Drawing.Point(121, 43);
            this.numericUpDown_ConnectRelay.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.numericUpDown_ConnectRelay.Name = "numericUpDown_ConnectRelay";
            this.numericUpDown_ConnectRelay.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_ConnectRelay.TabIndex = 7;
            // 
            // label_DisconnectRelayValue
            // 
            this.label_DisconnectRelayValue.AutoEllipsis = true;
            this.label_DisconnectRelayValue.Location = new System.Drawing.Point(241, 32);
            this.label_DisconnectRelayValue.Name = "label_DisconnectRelayValue";
            this.label_DisconnectRelayValue.Size = new System.Drawing.Size(127, 42);
            this.label_DisconnectRelayValue.TabIndex = 6;
            this.label_DisconnectRelayValue.Text = "不导通继电器的温度：";
            this.label_DisconnectRelayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConnectRelayValue
            // 
            this.label_ConnectRelayValue.AutoEllipsis = true;
            this.label_ConnectRelayValue.Location = new System.Drawing.Point(6, 31);
            this.label_ConnectRelayValue.Name = "label_ConnectRelayValue";
            this.label_ConnectRelayValue.Size = new System.Drawing.Size(113, 42);
            this.label_ConnectRelayValue.TabIndex = 5;
            this.label_ConnectRelayValue.Text = "导通继电器的温度：";
            this.label_ConnectRelayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton_Auto
            // 
            this.radioButton_Auto.AutoSize = true;
            this.radioButton_Auto.Location = new System.Drawing.Point(43, 103);
            this.radioButton_Auto.Name = "radioButton_Auto";
            this.radioButton_Auto.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Auto.TabIndex = 2;
            this.radioButton_Auto.Text = "自动";
            this.radioButton_Auto.UseVisualStyleBackColor = true;
            this.radioButton_Auto.CheckedChanged += new System.EventHandler(this.radioButton_Auto_CheckedChanged);
            // 
            // radioButton_Connect
            // 
            this.radioButton_Connect.AutoSize = true;
            this.radioButton_Connect.Location = new System.Drawing.Point(43, 69);
            this.radioButton_Connect.Name = "radioButton_Connect";
            this.radioButton_Connect.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Connect.TabIndex = 1;
            this.radioButton_Connect.Text = "闭合";
            this.radioButton_Connect.UseVisualStyleBackColor = true;
            // 
            // radioButton_Disconnect
            // 
            this.radioButton_Disconnect.AutoSize = true;
            this.radioButton_Disconnect.Checked = true;
            this.radioButton_Disconnect.Location = new System.Drawing.Point(43, 34);
            this.radioButton_Disconnect.Name = "radioButton_Disconnect";
            this.radioButton_Disconnect.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Disconnect.TabIndex = 0;
            this.radioButton_Disconnect.TabStop = true;
            this.radioButton_Disconnect.Text = "断开";
            this.radioButton_Disconnect.UseVisualStyleBackColor = true;
            // 
            // crystalButton_Save
            // 
            this.crystalButton_Save.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Save.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Save.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Save.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Save.ButtonCornorRadius = 3;
            this.crystalButton_Save.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Save.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Save.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Save.IsButtonFoucs = false;
            this.crystalButton_Save.Location = new System.Drawing.Point(383, 236);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_Save.TabIndex = 2;
            this.crystalButton_Save.Text = "保存";
            this.crystalButton_Save.Transparency = 50;
            this.crystalButton_Save.UseVisualStyleBackColor = false;
            this.crystalButton_Save.Visible = false;
            this.crystalButton_Save.Click += new System.EventHandler(this.crystalButton_Save_Click);
            // 
            // crystalButton_refresh
            // 
            this.crystalButton_refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_refresh.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_refresh.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_refresh.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_refresh.ButtonCornorRadius = 3;
            this.crystalButton_refresh.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_refresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_refresh.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_refresh.IsButtonFoucs = false;
            this.crystalButton_refresh.Location = new System.Drawing.Point(245, 236);
            this.crystalButton_refresh.Name = "crystalButton_refresh";
            this.crystalButton_refresh.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_refresh.TabIndex = 3;
            this.crystalButton_refresh.Text = "刷新";
            this.crystalButton_refresh.Transparency = 50;
            this.crystalButton_refresh.UseVisualStyleBackColor = false;
            this.crystalButton_refresh.Click += new System.EventHandler(this.crystalButton_refresh_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Send.ButtonCornorRadius = 3;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(382, 236);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_Send.TabIndex = 1;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_ScanBdRelay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(502, 274);
            this.panel1.TabIndex = 8;
            // 
            // groupBox_ScanBdRelay
            // 
            this.groupBox_ScanBdRelay.Controls.Add(this.radioButton_Disconnect);
            this.groupBox_ScanBdRelay.Controls.Add(this.crystalButton_refresh);
            this.groupBox_ScanBdRelay.Controls.Add(this.groupBox_temperature);
            this.groupBox_ScanBdRelay.Controls.Add(this.crystalButton_Send);
            this.groupBox_ScanBdRelay.Controls.Add(this.radioButton_Connect);
            this.groupBox_ScanBdRelay.Controls.Add(this.radioButton_Auto);
            this.groupBox_ScanBdRelay.Controls.Add(this.crystalButton_Save);
            this.groupBox_ScanBdRelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_ScanBdRelay.Location = new System.Drawing.Point(0, 0);
            this.groupBox_ScanBdRelay.Name = "groupBox_ScanBdRelay";
            this.groupBox_ScanBdRelay.Size = new System.Drawing.Size(502, 274);
            this.groupBox_ScanBdRelay.TabIndex = 0;
            this.groupBox_ScanBdRelay.TabStop = false;
            this.groupBox_ScanBdRelay.Text = "接收卡继电器参数";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox_RecoredTimeClear);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 280);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(502, 151);
            this.panel2.TabIndex = 9;
            // 
            // groupBox_RecoredTimeClear
            // 
            this.groupBox_RecoredTimeClear.Controls.Add(this.crystalButton_RecordTimeRefresh);
            this.groupBox_RecoredTimeClear.Controls.Add(this.crystalButton_RecordTimeClear);
            this.groupBox_RecoredTimeClear.Controls.Add(this.label_RecordTime);
            this.groupBox_RecoredTimeClear.Controls.Add(this.label_RecordTimeStr);
            this.groupBox_RecoredTimeClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_RecoredTimeClear.Location = new System.Drawing.Point(0, 0);
            this.groupBox_RecoredTimeClear.Name = "groupBox_RecoredTimeClear";
            this.groupBox_RecoredTimeClear.Size = new System.Drawing.Size(502, 151);
            this.groupBox_RecoredTimeClear.TabIndex = 0;
            this.groupBox_RecoredTimeClear.TabStop = false;
            this.groupBox_RecoredTimeClear.Text = "接收卡记时清零";
            // 
            // crystalButton_RecordTimeRefresh
            // 
            this.crystalButton_RecordTimeRefresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_RecordTimeRefresh.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_RecordTimeRefresh.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_RecordTimeRefresh.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_RecordTimeRefresh.ButtonCornorRadius = 3;
            this.crystalButton_RecordTimeRefresh.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_RecordTimeRefresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RecordTimeRefresh.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_RecordTimeRefresh.IsButtonFoucs = false;
            this.crystalButton_RecordTimeRefresh.Location = new System.Drawing.Point(245, 104);
            this.crystalButton_RecordTimeRefresh.Name = "crystalButton_RecordTimeRefresh";
            this.crystalButton_RecordTimeRefresh.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_RecordTimeRefresh.TabIndex = 5;
            this.crystalButton_RecordTimeRefresh.Text = "刷新";
            this.crystalButton_RecordTimeRefresh.Transparency = 50;
            this.crystalButton_RecordTimeRefresh.UseVisualStyleBackColor = false;
            this.crystalButton_RecordTimeRefresh.Click += new System.EventHandler(this.crystalButton_RecordTimeRefresh_Click);
            // 
            // crystalButton_RecordTimeClear
            // 
            this.crystalButton_RecordTimeClear.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_RecordTimeClear.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_RecordTimeClear.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_RecordTimeClear.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_RecordTimeClear.ButtonCornorRadius = 3;
            this.crystalButton_RecordTimeClear.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_RecordTimeClear.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RecordTimeClear.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_RecordTimeClear.IsButtonFoucs = false;
            this.crystalButton_RecordTimeClear.Location = new System.Drawing.Point(382, 104);
            this.crystalButton_RecordTimeClear.Name = "crystalButton_RecordTimeClear";
            this.crystalButton_RecordTimeClear.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_RecordTimeClear.TabIndex = 4;
            this.crystalButton_RecordTimeClear.Text = "记时清零";
            this.crystalButton_RecordTimeClear.Transparency = 50;
            this.crystalButton_RecordTimeClear.UseVisualStyleBackColor = false;
            this.crystalButton_RecordTimeClear.Click += new System.EventHandler(this.crystalButton_RecordTimeClear_Click);
            // 
            // label_RecordTime
            // 
            this.label_RecordTime.AutoSize = true;
            this.label_RecordTime.Location = new System.Drawing.Point(169, 49);
            this.label_RecordTime.Name = "label_RecordTime";
            this.label_RecordTime.Size = new System.Drawing.Size(11, 12);
            this.label_RecordTime.TabIndex = 1;
            this.label_RecordTime.Text = "0";
            // 
            // label_RecordTimeStr
            // 
            this.label_RecordTimeStr.AutoSize = true;
            this.label_RecordTimeStr.Location = new System.Drawing.Point(60, 49);
            this.label_RecordTimeStr.Name = "label_RecordTimeStr";
            this.label_RecordTimeStr.Size = new System.Drawing.Size(65, 12);
            this.label_RecordTimeStr.TabIndex = 0;
            this.label_RecordTimeStr.Text = "记录时间：";
            // 
            // UC_OneScreenScanBdRelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "UC_OneScreenScanBdRelay";
            this.Size = new System.Drawing.Size(502, 431);
            this.Load += new System.EventHandler(this.UC_OneScreenScanBdRelay_Load);
            this.groupBox_temperature.ResumeLayout(false);
            this.groupBox_temperature.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DisConnectRelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ConnectRelay)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox_ScanBdRelay.ResumeLayout(false);
            this.groupBox_ScanBdRelay.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox_RecoredTimeClear.ResumeLayout(false);
            this.groupBox_RecoredTimeClear.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 窗体加载完毕事件
        /// </summary>
        private void UC_OneScreenScanBdRelay_Load(object sender, EventArgs e)
        {
            // Both reads are asynchronous and the refresh flags are still false here, so a failed
            // relay read at load stays silent. A failed record-time read still sets its label to
            // the unknown text.
            ReadSingleChipMicyocoSpaceAutoInfo();
            ReadScannerRecordTime();
            // Language file names come from static members of Frm_ScanBdRelay, which must be set
            // up before this control loads.
            UpdateLanguage(Frm_ScanBdRelay.LanguageFileName, Frm_ScanBdRelay.ProtocalLangFileName);
        }

        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            // The Save button starts hidden, so this path only runs if something makes the button
            // visible.
            SaveToHw();
        }

        /// <summary>
        /// 发送按钮点击事件
        /// </summary>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // Filled by GetLanguageString when the warning text is found in the language table.
            string result = string.Empty;  
            // Mode codes sent to the device: 1 = open, 5 = closed, 8 = automatic by temperature.
            // It defaults to 1 if no radio button matches.
            int workType = 1;
            if (radioButton_Disconnect.Checked == true)
            {
                workType = 1;
            }
            if (radioButton_Connect.Checked == true)
            {
                workType = 5;
            }

            if (radioButton_Auto.Checked == true)
            {
                // Auto mode needs the close-relay temperature strictly above the open-relay one.
                // For example, 30 and 30 is rejected, and nothing is sent.
                if (numericUpDown_ConnectRelay.Value <= numericUpDown_DisConnectRelay.Value)
                {
                    if (!CustomTransform.GetLanguageString("ConnectRelayOverDisConnectRelay", Frm_ScanBdRelay.HsLangTable, out result))
                    {
                        result = "输入的温度值应满足：导通继电器大于不导通继电器";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, result, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }
                workType = 8;
            }
          
            // The two thresholds are sent in every mode, not only Auto, and are narrowed from
            // decimal to float.
            float highTemp = (float)numericUpDown_ConnectRelay.Value;
            float lowTemp = (float)numericUpDown_DisConnectRelay.Value;

            SetSingleChipMicyocoSpaceAutoInfo(workType, highTemp, lowTemp);
        }

        /// <summary>
        /// 设置接收卡继电器参数
        /// </summary>
        private void SetSingleChipMicyocoSpaceAutoInfo(int workType, float highTemp, float lowTemp)
        {
            // Each entry in the list gets its own write request, and each one completes on its
            // own. A list with three entries therefore produces three result message boxes.
            List<ScreenPortAddrInfo> screenPortAddrs;
            LedDisplayInfo.GetScreenPortAddrInfo(out screenPortAddrs);
            for (int i = 0; i < screenPortAddrs.Count; i++)
            {
                ScreenPortAddrInfo screenPortAddr = screenPortAddrs[i];

                byte sendIndex = screenPortAddr.SenderIndex;
                byte portIndex = screenPortAddr.PortIndex;
                // The receiver address is the scan-board broadcast address, so every receiving
                // card behind that sender port is addressed.
                ushort receiverAddress = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

                // The tag "SetSingleChipMicyocoSpaceInfoAuto" is the key RequestComplete uses to
                // choose the set-relay messages.
                PackageRequestWriteData request = TGProtocolParser.SetSingleChipMicyocoSpaceAuto(_selectedPortName, sendIndex, portIndex, receiverAddress, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSingleChipMicyocoSpaceInfoAuto", true, workType, highTemp, lowTemp, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
                _serverProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 读取接收卡继电器参数
        /// </summary>
        private void ReadSingleChipMicyocoSpaceAutoInfo()
        {         
            // The read uses only the first sender/port pair, on the assumption that every card
            // holds the same settings. If the list is empty, nothing is sent and no feedback
            // follows, so a refresh flag set beforehand stays true.
            List<ScreenPortAddrInfo> screenPortAddrs;
            LedDisplayInfo.GetScreenPortAddrInfo(out screenPortAddrs);
            if (screenPortAddrs.Count > 0)
            {
                ScreenPortAddrInfo screenPortAddr = screenPortAddrs[0];
                byte sendIndex = screenPortAddr.SenderIndex;
                byte portIndex = screenPortAddr.PortIndex;
                ushort receiverAddress = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

                // The tag "ReadSingleChipMicyocoSpaceAutoInfo" routes the reply to the parsing
                // branch that updates the radio buttons and thresholds.
                PackageRequestReadData request = TGProtocolParser.ReadSingleChipMicyocoSpaceAuto(_selectedPortName, sendIndex, portIndex, receiverAddress, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSingleChipMicyocoSpaceAutoInfo", null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
                _serverProxy.SendRequestReadData(request);
            }         
        }

        /// <summary>
        /// 保存接收卡参数到硬件
        /// </summary>
        private void SaveToHw()
        {
            // 发送广播包,保存接收卡参数
            PackageRequestWriteData request = TGProtocolParser.SetParameterStore2SpiFlash(_selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetParameterStore2SpiFlash", false, 0, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            // Reserved2 is set before sending, because the proxy sends the request as it stands
            // when passed in.
            request.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 请求完成
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion can arrive off the UI thread. In that case the same handler is invoked
            // synchronously on the control's thread, and that second call takes this first branch
            // and touches the controls.
            if (!InvokeRequired)
            {

                string tagString = e.Request.Tag;
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, tagString, e.Request);
            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                Invoke(handler, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 请求完成处理
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            string Tips = string.Empty;
            string ScreenTip = string.Empty;
            #region 请求失败
            // A failure is any of the three result codes not being OK, whether acknowledgement,
            // communication or package.
            if (ackType != AckResults.OK || comRes != CommResults.OK || packageRes != PackageResults.ok)
            {
                if (strTag == "SetParameterStore2SpiFlash")
                {
                    if (!CustomTransform.GetLanguageString("SetSingleChipMicyocoSpaceInfoError", Frm_ScanBdRelay.HsLangTable, out Tips))
                    {
                        Tips = "保存到硬件失败！";
                    }
                }
                else if (strTag == "SetSingleChipMicyocoSpaceInfoAuto" || strTag == "SetScannerRecordTime")
                {
                    if (!CustomTransform.GetLanguageString("Screen", Frm_ScanBdRelay.HsLangTable, out ScreenTip))
                    {
                        ScreenTip = "屏";
                    }
                    Tips = ScreenTip + (ScreenIndex + 1).ToString();
                    if (!CustomTransform.GetLanguageString("SetSingleChipMicyocoSpaceInfoError", Frm_ScanBdRelay.HsLangTable, out ScreenTip))
                    {
                        ScreenTip = "设置失败！";
                    }
                    Tips+=ScreenTip;
                }
                else if (strTag == "ReadSingleChipMicyocoSpaceAutoInfo")
                {
                    // A failed relay read only warns when it was started by the refresh button.
                    // The flag is cleared on failure so the next silent read stays silent.
                    if (_isRefreshRelay)
                    {
                        if (!CustomTransform.GetLanguageString("RefreshError", Frm_ScanBdRelay.HsLangTable, out Tips))
                        {
                            Tips = "刷新失败!";
                        }
                    }
                    _isRefreshRelay = false;
                }
                else if (strTag == "ReadScannerRecordTime")
                {
                    string strFailRecordTime = string.Empty;
                    if (!CustomTransform.GetLanguageString("RecordTimeUnkonw", Frm_ScanBdRelay.HsLangTable, out strFailRecordTime))
                    {
                        strFailRecordTime = "未知";
                    }
                    // The label shows the unknown text on any failed record-time read, including
                    // the one at load.
                    label_RecordTime.Text = strFailRecordTime;
                    if (_isRefreshRecordTime)
                    {
                        if (!CustomTransform.GetLanguageString("RefreshError", Frm_ScanBdRelay.HsLangTable, out Tips))
                        {
                            Tips = "刷新失败!";
                        }
                    }
                    _isRefreshRecordTime = false;
                }
                // Tips stays empty for silent failures and for unknown tags, and then no box is
                // shown.
                if (!string.IsNullOrEmpty(Tips))
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Tips, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                // On failure none of the success handling below runs, so the controls keep their
                // previous values.
                return;
            }
            #endregion
            #region 请求成功
                        
            if (strTag == "SetParameterStore2SpiFlash")
            {
                if (!CustomTransform.GetLanguageString("SetSingleChipMicyocoSpaceInfoSuccessful", Frm_ScanBdRelay.HsLangTable, out Tips))
                {
                    Tips = "保存到硬件成功！";
                }
            }
            else if (strTag == "SetSingleChipMicyocoSpaceInfoAuto")
            {
                if (!CustomTransform.GetLanguageString("Screen", Frm_ScanBdRelay.HsLangTable, out ScreenTip))
                {
                    ScreenTip = "屏";
                }
                // For example, ScreenIndex 0 with the default texts gives "屏1设置成功！".
                Tips = ScreenTip + (ScreenIndex + 1).ToString();
                if (!CustomTransform.GetLanguageString("SetSingleChipMicyocoSpaceInfoSuccessful", Frm_ScanBdRelay.HsLangTable, out ScreenTip))
                {
                    ScreenTip = "设置成功！";
                }
                Tips+=ScreenTip;
            }
            else if (strTag == "SetScannerRecordTime")
            {
                if (!CustomTransform.GetLanguageString("Screen", Frm_ScanBdRelay.HsLangTable, out ScreenTip))
                {
                    ScreenTip = "屏";
                }
                Tips = ScreenTip + (ScreenIndex + 1).ToString();
                if (!CustomTransform.GetLanguageString("SetScannerRecordTimeSuccessful", Frm_ScanBdRelay.HsLangTable, out ScreenTip))
                {
                    ScreenTip = "记时清零成功！";
                }
                Tips+=ScreenTip;
                string resultStr = string.Empty;
                if (!CustomTransform.GetLanguageString("RecordTimeClearStr", Frm_ScanBdRelay.HsLangTable, out resultStr))
                {
                    resultStr = "0天  0小时  0分钟";
                }
                // After a clear succeeds, the label is set straight to the zero text without
                // reading the counter again.
                label_RecordTime.Text = resultStr;
            }
            else if (strTag == "ReadSingleChipMicyocoSpaceAutoInfo")
            {
                int workType = 1;
                float highTemp = 0;
                float lowTemp = 0;
                // The initial values are overwritten by the out parameters; when Result is false,
                // they are not used.
                bool Result = TGProtocolParser.ParseSingleChipMicyocoSpaceAuto((PackageRequestReadData)pack, out workType, out highTemp, out lowTemp);
                if (Result == true)
                {
                    // Outside Auto mode the device thresholds are ignored, and the boxes are reset
                    // to 60 and 30 °C.
                    if (workType == 5)
                    {
                        numericUpDown_ConnectRelay.Value = 60;
                        numericUpDown_DisConnectRelay.Value = 30;

                        radioButton_Connect.Checked = true;
                    }
                    else if (workType == 8)
                    {
                        // Checking Auto raises CheckedChanged, which enables the temperature group
                        // before the values are filled in.
                        radioButton_Auto.Checked = true;

                        // A pair that breaks the high > low rule is replaced by 60/30. For
                        // example, a device reply of 40/40 shows as 60 and 30.
                        if (highTemp <= lowTemp)
                        {
                            highTemp = 60;
                            lowTemp = 30;
                        }
                                                
                        // Values above the 120 maximum are clamped, e.g. 150 shows as 120.
                        // Otherwise the float is converted back to decimal.
                        if (highTemp > (float)numericUpDown_ConnectRelay.Maximum)
                        {
                            numericUpDown_ConnectRelay.Value = numericUpDown_ConnectRelay.Maximum;
                        }
                        else
                        {
                            numericUpDown_ConnectRelay.Value = (decimal)highTemp;
                        }
                        if (lowTemp > (float)numericUpDown_DisConnectRelay.Maximum)
                        {
                            numericUpDown_DisConnectRelay.Value = numericUpDown_DisConnectRelay.Maximum;
                        }
                        else
                        {
                            numericUpDown_DisConnectRelay.Value = (decimal)lowTemp;
                        }                        
                    }
                    else
                    {
                        numericUpDown_ConnectRelay.Value = 60;
                        numericUpDown_DisConnectRelay.Value = 30;

                        radioButton_Disconnect.Checked = true;
                    }

                }
                else
                {
                    // If parsing fails, only the radio button is reset; the threshold boxes keep
                    // their current values.
                    radioButton_Disconnect.Checked = true;
                }
            }
            else if (strTag == "ReadScannerRecordTime")
            {
                int recordTime = 0;
                bool Result = TGProtocolParser.ParseScannerRecordTime((PackageRequestReadData)pack, out recordTime);
                if (Result == true)
                {
                    string str = string.Empty;
                    string resultStr = string.Empty;
                    // The device count is in minutes. For example, 1500 minutes gives 1 day, 1
                    // hour and 0 minutes, since Days is unbounded while Hours stays within 0–23
                    // and Minutes within 0–59.
                    TimeSpan ts = TimeSpan.FromMinutes(recordTime);
                    resultStr = ts.Days.ToString();
                    if (!CustomTransform.GetLanguageString("RecordTimeDays", Frm_ScanBdRelay.HsLangTable, out str))
                    {
                        str = "天  ";
                    }
                    resultStr += str;
                    if (!CustomTransform.GetLanguageString("RecordTimeHours", Frm_ScanBdRelay.HsLangTable, out str))
                    {
                        str = "小时  ";
                    }
                    resultStr += ts.Hours.ToString() + str;
                    if (!CustomTransform.GetLanguageString("RecordTimeMinutes", Frm_ScanBdRelay.HsLangTable, out str))
                    {
                        str = "分钟";
                    }
                    resultStr += ts.Minutes.ToString() + str;
                    label_RecordTime.Text = resultStr;
                }
            }
            // Success messages use the Information icon; failures above use Warning.
            if (!string.IsNullOrEmpty(Tips))
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, Tips, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            #endregion
        }

        /// <summary>
        /// 自动radioButton改变
        /// </summary>
        private void radioButton_Auto_CheckedChanged(object sender, EventArgs e)
        {
            // The threshold inputs can only be edited in Auto mode; choosing either fixed mode
            // disables them again.
            if (radioButton_Auto.Checked == true)
            {
                groupBox_temperature.Enabled = true;
            }
            else
            {
                groupBox_temperature.Enabled = false;
            }
        }

        /// <summary>
        /// 刷新继电器状态
        /// </summary>
        private void crystalButton_refresh_Click(object sender, EventArgs e)
        {
            // The flag is set before the read so that a failed reply shows a message box.
            _isRefreshRelay = true;
            ReadSingleChipMicyocoSpaceAutoInfo();
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="langFileName">语言文件</param>
        /// <param name="proxyLangName">代理语言文件</param>
        private void UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Only langFileName is applied, and it is applied to this control's own child
            // controls.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }

        /// <summary>
        /// 读取接收卡记录时间
        /// </summary>
        private void ReadScannerRecordTime()
        {
            // Like the relay read, this reads only from the first sender/port pair, with the
            // scan-board broadcast as receiver.
            List<ScreenPortAddrInfo> screenPortAddrs;
            LedDisplayInfo.GetScreenPortAddrInfo(out screenPortAddrs);
            if (screenPortAddrs.Count > 0)
            {
                ScreenPortAddrInfo screenPortAddr = screenPortAddrs[0];
                byte sendIndex = screenPortAddr.SenderIndex;
                byte portIndex = screenPortAddr.PortIndex;
                ushort receiverAddress = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

                // The tag "ReadScannerRecordTime" routes the reply to the
                // minutes-to-days/hours/minutes formatting, or to the unknown text on failure.
                PackageRequestReadData request = TGProtocolParser.ReadScannerRecordTime(_selectedPortName, sendIndex, portIndex, receiverAddress, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScannerRecordTime", null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
                _serverProxy.SendRequestReadData(request);
            }
        }

        /// <summary>
        /// 清零接收卡记录时间
        /// </summary>
        private void ClearScannerRecordTime()
        {
            // The clear is written to every sender/port pair. Each successful reply shows its own
            // message and resets the label to zero.
            List<ScreenPortAddrInfo> screenPortAddrs;
            LedDisplayInfo.GetScreenPortAddrInfo(out screenPortAddrs);
            for (int i = 0; i < screenPortAddrs.Count; i++)
            {
                ScreenPortAddrInfo screenPortAddr = screenPortAddrs[i];

                byte sendIndex = screenPortAddr.SenderIndex;
                byte portIndex = screenPortAddr.PortIndex;
                ushort receiverAddress = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

                PackageRequestWriteData request = TGProtocolParser.SetScannerRecordTime(_selectedPortName, sendIndex, portIndex, receiverAddress, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetScannerRecordTime", true, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
                _serverProxy.SendRequestWriteData(request);
            }

        }

        /// <summary>
        /// 刷新记录时间
        /// </summary>
        private void crystalButton_RecordTimeRefresh_Click(object sender, EventArgs e)
        {
            // The flag makes a failed refresh show a warning; a failed load-time read only updates
            // the label.
            _isRefreshRecordTime = true;
            ReadScannerRecordTime();
        }

        /// <summary>
        /// 记录时间清零
        /// </summary>
        private void crystalButton_RecordTimeClear_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // The confirmation text comes from the language table, with a fixed fallback.
            if (!CustomTransform.GetLanguageString("ClearScannerRecordTimeIsOK", Frm_ScanBdRelay.HsLangTable, out str))
            {
                str = "确定要清零吗？";
            }
            DialogResult result = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.YesNo, MessageBoxIconType.Information);
            // Only a Yes answer sends the clear requests; any other result leaves the counters
            // untouched.
            if (result == DialogResult.Yes)
            {             
                ClearScannerRecordTime();
            }
        }
    }
}
