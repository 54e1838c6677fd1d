using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>The result of sending a system configuration file to the hardware.</summary>
    public enum SendConfigResult
    {
        SendFailed,
        SendSuccess
    }

    /// <summary>
    /// 屏体配置入口：选择当前操作的通信口（系统控制器），下一步读取该通信口的屏体信息和冗余信息，
    /// 以 DialogResult.Yes 关闭，FormMain（ReadRxCfgxAndInitFrm）随后打开屏体配置窗口；关闭按钮返回 Cancel。
    /// The members FormMain reads on its OK branch (a system configuration sent, the PingBoss reload) are set by no
    /// code in the tree, which writes that archive but never reads it back; the dialog never closes with OK.
    /// </summary>
    public class FrmSysConfigMode : Form
    {
        #region 公共接口属性
        /// <summary>
        /// 获取或设置运维服务代理实例；设置时列出其系统控制器通信口。
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                ComListInitial();
            }
        }
        public SendConfigResult SendSysCfgRes { get; set; } = SendConfigResult.SendFailed;
        public string SelectedPortName { get; set; } = string.Empty;
        public NSCardType HWCardType { get; set; }
        public SenderProperty SenderProp { get; set; } = new SenderProperty();
        public ScanBoardProperty ScanBoardProp { get; set; }
        public ScanBoardProgramVersion ScanBoardInfo { get; set; }
        public GraphicsDVIPortInfo GraphicsDVIInfo { get; set; }
        public List<ILEDDisplayInfo> LEDDisplayInfo { get; set; } = new List<ILEDDisplayInfo>();
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }
        public VersionConfig VersionConfigInfo { get; set; }
        public DirScannerPropertyGroup DirScannerPropertyGroupInfo { get; set; }
        public bool ExistSenderCfgFile { get; set; }
        public bool ExistScanCfgFile { get; set; }
        public bool ExistScreenCfgFile { get; set; }
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; } = new List<SenderRedundancyInfo>();
        public List<SenderModulationInfo> SenderModulationInfoList { get; set; }
        public Dictionary<string, List<SenderRedundancyInfo>> SenderReduInfoDic { get; set; }
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic { get; set; }
        public bool IsAllCommInfoChanged { get; set; }
        public bool IsFromWeb { get; set; }
        public string NodeStr { get; set; }
        public string FilePath { get; set; }
        #endregion

        #region 私有变量
        private ILCTServerBaseProxy _serverProxy;
        private System.Windows.Forms.GroupBox groupBox_ComSelect;
        private System.Windows.Forms.Label label_CurrentSerialPort;
        private System.Windows.Forms.ComboBox comboBox_SerilPort;
        private System.Windows.Forms.Label label_ReadInfo;
        private Nova.Control.CrystalButton crystalButton_NextStep;
        private Nova.Control.CrystalButton crystalButton_cancel;
        #endregion

        public FrmSysConfigMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列出代理设备表中的系统控制器通信口；只有一个时直接选中。
        /// </summary>
        private void ComListInitial()
        {
            comboBox_SerilPort.Items.Clear();
            if (_serverProxy == null)
            {
                return;
            }
            lock (_serverProxy.EquimentObject)
            {
                foreach (string portName in _serverProxy.EquipmentTable.Keys)
                {
                    if (CustomTransform.IsSystemController(_serverProxy.EquipmentTable[portName].ModuleID))
                    {
                        comboBox_SerilPort.Items.Add(portName);
                    }
                }
            }
            if (comboBox_SerilPort.Items.Count == 1)
            {
                comboBox_SerilPort.SelectedIndex = 0;
            }
        }

        #region 界面事件函数
        /// <summary>
        /// 下一步：记下通信口及其硬件类型，从硬件读取屏体信息、再读冗余信息，读完以 Yes 关闭。
        /// </summary>
        private void crystalButton_NextStep_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBox_SerilPort.Text) || !_serverProxy.EquipmentTable.ContainsKey(comboBox_SerilPort.Text))
            {
                this.DialogResult = DialogResult.None;
                CustomMessageBox.ShowCustomMessageBox(this, "请选择当前操作通信口！", "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            SelectedPortName = comboBox_SerilPort.Text;
            int moduleID = _serverProxy.EquipmentTable[SelectedPortName].ModuleID;
            HWCardType = CustomTransform.ModelIdToNSCarType(moduleID);
            SenderProp.SN = _serverProxy.EquipmentTable[SelectedPortName].FirstSenderSN;

            crystalButton_NextStep.Enabled = false;
            comboBox_SerilPort.Enabled = false;
            label_ReadInfo.Text = "正在读取屏体信息...";
            ScreenInfoAccessor screenInfoAccessor = new ScreenInfoAccessor(_serverProxy, HWCardType, SelectedPortName);
            if (screenInfoAccessor.LoadDviScreenInfoFromHW(OnReadScreenInfoCompelete) != HWSoftwareSpaceRes.OK)
            {
                OnReadScreenInfoCompelete(screenInfoAccessor, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFault, null));
            }
        }

        /// <summary>
        /// 屏体信息读取完成：读到的屏体（没有时为空表，即新屏）之后读冗余信息。
        /// </summary>
        private void OnReadScreenInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new LoadCommonInfoCompeleteCallBack(OnReadScreenInfoCompelete), sender, args);
                return;
            }
            if (args.Result == CommonInfoCompeleteResult.SUCCESS && args.SoftwareSpaceObj is ScreenDviInfoObj)
            {
                LEDDisplayInfo = (args.SoftwareSpaceObj as ScreenDviInfoObj).DisplayInfoList;
                // The DVI info read goes into the object the caller handed in (the one its
                // screen-config window shows), as SenderProp takes the port's SN.
                GraphicsDVIPortInfo dviInfo = (args.SoftwareSpaceObj as ScreenDviInfoObj).GraphicsDviInfo;
                if (dviInfo != null && (GraphicsDVIInfo == null || !dviInfo.CopyTo(GraphicsDVIInfo)))
                {
                    GraphicsDVIInfo = dviInfo;
                }
            }
            else
            {
                SystemLogCtrl.Info("FrmSysConfigMode: 读取屏体信息失败:" + args.Result.ToString());
            }
            label_ReadInfo.Text = "正在读取冗余信息...";
            RedundancyInfoAccessor reduInfoAccessor = new RedundancyInfoAccessor(_serverProxy, HWCardType, SelectedPortName);
            if (reduInfoAccessor.LoadReduInfoFromHW(OnReadReduInfoComplete) != HWSoftwareSpaceRes.OK)
            {
                OnReadReduInfoComplete(reduInfoAccessor, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.CommunicationFault, null));
            }
        }

        /// <summary>
        /// 冗余信息读取完成：以 Yes 关闭，FormMain 打开该通信口的屏体配置。
        /// </summary>
        private void OnReadReduInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new LoadCommonInfoCompeleteCallBack(OnReadReduInfoComplete), sender, args);
                return;
            }
            if (args.Result == CommonInfoCompeleteResult.SUCCESS && args.SoftwareSpaceObj is RedundancyInfoObject)
            {
                SenderReduInfoList = (args.SoftwareSpaceObj as RedundancyInfoObject).SenderReduInfoList;
            }
            else if (SenderReduInfoDic != null && SenderReduInfoDic.ContainsKey(SelectedPortName))
            {
                SenderReduInfoList = SenderReduInfoDic[SelectedPortName];
            }
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 窗体设计
        private void InitializeComponent()
        {
            this.groupBox_ComSelect = new System.Windows.Forms.GroupBox();
            this.comboBox_SerilPort = new System.Windows.Forms.ComboBox();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.label_ReadInfo = new System.Windows.Forms.Label();
            this.crystalButton_NextStep = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.groupBox_ComSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_ComSelect
            // 
            this.groupBox_ComSelect.Controls.Add(this.comboBox_SerilPort);
            this.groupBox_ComSelect.Controls.Add(this.label_CurrentSerialPort);
            this.groupBox_ComSelect.Location = new System.Drawing.Point(9, 12);
            this.groupBox_ComSelect.Name = "groupBox_ComSelect";
            this.groupBox_ComSelect.Size = new System.Drawing.Size(407, 68);
            this.groupBox_ComSelect.TabIndex = 1;
            this.groupBox_ComSelect.TabStop = false;
            this.groupBox_ComSelect.Text = "通信口选择";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(130, 31);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(253, 20);
            this.comboBox_SerilPort.TabIndex = 3;
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(12, 34);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(112, 20);
            this.label_CurrentSerialPort.TabIndex = 2;
            this.label_CurrentSerialPort.Text = "当前操作通信口:";
            // 
            // label_ReadInfo
            // 
            this.label_ReadInfo.Location = new System.Drawing.Point(12, 86);
            this.label_ReadInfo.Name = "label_ReadInfo";
            this.label_ReadInfo.Size = new System.Drawing.Size(404, 18);
            this.label_ReadInfo.TabIndex = 6;
            // 
            // crystalButton_NextStep
            // 
            this.crystalButton_NextStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_NextStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_NextStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_NextStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_NextStep.ButtonCornorRadius = 3;
            this.crystalButton_NextStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_NextStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_NextStep.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_NextStep.IsButtonFoucs = false;
            this.crystalButton_NextStep.Location = new System.Drawing.Point(58, 110);
            this.crystalButton_NextStep.Name = "crystalButton_NextStep";
            this.crystalButton_NextStep.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_NextStep.TabIndex = 4;
            this.crystalButton_NextStep.Text = "下一步";
            this.crystalButton_NextStep.Transparency = 50;
            this.crystalButton_NextStep.UseVisualStyleBackColor = false;
            this.crystalButton_NextStep.Click += new System.EventHandler(this.crystalButton_NextStep_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(269, 110);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_cancel.TabIndex = 5;
            this.crystalButton_cancel.Text = "关闭";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // FrmSysConfigMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 156);
            this.Controls.Add(this.label_ReadInfo);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_NextStep);
            this.Controls.Add(this.groupBox_ComSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSysConfigMode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "屏体配置";
            this.groupBox_ComSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
