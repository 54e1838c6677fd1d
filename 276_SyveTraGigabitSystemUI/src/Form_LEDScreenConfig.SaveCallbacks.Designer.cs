using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_LEDScreenConfig : Form, IHardwareConfig, ILCTFunctionForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var tempROM = new ScanBoardProgramVersion();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_LEDScreenConfig));
            var tempSenderProgram = new SenderProperty();
            this.tabControl_LEDSCreenConfig = new System.Windows.Forms.TabControl();
            this.tabPage_SendCard = new System.Windows.Forms.TabPage();
            this.UC_SendCardConfig = new SyveTra.GigabitSystem.UI.UC_SendCard();
            this.tabPage_ReceiveCard = new System.Windows.Forms.TabPage();
            this.UC_ScanBoardConfig = new SyveTra.GigabitSystem.UI.UC_ScanBoard();
            this.tabPage_LEDScreen = new System.Windows.Forms.TabPage();
            this.UC_LEDScreenConfig_Multiply = new SyveTra.GigabitSystem.UI.UC_LEDScreen_Multiply(false);
            this.crystalButton_saveToHW = new Nova.Control.CrystalButton();
            this.crystalButton_returnFactory = new Nova.Control.CrystalButton();
            this.panel_container = new System.Windows.Forms.Panel();
            this.label_ncpTip = new System.Windows.Forms.Label();
            this.crystalButton_saveSysConfig = new Nova.Control.CrystalButton();
            this.crystalButton_exportScreenConfig = new Nova.Control.CrystalButton();
            this.crystalButton_recoverScreen = new Nova.Control.CrystalButton();
            this.crystalButton_recoverSystemConfig = new Nova.Control.CrystalButton();
            this.crystalButton_backUpSystemConfig = new Nova.Control.CrystalButton();
            this.crystalButton_closeFrm = new Nova.Control.CrystalButton();
            this.crystalButton_NcpManager = new Nova.Control.CrystalButton();
            this.UC_NcpManager = new NewNcpSend.UC_NcpManager();
            this.panel_rcfgx = new System.Windows.Forms.Panel();
            this.panel_ncp = new System.Windows.Forms.Panel();
            this.tabControl_LEDSCreenConfig.SuspendLayout();
            this.tabPage_SendCard.SuspendLayout();
            this.tabPage_ReceiveCard.SuspendLayout();
            this.tabPage_LEDScreen.SuspendLayout();
            this.panel_container.SuspendLayout();
            this.panel_rcfgx.SuspendLayout();
            this.panel_ncp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_LEDSCreenConfig
            // 
            this.tabControl_LEDSCreenConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_LEDSCreenConfig.Controls.Add(this.tabPage_SendCard);
            this.tabControl_LEDSCreenConfig.Controls.Add(this.tabPage_ReceiveCard);
            this.tabControl_LEDSCreenConfig.Controls.Add(this.tabPage_LEDScreen);
            this.tabControl_LEDSCreenConfig.Location = new System.Drawing.Point(0, 0);
            this.tabControl_LEDSCreenConfig.Name = "tabControl_LEDSCreenConfig";
            this.tabControl_LEDSCreenConfig.SelectedIndex = 0;
            this.tabControl_LEDSCreenConfig.Size = new System.Drawing.Size(811, 775);
            this.tabControl_LEDSCreenConfig.TabIndex = 0;
            this.tabControl_LEDSCreenConfig.SelectedIndexChanged += new System.EventHandler(this.tabControl_LEDSCreenConfig_SelectedIndexChanged);
            // 
            // tabPage_SendCard
            // 
            this.tabPage_SendCard.AutoScroll = true;
            this.tabPage_SendCard.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_SendCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_SendCard.Controls.Add(this.UC_SendCardConfig);
            this.tabPage_SendCard.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SendCard.Name = "tabPage_SendCard";
            this.tabPage_SendCard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SendCard.Size = new System.Drawing.Size(803, 749);
            this.tabPage_SendCard.TabIndex = 0;
            this.tabPage_SendCard.Tag = ((object)(0));
            this.tabPage_SendCard.Text = "发送卡";
            // 
            // UC_SendCardConfig
            // 
            this.UC_SendCardConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.UC_SendCardConfig.AutoScroll = true;
            this.UC_SendCardConfig.BackColor = System.Drawing.Color.AliceBlue;
            this.UC_SendCardConfig.CanProccessChangedEvent = false;
            this.UC_SendCardConfig.GraphicsDVIInfo = null;
            this.UC_SendCardConfig.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.UC_SendCardConfig.IsSentReduInfo = false;
            this.UC_SendCardConfig.Location = new System.Drawing.Point(3, 3);
            this.UC_SendCardConfig.Name = "UC_SendCardConfig";
            this.UC_SendCardConfig.ProRudeSetTypes = ProRudeSetType.IsMixType;
            this.UC_SendCardConfig.ScanBoardProp = null;
            this.UC_SendCardConfig.SelectedPortName = "";
            this.UC_SendCardConfig.SenderFrame = "";
            this.UC_SendCardConfig.SenderProp = null;
            this.UC_SendCardConfig.SenderReduInfoList = ((System.Collections.Generic.List<Common.SenderRedundancyInfo>)(resources.GetObject("UC_SendCardConfig.SenderReduInfoList")));
            this.UC_SendCardConfig.SenderSerdesPortInfoDic = ((System.Collections.Generic.Dictionary<byte, bool>)(resources.GetObject("UC_SendCardConfig.SenderSerdesPortInfoDic")));
            this.UC_SendCardConfig.Size = new System.Drawing.Size(788, 727);
            this.UC_SendCardConfig.TabIndex = 0;
            // 
            // tabPage_ReceiveCard
            // 
            this.tabPage_ReceiveCard.AutoScroll = true;
            this.tabPage_ReceiveCard.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage_ReceiveCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_ReceiveCard.Controls.Add(this.panel_rcfgx);
            this.tabPage_ReceiveCard.Controls.Add(this.panel_ncp);
            this.tabPage_ReceiveCard.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ReceiveCard.Name = "tabPage_ReceiveCard";
            this.tabPage_ReceiveCard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ReceiveCard.Size = new System.Drawing.Size(803, 749);
            this.tabPage_ReceiveCard.TabIndex = 1;
            this.tabPage_ReceiveCard.Tag = ((object)(1));
            this.tabPage_ReceiveCard.Text = "接收卡";
            // 
            // UC_ScanBoardConfig
            // 
            this.UC_ScanBoardConfig.BackColor = System.Drawing.Color.AliceBlue;
            this.UC_ScanBoardConfig.ChipBuildInAttributeDict = null;
            this.UC_ScanBoardConfig.CurLangFlag = "zh-CN";
            this.UC_ScanBoardConfig.HWCardType = SyveTra.GigabitSystem.Common.NSCardType.NS_RECEICE_CARD;
            this.UC_ScanBoardConfig.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.UC_ScanBoardConfig.IsDemoMode = false;
            this.UC_ScanBoardConfig.IsTestMode = false;
            this.UC_ScanBoardConfig.LedDisplayInfoList = null;
            this.UC_ScanBoardConfig.Location = new System.Drawing.Point(0, 0);
            this.UC_ScanBoardConfig.MinOE2038S = 0;
            this.UC_ScanBoardConfig.ModuleCabinetDB = null;
            this.UC_ScanBoardConfig.Name = "UC_ScanBoardConfig";
            this.UC_ScanBoardConfig.SaveDataToHW = null;
            tempROM.ProgramRemark = null;
            tempROM.ProgramVersion = null;
            tempROM.ReadResult = SyveTra.GigabitSystem.HWConfigAccessor.ReadScanBoardVerResult.READ_SUCCESS;
            tempROM.ScanBoardID = 0;
            tempROM.ScanBoardName = null;
            this.UC_ScanBoardConfig.ScanBoardProgramVerInfo = tempROM;
            this.UC_ScanBoardConfig.ScanBoardProp = null;
            this.UC_ScanBoardConfig.ScannerFunctionDic = ((System.Collections.Generic.Dictionary<Common.ScannerFunctionListEnum, bool>)(resources.GetObject("UC_ScanBoardConfig.ScannerFunctionDic")));
            this.UC_ScanBoardConfig.SelectedPortName = "";
            this.UC_ScanBoardConfig.SenderProp = tempSenderProgram;
            this.UC_ScanBoardConfig.ServerProxy = null;
            this.UC_ScanBoardConfig.Size = new System.Drawing.Size(803, 621);
            this.UC_ScanBoardConfig.TabIndex = 0;
            // 
            // tabPage_LEDScreen
            // 
            this.tabPage_LEDScreen.AutoScroll = true;
            this.tabPage_LEDScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_LEDScreen.Controls.Add(this.UC_LEDScreenConfig_Multiply);
            this.tabPage_LEDScreen.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LEDScreen.Name = "tabPage_LEDScreen";
            this.tabPage_LEDScreen.Size = new System.Drawing.Size(803, 749);
            this.tabPage_LEDScreen.TabIndex = 2;
            this.tabPage_LEDScreen.Tag = ((object)(2));
            this.tabPage_LEDScreen.Text = "显示屏配置";
            this.tabPage_LEDScreen.UseVisualStyleBackColor = true;
            // 
            // UC_LEDScreenConfig_Multiply
            // 
            this.UC_LEDScreenConfig_Multiply.AutoScroll = true;
            this.UC_LEDScreenConfig_Multiply.BackColor = System.Drawing.Color.AliceBlue;
            this.UC_LEDScreenConfig_Multiply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UC_LEDScreenConfig_Multiply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UC_LEDScreenConfig_Multiply.FrameRate = 30;
            this.UC_LEDScreenConfig_Multiply.GraphicsDVIInfo = null;
            this.UC_LEDScreenConfig_Multiply.HWDeviceType = SyveTra.GigabitSystem.Common.NSCardType.NS_RECEICE_CARD;
            this.UC_LEDScreenConfig_Multiply.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.UC_LEDScreenConfig_Multiply.IsSentScreenInfo = false;
            this.UC_LEDScreenConfig_Multiply.LedDisplayList = null;
            this.UC_LEDScreenConfig_Multiply.LEDDisplayType = SyveTra.GigabitSystem.Common.LEDDisplyType.StandardType;
            this.UC_LEDScreenConfig_Multiply.Location = new System.Drawing.Point(0, 0);
            this.UC_LEDScreenConfig_Multiply.Name = "UC_LEDScreenConfig_Multiply";
            this.UC_LEDScreenConfig_Multiply.SaveDataToHW = null;
            this.UC_LEDScreenConfig_Multiply.ScanBoardProp = null;
            this.UC_LEDScreenConfig_Multiply.SelectedPortName = "";
            this.UC_LEDScreenConfig_Multiply.SenderModulationInfoList = ((System.Collections.Generic.List<Common.SenderModulationInfo>)(resources.GetObject("UC_LEDScreenConfig_Multiply.SenderModulationInfoList")));
            this.UC_LEDScreenConfig_Multiply.SenderProp = null;
            this.UC_LEDScreenConfig_Multiply.SenderReduInfoList = null;
            this.UC_LEDScreenConfig_Multiply.SenderSerdesPortInfoDic = ((System.Collections.Generic.Dictionary<byte, bool>)(resources.GetObject("UC_LEDScreenConfig_Multiply.SenderSerdesPortInfoDic")));
            this.UC_LEDScreenConfig_Multiply.Size = new System.Drawing.Size(803, 749);
            this.UC_LEDScreenConfig_Multiply.TabIndex = 0;
            // 
            // crystalButton_saveToHW
            // 
            this.crystalButton_saveToHW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_saveToHW.AutoEllipsis = true;
            this.crystalButton_saveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToHW.ButtonCornorRadius = 5;
            this.crystalButton_saveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToHW.IsButtonFoucs = false;
            this.crystalButton_saveToHW.Location = new System.Drawing.Point(635, 780);
            this.crystalButton_saveToHW.Name = "crystalButton_saveToHW";
            this.crystalButton_saveToHW.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_saveToHW.TabIndex = 3;
            this.crystalButton_saveToHW.Text = "固化";
            this.crystalButton_saveToHW.Transparency = 50;
            this.crystalButton_saveToHW.UseVisualStyleBackColor = false;
            this.crystalButton_saveToHW.Click += new System.EventHandler(this.crystalButton_saveToHW_Click);
            // 
            // crystalButton_returnFactory
            // 
            this.crystalButton_returnFactory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_returnFactory.AutoEllipsis = true;
            this.crystalButton_returnFactory.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_returnFactory.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_returnFactory.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_returnFactory.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_returnFactory.ButtonCornorRadius = 5;
            this.crystalButton_returnFactory.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_returnFactory.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_returnFactory.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_returnFactory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_returnFactory.IsButtonFoucs = false;
            this.crystalButton_returnFactory.Location = new System.Drawing.Point(10, 780);
            this.crystalButton_returnFactory.Name = "crystalButton_returnFactory";
            this.crystalButton_returnFactory.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_returnFactory.TabIndex = 1;
            this.crystalButton_returnFactory.Text = "返回出厂设置";
            this.crystalButton_returnFactory.Transparency = 50;
            this.crystalButton_returnFactory.UseVisualStyleBackColor = false;
            this.crystalButton_returnFactory.Click += new System.EventHandler(this.crystalButton_returnFactory_Click);
            // 
            // panel_container
            // 
            this.panel_container.AutoScroll = true;
            this.panel_container.Controls.Add(this.label_ncpTip);
            this.panel_container.Controls.Add(this.crystalButton_saveSysConfig);
            this.panel_container.Controls.Add(this.crystalButton_exportScreenConfig);
            this.panel_container.Controls.Add(this.crystalButton_recoverScreen);
            this.panel_container.Controls.Add(this.crystalButton_recoverSystemConfig);
            this.panel_container.Controls.Add(this.crystalButton_backUpSystemConfig);
            this.panel_container.Controls.Add(this.crystalButton_returnFactory);
            this.panel_container.Controls.Add(this.crystalButton_saveToHW);
            this.panel_container.Controls.Add(this.crystalButton_closeFrm);
            this.panel_container.Controls.Add(this.tabControl_LEDSCreenConfig);
            this.panel_container.Controls.Add(this.crystalButton_NcpManager);
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_container.Location = new System.Drawing.Point(0, 0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Size = new System.Drawing.Size(811, 812);
            this.panel_container.TabIndex = 12;
            // 
            // label_ncpTip
            // 
            this.label_ncpTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_ncpTip.AutoEllipsis = true;
            this.label_ncpTip.AutoSize = true;
            this.label_ncpTip.ForeColor = System.Drawing.Color.Green;
            this.label_ncpTip.Location = new System.Drawing.Point(8, 790);
            this.label_ncpTip.Name = "label_ncpTip";
            this.label_ncpTip.Size = new System.Drawing.Size(395, 12);
            this.label_ncpTip.TabIndex = 14;
            this.label_ncpTip.Text = "请注意：部分接收卡只允许配置.NCP文件，无法在此回读/下发接收卡参数";
            this.label_ncpTip.Visible = false;
            // 
            // crystalButton_saveSysConfig
            // 
            this.crystalButton_saveSysConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_saveSysConfig.AutoEllipsis = true;
            this.crystalButton_saveSysConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveSysConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveSysConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveSysConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveSysConfig.ButtonCornorRadius = 5;
            this.crystalButton_saveSysConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveSysConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveSysConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveSysConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveSysConfig.IsButtonFoucs = false;
            this.crystalButton_saveSysConfig.Location = new System.Drawing.Point(524, 780);
            this.crystalButton_saveSysConfig.Name = "crystalButton_saveSysConfig";
            this.crystalButton_saveSysConfig.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_saveSysConfig.TabIndex = 2;
            this.crystalButton_saveSysConfig.Text = "保存系统配置文件";
            this.crystalButton_saveSysConfig.Transparency = 50;
            this.crystalButton_saveSysConfig.UseVisualStyleBackColor = false;
            this.crystalButton_saveSysConfig.Click += new System.EventHandler(this.crystalButton_saveSysConfig_Click);
            // 
            // crystalButton_exportScreenConfig
            // 
            this.crystalButton_exportScreenConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_exportScreenConfig.AutoEllipsis = true;
            this.crystalButton_exportScreenConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_exportScreenConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_exportScreenConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_exportScreenConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_exportScreenConfig.ButtonCornorRadius = 5;
            this.crystalButton_exportScreenConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_exportScreenConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_exportScreenConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_exportScreenConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_exportScreenConfig.IsButtonFoucs = false;
            this.crystalButton_exportScreenConfig.Location = new System.Drawing.Point(417, 780);
            this.crystalButton_exportScreenConfig.Name = "crystalButton_exportScreenConfig";
            this.crystalButton_exportScreenConfig.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_exportScreenConfig.TabIndex = 2;
            this.crystalButton_exportScreenConfig.Text = "导出整屏监控数据";
            this.crystalButton_exportScreenConfig.Transparency = 50;
            this.crystalButton_exportScreenConfig.UseVisualStyleBackColor = false;
            this.crystalButton_exportScreenConfig.Click += new System.EventHandler(this.crystalButton_exportScreenConfig_Click);
            // 
            // crystalButton_recoverScreen
            // 
            this.crystalButton_recoverScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_recoverScreen.AutoEllipsis = true;
            this.crystalButton_recoverScreen.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_recoverScreen.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_recoverScreen.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_recoverScreen.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_recoverScreen.ButtonCornorRadius = 5;
            this.crystalButton_recoverScreen.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_recoverScreen.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_recoverScreen.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_recoverScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_recoverScreen.IsButtonFoucs = false;
            this.crystalButton_recoverScreen.Location = new System.Drawing.Point(537, 780);
            this.crystalButton_recoverScreen.Name = "crystalButton_recoverScreen";
            this.crystalButton_recoverScreen.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_recoverScreen.TabIndex = 2;
            this.crystalButton_recoverScreen.Text = "备份终端配置";
            this.crystalButton_recoverScreen.Transparency = 50;
            this.crystalButton_recoverScreen.UseVisualStyleBackColor = false;
            this.crystalButton_recoverScreen.Visible = false;
            this.crystalButton_recoverScreen.Click += new System.EventHandler(this.crystalButton_recoverScreen_Click);
            // 
            // crystalButton_recoverSystemConfig
            // 
            this.crystalButton_recoverSystemConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_recoverSystemConfig.AutoEllipsis = true;
            this.crystalButton_recoverSystemConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_recoverSystemConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_recoverSystemConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_recoverSystemConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_recoverSystemConfig.ButtonCornorRadius = 5;
            this.crystalButton_recoverSystemConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_recoverSystemConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_recoverSystemConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_recoverSystemConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_recoverSystemConfig.IsButtonFoucs = false;
            this.crystalButton_recoverSystemConfig.Location = new System.Drawing.Point(227, 780);
            this.crystalButton_recoverSystemConfig.Name = "crystalButton_recoverSystemConfig";
            this.crystalButton_recoverSystemConfig.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_recoverSystemConfig.TabIndex = 2;
            this.crystalButton_recoverSystemConfig.Text = "还原系统配置";
            this.crystalButton_recoverSystemConfig.Transparency = 50;
            this.crystalButton_recoverSystemConfig.UseVisualStyleBackColor = false;
            this.crystalButton_recoverSystemConfig.Click += new System.EventHandler(this.crystalButton_recoverSystemConfig_Click);
            // 
            // crystalButton_backUpSystemConfig
            // 
            this.crystalButton_backUpSystemConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_backUpSystemConfig.AutoEllipsis = true;
            this.crystalButton_backUpSystemConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_backUpSystemConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_backUpSystemConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_backUpSystemConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_backUpSystemConfig.ButtonCornorRadius = 5;
            this.crystalButton_backUpSystemConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_backUpSystemConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_backUpSystemConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_backUpSystemConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_backUpSystemConfig.IsButtonFoucs = false;
            this.crystalButton_backUpSystemConfig.Location = new System.Drawing.Point(323, 780);
            this.crystalButton_backUpSystemConfig.Name = "crystalButton_backUpSystemConfig";
            this.crystalButton_backUpSystemConfig.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_backUpSystemConfig.TabIndex = 2;
            this.crystalButton_backUpSystemConfig.Text = "备份系统配置";
            this.crystalButton_backUpSystemConfig.Transparency = 50;
            this.crystalButton_backUpSystemConfig.UseVisualStyleBackColor = false;
            this.crystalButton_backUpSystemConfig.Click += new System.EventHandler(this.crystalButton_backUpSystemConfig_Click);
            // 
            // crystalButton_closeFrm
            // 
            this.crystalButton_closeFrm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_closeFrm.AutoEllipsis = true;
            this.crystalButton_closeFrm.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_closeFrm.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_closeFrm.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_closeFrm.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_closeFrm.ButtonCornorRadius = 5;
            this.crystalButton_closeFrm.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_closeFrm.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_closeFrm.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_closeFrm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_closeFrm.IsButtonFoucs = false;
            this.crystalButton_closeFrm.Location = new System.Drawing.Point(720, 780);
            this.crystalButton_closeFrm.Name = "crystalButton_closeFrm";
            this.crystalButton_closeFrm.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_closeFrm.TabIndex = 4;
            this.crystalButton_closeFrm.Text = "关闭";
            this.crystalButton_closeFrm.Transparency = 50;
            this.crystalButton_closeFrm.UseVisualStyleBackColor = false;
            this.crystalButton_closeFrm.Click += new System.EventHandler(this.crystalButton_closeFrm_Click);
            // 
            // crystalButton_NcpManager
            // 
            this.crystalButton_NcpManager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_NcpManager.AutoEllipsis = true;
            this.crystalButton_NcpManager.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_NcpManager.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_NcpManager.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_NcpManager.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_NcpManager.ButtonCornorRadius = 5;
            this.crystalButton_NcpManager.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_NcpManager.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_NcpManager.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_NcpManager.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_NcpManager.IsButtonFoucs = false;
            this.crystalButton_NcpManager.Location = new System.Drawing.Point(10, 781);
            this.crystalButton_NcpManager.Name = "crystalButton_NcpManager";
            this.crystalButton_NcpManager.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_NcpManager.TabIndex = 5;
            this.crystalButton_NcpManager.Text = "NCP管理";
            this.crystalButton_NcpManager.Transparency = 50;
            this.crystalButton_NcpManager.UseVisualStyleBackColor = false;
            this.crystalButton_NcpManager.Visible = false;
            this.crystalButton_NcpManager.Click += new System.EventHandler(this.crystalButton_NcpManager_Click);
            // 
            // UC_NcpManager
            // 
            this.UC_NcpManager.BackColor = System.Drawing.Color.AliceBlue;
            this.UC_NcpManager.LCTServerProxy = null;
            this.UC_NcpManager.LEDDisplayInfo = null;
            this.UC_NcpManager.Location = new System.Drawing.Point(0, 0);
            this.UC_NcpManager.Name = "UC_NcpManager";
            this.UC_NcpManager.NCPLangFileName = null;
            this.UC_NcpManager.PortName = null;
            this.UC_NcpManager.ScanBdShow = SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType.Basic;
            this.UC_NcpManager.ScanBoardProperty = null;
            this.UC_NcpManager.SenderFrame = null;
            this.UC_NcpManager.Size = new System.Drawing.Size(803, 621);
            this.UC_NcpManager.SoftwareFont = null;
            this.UC_NcpManager.TabIndex = 1;
            // 
            // panel_rcfgx
            // 
            this.panel_rcfgx.Controls.Add(this.UC_ScanBoardConfig);
            this.panel_rcfgx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_rcfgx.Location = new System.Drawing.Point(0, 0);
            this.panel_rcfgx.Name = "panel_rcfgx1";
            this.panel_rcfgx.Size = new System.Drawing.Size(803, 621);
            this.panel_rcfgx.TabIndex = 1;
            // 
            // panel_ncp
            // 
            this.panel_ncp.Controls.Add(this.UC_NcpManager);
            this.panel_ncp.Location = new System.Drawing.Point(0, 0);
            this.panel_ncp.Name = "panel_ncp";
            this.panel_ncp.Size = new System.Drawing.Size(803, 621);
            this.panel_ncp.TabIndex = 1;
            // 
            // Form_LEDScreenConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(811, 812);
            this.Controls.Add(this.panel_container);
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.KeyPreview = true;
            this.Name = "Form_LEDScreenConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "显示屏配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_LEDScreenConfig_FormClosing);
            this.Load += new System.EventHandler(this.Form_LEDScreenConfig_Load);
            this.VisibleChanged += new System.EventHandler(this.Form_LEDScreenConfig_VisibleChanged);
            this.tabControl_LEDSCreenConfig.ResumeLayout(false);
            this.tabPage_SendCard.ResumeLayout(false);
            this.tabPage_ReceiveCard.ResumeLayout(false);
            this.tabPage_LEDScreen.ResumeLayout(false);
            this.panel_container.ResumeLayout(false);
            this.panel_container.PerformLayout();
            this.panel_rcfgx.ResumeLayout(false);
            this.panel_ncp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl_LEDSCreenConfig;
        private System.Windows.Forms.TabPage tabPage_SendCard;
        private SyveTra.GigabitSystem.UI.UC_SendCard UC_SendCardConfig;
        private System.Windows.Forms.TabPage tabPage_ReceiveCard;
        private SyveTra.GigabitSystem.UI.UC_ScanBoard UC_ScanBoardConfig;
        private System.Windows.Forms.TabPage tabPage_LEDScreen;
        private SyveTra.GigabitSystem.UI.UC_LEDScreen_Multiply UC_LEDScreenConfig_Multiply;
        private Nova.Control.CrystalButton crystalButton_saveToHW;
        private Nova.Control.CrystalButton crystalButton_returnFactory;
        private System.Windows.Forms.Panel panel_container;
        private System.Windows.Forms.Label label_ncpTip;
        private Nova.Control.CrystalButton crystalButton_saveSysConfig;
        private Nova.Control.CrystalButton crystalButton_exportScreenConfig;
        private Nova.Control.CrystalButton crystalButton_recoverScreen;
        private Nova.Control.CrystalButton crystalButton_recoverSystemConfig;
        private Nova.Control.CrystalButton crystalButton_backUpSystemConfig;
        private Nova.Control.CrystalButton crystalButton_closeFrm;
        private Nova.Control.CrystalButton crystalButton_NcpManager;
        private NewNcpSend.UC_NcpManager UC_NcpManager;
        private System.Windows.Forms.Panel panel_rcfgx;
        private System.Windows.Forms.Panel panel_ncp;
    }
}
