namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase

    {
        #region InitializeComponent

        /// <summary>
        /// Button sizes reuse the ScreenTabItem constants, so changing those resizes these buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_LEDScreen_Multiply));
            this.label_screenCount = new System.Windows.Forms.Label();
            this.crystalButton_Update = new Nova.Control.CrystalButton();
            this.tabControl_LEDDisplay = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label_NoScreen = new System.Windows.Forms.Label();
            this.crystalButton_LoadFromFile = new Nova.Control.CrystalButton();
            this.crystalButton_SaveToFile = new Nova.Control.CrystalButton();
            this.crystalButton_SendToScanBd = new Nova.Control.CrystalButton();
            this.crystalButton_lastSetting = new Nova.Control.CrystalButton();
            this.panel_SendGroup = new System.Windows.Forms.Panel();
            this.checkBox_SendCurrentScreen = new System.Windows.Forms.CheckBox();
            this.toolTip_SendCurrentScreen = new System.Windows.Forms.ToolTip(this.components);
            this.comboBox_LEDDisplayCount = new Nova.Control.ComboBoxWithTooltip();
            this.crystalButton_checkCommunicationState = new Nova.Control.CrystalButton();
            this.comboBox_CapScreenCount = new Nova.Control.ComboBoxWithTooltip();
            this.label_CaptureScreenInSec = new System.Windows.Forms.Label();
            this.label_ReadFrameRateRet = new System.Windows.Forms.Label();
            this.crystalButton_Mapping = new Nova.Control.CrystalButton();
            this.crystalButton_ExportTopology = new Nova.Control.CrystalButton();
            this.crystalButton_GetScandCount = new Nova.Control.CrystalButton();
            this.crystalButtonTest = new Nova.Control.CrystalButton();
            this.crystalButtonAddTo = new Nova.Control.CrystalButton();
            this.checkBox_OnlySender = new System.Windows.Forms.CheckBox();
            this.pictureBox_OnlySenderTips = new System.Windows.Forms.PictureBox();
            this.toolTip_OnlySenderTips = new System.Windows.Forms.ToolTip(this.components);
            this.label_discription = new System.Windows.Forms.Label();
            this.panel_ScreenHost = new System.Windows.Forms.Panel();
            this.panel_ScreenTabBar = new System.Windows.Forms.Panel();
            this.crystalButton_TabPageFirst = new Nova.Control.CrystalButton();
            this.crystalButton_TabScrollPrev = new Nova.Control.CrystalButton();
            this.panel_ScreenTabStrip = new System.Windows.Forms.Panel();
            this.crystalButton_TabScrollNext = new Nova.Control.CrystalButton();
            this.crystalButton_TabPageLast = new Nova.Control.CrystalButton();
            this.tabControl_LEDDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OnlySenderTips)).BeginInit();
            this.panel_ScreenTabBar.SuspendLayout();
            this.panel_SendGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_screenCount
            // 
            this.label_screenCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_screenCount.AutoEllipsis = true;
            this.label_screenCount.Location = new System.Drawing.Point(1218, 4);
            this.label_screenCount.Name = "label_screenCount";
            this.label_screenCount.Size = new System.Drawing.Size(78, 26);
            this.label_screenCount.TabIndex = 0;
            this.label_screenCount.Text = "显示屏数目:";
            this.label_screenCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Update
            // 
            this.crystalButton_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Update.AutoEllipsis = true;
            this.crystalButton_Update.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Update.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Update.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Update.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Update.ButtonCornorRadius = 5;
            this.crystalButton_Update.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Update.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Update.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Update.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Update.IsButtonFoucs = false;
            this.crystalButton_Update.Location = new System.Drawing.Point(1382, 4);
            this.crystalButton_Update.Name = "crystalButton_Update";
            this.crystalButton_Update.Size = new System.Drawing.Size(90, 26);
            this.crystalButton_Update.TabIndex = 1;
            this.crystalButton_Update.Text = "重新配屏";
            this.crystalButton_Update.Transparency = 50;
            this.crystalButton_Update.UseVisualStyleBackColor = false;
            this.crystalButton_Update.Click += new System.EventHandler(this.crystalButton_Update_Click);
            // 
            // label_discription
            // 
            this.label_discription.AutoEllipsis = true;
            this.label_discription.Location = new System.Drawing.Point(315, 1);
            this.label_discription.Name = "label_discription";
            this.label_discription.Size = new System.Drawing.Size(76, 20);
            this.label_discription.TabIndex = 12;
            this.label_discription.Text = "说明:";
            this.label_discription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_discription.Visible = false;
            // 
            // tabControl_LEDDisplay
            // 
            this.tabControl_LEDDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_LEDDisplay.Controls.Add(this.tabPage1);
            this.tabControl_LEDDisplay.Location = new System.Drawing.Point(8, 34);
            this.tabControl_LEDDisplay.Name = "tabControl_LEDDisplay";
            this.tabControl_LEDDisplay.SelectedIndex = 0;
            this.tabControl_LEDDisplay.Size = new System.Drawing.Size(1468, 498);
            this.tabControl_LEDDisplay.TabIndex = 2;
            this.tabControl_LEDDisplay.Visible = false;
            this.tabControl_LEDDisplay.SelectedIndexChanged += new System.EventHandler(this.tabControl_LEDDisplay_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1460, 472);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "屏1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label_NoScreen
            // 
            this.label_NoScreen.AutoEllipsis = true;
            this.label_NoScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_NoScreen.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NoScreen.Location = new System.Drawing.Point(3, 3);
            this.label_NoScreen.Name = "label_NoScreen";
            this.label_NoScreen.Size = new System.Drawing.Size(1344, 470);
            this.label_NoScreen.TabIndex = 0;
            this.label_NoScreen.Text = "无显示屏！";
            this.label_NoScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_NoScreen.Visible = false;
            // 
            // crystalButton_LoadFromFile
            // 
            this.crystalButton_LoadFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_LoadFromFile.AutoEllipsis = true;
            this.crystalButton_LoadFromFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFromFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFromFile.ButtonCornorRadius = 5;
            this.crystalButton_LoadFromFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFromFile.IsButtonFoucs = false;
            this.crystalButton_LoadFromFile.Location = new System.Drawing.Point(1144, 540);
            this.crystalButton_LoadFromFile.Name = "crystalButton_LoadFromFile";
            this.crystalButton_LoadFromFile.Size = new System.Drawing.Size(ScreenTabItemMinWidth, ScreenTabItemPadding);
            this.crystalButton_LoadFromFile.TabIndex = 4;
            this.crystalButton_LoadFromFile.Text = "导入";
            this.crystalButton_LoadFromFile.Transparency = 50;
            this.crystalButton_LoadFromFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFromFile.Click += new System.EventHandler(this.crystalButton1Open_Click);
            // 
            // crystalButton_SaveToFile
            // 
            this.crystalButton_SaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SaveToFile.AutoEllipsis = true;
            this.crystalButton_SaveToFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveToFile.ButtonCornorRadius = 5;
            this.crystalButton_SaveToFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveToFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveToFile.IsButtonFoucs = false;
            this.crystalButton_SaveToFile.Location = new System.Drawing.Point(1206, 540);
            this.crystalButton_SaveToFile.Name = "crystalButton_SaveToFile";
            this.crystalButton_SaveToFile.Size = new System.Drawing.Size(ScreenTabItemMinWidth, ScreenTabItemPadding);
            this.crystalButton_SaveToFile.TabIndex = 5;
            this.crystalButton_SaveToFile.Text = "导出";
            this.crystalButton_SaveToFile.Transparency = 50;
            this.crystalButton_SaveToFile.UseVisualStyleBackColor = false;
            this.crystalButton_SaveToFile.Click += new System.EventHandler(this.crystalButton_SaveToFile_Click);
            // 
            // crystalButton_lastSetting
            // 
            this.crystalButton_lastSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_lastSetting.AutoEllipsis = true;
            this.crystalButton_lastSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_lastSetting.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastSetting.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastSetting.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_lastSetting.ButtonCornorRadius = 5;
            this.crystalButton_lastSetting.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lastSetting.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_lastSetting.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_lastSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_lastSetting.IsButtonFoucs = false;
            this.crystalButton_lastSetting.Location = new System.Drawing.Point(1268, 540);
            this.crystalButton_lastSetting.Name = "crystalButton_lastSetting";
            this.crystalButton_lastSetting.Size = new System.Drawing.Size(ScreenTabItemMinWidth, ScreenTabItemPadding);
            this.crystalButton_lastSetting.TabIndex = 6;
            this.crystalButton_lastSetting.Text = "回读";
            this.crystalButton_lastSetting.Transparency = 50;
            this.crystalButton_lastSetting.UseVisualStyleBackColor = false;
            this.crystalButton_lastSetting.Click += new System.EventHandler(this.crystalButton_lastSetting_Click);
            // 
            // panel_SendGroup
            // 
            this.panel_SendGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_SendGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            this.panel_SendGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_SendGroup.Controls.Add(this.checkBox_SendCurrentScreen);
            this.panel_SendGroup.Controls.Add(this.crystalButton_SendToScanBd);
            this.panel_SendGroup.Location = new System.Drawing.Point(1330, 538);
            this.panel_SendGroup.Name = "panel_SendGroup";
            this.panel_SendGroup.Size = new System.Drawing.Size(134, 32);
            this.panel_SendGroup.TabIndex = 7;
            // 
            // checkBox_SendCurrentScreen
            // 
            this.checkBox_SendCurrentScreen.AutoEllipsis = true;
            this.checkBox_SendCurrentScreen.Checked = false;
            this.checkBox_SendCurrentScreen.Location = new System.Drawing.Point(4, 5);
            this.checkBox_SendCurrentScreen.Name = "checkBox_SendCurrentScreen";
            this.checkBox_SendCurrentScreen.Size = new System.Drawing.Size(68, 22);
            this.checkBox_SendCurrentScreen.TabIndex = 0;
            this.checkBox_SendCurrentScreen.Text = "当前屏";
            this.checkBox_SendCurrentScreen.UseVisualStyleBackColor = true;
            // 
            // crystalButton_SendToScanBd
            // 
            this.crystalButton_SendToScanBd.AutoEllipsis = true;
            this.crystalButton_SendToScanBd.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendToScanBd.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendToScanBd.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendToScanBd.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendToScanBd.ButtonCornorRadius = 5;
            this.crystalButton_SendToScanBd.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendToScanBd.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendToScanBd.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendToScanBd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendToScanBd.IsButtonFoucs = false;
            this.crystalButton_SendToScanBd.Location = new System.Drawing.Point(74, 1);
            this.crystalButton_SendToScanBd.Name = "crystalButton_SendToScanBd";
            this.crystalButton_SendToScanBd.Size = new System.Drawing.Size(ScreenTabItemMinWidth, ScreenTabItemPadding);
            this.crystalButton_SendToScanBd.TabIndex = 1;
            this.crystalButton_SendToScanBd.Text = "发送";
            this.crystalButton_SendToScanBd.Transparency = 50;
            this.crystalButton_SendToScanBd.UseVisualStyleBackColor = false;
            this.crystalButton_SendToScanBd.Click += new System.EventHandler(this.crystalButton_SendToScanBd_Click);
            // 
            // comboBox_LEDDisplayCount
            // 
            this.comboBox_LEDDisplayCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_LEDDisplayCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox_LEDDisplayCount.FormattingEnabled = true;
            this.comboBox_LEDDisplayCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBox_LEDDisplayCount.Location = new System.Drawing.Point(1304, 6);
            this.comboBox_LEDDisplayCount.MaxDropDownItems = 10;
            this.comboBox_LEDDisplayCount.Name = "comboBox_LEDDisplayCount";
            this.comboBox_LEDDisplayCount.Size = new System.Drawing.Size(70, 20);
            this.comboBox_LEDDisplayCount.TabIndex = 0;
            this.comboBox_LEDDisplayCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_LEDDisplayCount_KeyPress);
            this.comboBox_LEDDisplayCount.TextChanged += new System.EventHandler(this.comboBox_LEDDisplayCount_TextChanged);
            this.comboBox_LEDDisplayCount.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_LEDDisplayCount_Validating);
            // 
            // crystalButton_checkCommunicationState
            // 
            this.crystalButton_checkCommunicationState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_checkCommunicationState.AutoEllipsis = true;
            this.crystalButton_checkCommunicationState.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_checkCommunicationState.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_checkCommunicationState.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_checkCommunicationState.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_checkCommunicationState.ButtonCornorRadius = 5;
            this.crystalButton_checkCommunicationState.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_checkCommunicationState.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_checkCommunicationState.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_checkCommunicationState.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_checkCommunicationState.IsButtonFoucs = false;
            this.crystalButton_checkCommunicationState.Location = new System.Drawing.Point(10, 540);
            this.crystalButton_checkCommunicationState.Name = "crystalButton_checkCommunicationState";
            this.crystalButton_checkCommunicationState.Size = new System.Drawing.Size(110, ScreenTabItemPadding);
            this.crystalButton_checkCommunicationState.TabIndex = 3;
            this.crystalButton_checkCommunicationState.Text = "检测通信状态";
            this.crystalButton_checkCommunicationState.Transparency = 50;
            this.crystalButton_checkCommunicationState.UseVisualStyleBackColor = false;
            this.crystalButton_checkCommunicationState.Click += new System.EventHandler(this.crystalButton_checkCommunicationState_Click);
            // 
            // comboBox_CapScreenCount
            // 
            this.comboBox_CapScreenCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CapScreenCount.FormattingEnabled = true;
            this.comboBox_CapScreenCount.Items.AddRange(new object[] {
            "30",
            "25",
            "20",
            "15",
            "10"});
            this.comboBox_CapScreenCount.Location = new System.Drawing.Point(144, 1);
            this.comboBox_CapScreenCount.Name = "comboBox_CapScreenCount";
            this.comboBox_CapScreenCount.Size = new System.Drawing.Size(82, 20);
            this.comboBox_CapScreenCount.TabIndex = 14;
            this.comboBox_CapScreenCount.TabStop = false;
            this.comboBox_CapScreenCount.SelectedIndexChanged += new System.EventHandler(this.comboBox_CapScreenCount_SelectedIndexChanged);
            // 
            // label_CaptureScreenInSec
            // 
            this.label_CaptureScreenInSec.AutoEllipsis = true;
            this.label_CaptureScreenInSec.BackColor = System.Drawing.Color.AliceBlue;
            this.label_CaptureScreenInSec.Location = new System.Drawing.Point(6, 2);
            this.label_CaptureScreenInSec.Name = "label_CaptureScreenInSec";
            this.label_CaptureScreenInSec.Size = new System.Drawing.Size(133, 20);
            this.label_CaptureScreenInSec.TabIndex = 13;
            this.label_CaptureScreenInSec.Text = "最大截屏数（每秒）：";
            this.label_CaptureScreenInSec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ReadFrameRateRet
            // 
            this.label_ReadFrameRateRet.AutoEllipsis = true;
            this.label_ReadFrameRateRet.Location = new System.Drawing.Point(232, 8);
            this.label_ReadFrameRateRet.Name = "label_ReadFrameRateRet";
            this.label_ReadFrameRateRet.Size = new System.Drawing.Size(67, 20);
            this.label_ReadFrameRateRet.TabIndex = 15;
            this.label_ReadFrameRateRet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Mapping
            // 
            this.crystalButton_Mapping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Mapping.AutoEllipsis = true;
            this.crystalButton_Mapping.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Mapping.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Mapping.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Mapping.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Mapping.ButtonCornorRadius = 5;
            this.crystalButton_Mapping.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Mapping.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Mapping.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Mapping.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Mapping.IsButtonFoucs = false;
            this.crystalButton_Mapping.Location = new System.Drawing.Point(942, 540);
            this.crystalButton_Mapping.Name = "crystalButton_Mapping";
            this.crystalButton_Mapping.Size = new System.Drawing.Size(90, ScreenTabItemPadding);
            this.crystalButton_Mapping.TabIndex = 16;
            this.crystalButton_Mapping.Text = "Mapping开";
            this.crystalButton_Mapping.Transparency = 50;
            this.crystalButton_Mapping.UseVisualStyleBackColor = false;
            this.crystalButton_Mapping.Click += new System.EventHandler(this.crystalButton_Mapping_Click);
            // 
            // crystalButton_ExportTopology
            // 
            this.crystalButton_ExportTopology.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ExportTopology.AutoEllipsis = true;
            this.crystalButton_ExportTopology.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ExportTopology.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ExportTopology.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ExportTopology.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ExportTopology.ButtonCornorRadius = 5;
            this.crystalButton_ExportTopology.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ExportTopology.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ExportTopology.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ExportTopology.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ExportTopology.IsButtonFoucs = false;
            this.crystalButton_ExportTopology.Location = new System.Drawing.Point(1038, 540);
            this.crystalButton_ExportTopology.Name = "crystalButton_ExportTopology";
            this.crystalButton_ExportTopology.Size = new System.Drawing.Size(100, ScreenTabItemPadding);
            this.crystalButton_ExportTopology.TabIndex = 17;
            this.crystalButton_ExportTopology.Text = "生成连屏图";
            this.crystalButton_ExportTopology.Transparency = 50;
            this.crystalButton_ExportTopology.UseVisualStyleBackColor = false;
            this.crystalButton_ExportTopology.Click += new System.EventHandler(this.crystalButton_ExportTopology_Click);
            // 
            // crystalButton_GetScandCount
            // 
            this.crystalButton_GetScandCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_GetScandCount.AutoEllipsis = true;
            this.crystalButton_GetScandCount.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetScandCount.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetScandCount.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetScandCount.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetScandCount.ButtonCornorRadius = 5;
            this.crystalButton_GetScandCount.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetScandCount.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetScandCount.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetScandCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetScandCount.IsButtonFoucs = false;
            this.crystalButton_GetScandCount.Location = new System.Drawing.Point(126, 540);
            this.crystalButton_GetScandCount.Name = "crystalButton_GetScandCount";
            this.crystalButton_GetScandCount.Size = new System.Drawing.Size(110, ScreenTabItemPadding);
            this.crystalButton_GetScandCount.TabIndex = 18;
            this.crystalButton_GetScandCount.Text = "获取接收卡数量";
            this.crystalButton_GetScandCount.Transparency = 50;
            this.crystalButton_GetScandCount.UseVisualStyleBackColor = false;
            this.crystalButton_GetScandCount.Click += new System.EventHandler(this.crystalButtonGetScandCount_Click);
            // 
            // crystalButtonTest
            // 
            this.crystalButtonTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButtonTest.AutoEllipsis = true;
            this.crystalButtonTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButtonTest.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButtonTest.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButtonTest.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButtonTest.ButtonCornorRadius = 5;
            this.crystalButtonTest.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButtonTest.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButtonTest.ForeColor = System.Drawing.Color.Black;
            this.crystalButtonTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButtonTest.IsButtonFoucs = false;
            this.crystalButtonTest.Location = new System.Drawing.Point(242, 540);
            this.crystalButtonTest.Name = "crystalButtonTest";
            this.crystalButtonTest.Size = new System.Drawing.Size(90, ScreenTabItemPadding);
            this.crystalButtonTest.TabIndex = 19;
            this.crystalButtonTest.Text = "图像测试";
            this.crystalButtonTest.Transparency = 50;
            this.crystalButtonTest.UseVisualStyleBackColor = false;
            this.crystalButtonTest.Click += new System.EventHandler(this.crystalButtonTest_Click);
            // 
            // crystalButtonAddTo
            // 
            this.crystalButtonAddTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButtonAddTo.AutoEllipsis = true;
            this.crystalButtonAddTo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButtonAddTo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButtonAddTo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButtonAddTo.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButtonAddTo.ButtonCornorRadius = 5;
            this.crystalButtonAddTo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButtonAddTo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButtonAddTo.ForeColor = System.Drawing.Color.Black;
            this.crystalButtonAddTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButtonAddTo.IsButtonFoucs = false;
            this.crystalButtonAddTo.Location = new System.Drawing.Point(846, 540);
            this.crystalButtonAddTo.Name = "crystalButtonAddTo";
            this.crystalButtonAddTo.Size = new System.Drawing.Size(90, ScreenTabItemPadding);
            this.crystalButtonAddTo.TabIndex = 20;
            this.crystalButtonAddTo.Text = "追加";
            this.crystalButtonAddTo.Transparency = 50;
            this.crystalButtonAddTo.UseVisualStyleBackColor = false;
            this.crystalButtonAddTo.Visible = false;
            this.crystalButtonAddTo.Click += new System.EventHandler(this.crystalButtonAddTo_Click);
            // 
            // checkBox_OnlySender
            // 
            this.checkBox_OnlySender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_OnlySender.AutoEllipsis = true;
            this.checkBox_OnlySender.Location = new System.Drawing.Point(287, 3);
            this.checkBox_OnlySender.Name = "checkBox_OnlySender";
            this.checkBox_OnlySender.Size = new System.Drawing.Size(123, 21);
            this.checkBox_OnlySender.TabIndex = 27;
            this.checkBox_OnlySender.Text = "纯发送卡模式";
            this.checkBox_OnlySender.UseVisualStyleBackColor = true;
            this.checkBox_OnlySender.Visible = false;
            this.checkBox_OnlySender.Click += new System.EventHandler(this.checkBox_OnlySender_Click);
            // 
            // pictureBox_OnlySenderTips
            // 
            this.pictureBox_OnlySenderTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_OnlySenderTips.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_OnlySenderTips.Image")));
            this.pictureBox_OnlySenderTips.Location = new System.Drawing.Point(258, 2);
            this.pictureBox_OnlySenderTips.Name = "pictureBox_OnlySenderTips";
            this.pictureBox_OnlySenderTips.Size = new System.Drawing.Size(22, 22);
            this.pictureBox_OnlySenderTips.TabIndex = ScreenTabItemPadding;
            this.pictureBox_OnlySenderTips.TabStop = false;
            this.pictureBox_OnlySenderTips.Visible = false;
            this.pictureBox_OnlySenderTips.Click += new System.EventHandler(this.pictureBox_OnlySenderTips_Click);
            // 
            // panel_ScreenTabBar
            // 
            this.panel_ScreenTabBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ScreenTabBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            this.panel_ScreenTabBar.Controls.Add(this.crystalButton_TabPageFirst);
            this.panel_ScreenTabBar.Controls.Add(this.crystalButton_TabScrollPrev);
            this.panel_ScreenTabBar.Controls.Add(this.panel_ScreenTabStrip);
            this.panel_ScreenTabBar.Controls.Add(this.crystalButton_TabScrollNext);
            this.panel_ScreenTabBar.Controls.Add(this.crystalButton_TabPageLast);
            this.panel_ScreenTabBar.Location = new System.Drawing.Point(8, 34);
            this.panel_ScreenTabBar.Name = "panel_ScreenTabBar";
            this.panel_ScreenTabBar.Size = new System.Drawing.Size(1468, 30);
            this.panel_ScreenTabBar.TabIndex = 21;
            // 
            // crystalButton_TabPageFirst
            // 
            this.crystalButton_TabPageFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_TabPageFirst.AutoEllipsis = true;
            this.crystalButton_TabPageFirst.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_TabPageFirst.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TabPageFirst.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TabPageFirst.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_TabPageFirst.ButtonCornorRadius = 3;
            this.crystalButton_TabPageFirst.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TabPageFirst.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TabPageFirst.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_TabPageFirst.IsButtonFoucs = false;
            this.crystalButton_TabPageFirst.Location = new System.Drawing.Point(2, 3);
            this.crystalButton_TabPageFirst.Name = "crystalButton_TabPageFirst";
            this.crystalButton_TabPageFirst.Size = new System.Drawing.Size(26, ScreenTabItemHeight);
            this.crystalButton_TabPageFirst.TabIndex = 0;
            this.crystalButton_TabPageFirst.Text = "<<";
            this.crystalButton_TabPageFirst.Transparency = 50;
            this.crystalButton_TabPageFirst.UseVisualStyleBackColor = false;
            this.crystalButton_TabPageFirst.Click += new System.EventHandler(this.crystalButton_TabPageFirst_Click);
            // 
            // crystalButton_TabScrollPrev
            // 
            this.crystalButton_TabScrollPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_TabScrollPrev.AutoEllipsis = true;
            this.crystalButton_TabScrollPrev.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_TabScrollPrev.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TabScrollPrev.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TabScrollPrev.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_TabScrollPrev.ButtonCornorRadius = 3;
            this.crystalButton_TabScrollPrev.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TabScrollPrev.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TabScrollPrev.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_TabScrollPrev.IsButtonFoucs = false;
            this.crystalButton_TabScrollPrev.Location = new System.Drawing.Point(30, 3);
            this.crystalButton_TabScrollPrev.Name = "crystalButton_TabScrollPrev";
            this.crystalButton_TabScrollPrev.Size = new System.Drawing.Size(26, ScreenTabItemHeight);
            this.crystalButton_TabScrollPrev.TabIndex = 1;
            this.crystalButton_TabScrollPrev.Text = "<";
            this.crystalButton_TabScrollPrev.Transparency = 50;
            this.crystalButton_TabScrollPrev.UseVisualStyleBackColor = false;
            this.crystalButton_TabScrollPrev.Click += new System.EventHandler(this.crystalButton_TabScrollPrev_Click);
            // 
            // panel_ScreenTabStrip
            // 
            this.panel_ScreenTabStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ScreenTabStrip.Location = new System.Drawing.Point(60, 2);
            this.panel_ScreenTabStrip.Name = "panel_ScreenTabStrip";
            this.panel_ScreenTabStrip.Size = new System.Drawing.Size(1344, 26);
            this.panel_ScreenTabStrip.TabIndex = 2;
            // 
            // crystalButton_TabScrollNext
            // 
            this.crystalButton_TabScrollNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_TabScrollNext.AutoEllipsis = true;
            this.crystalButton_TabScrollNext.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_TabScrollNext.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TabScrollNext.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TabScrollNext.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_TabScrollNext.ButtonCornorRadius = 3;
            this.crystalButton_TabScrollNext.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TabScrollNext.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TabScrollNext.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_TabScrollNext.IsButtonFoucs = false;
            this.crystalButton_TabScrollNext.Location = new System.Drawing.Point(1410, 3);
            this.crystalButton_TabScrollNext.Name = "crystalButton_TabScrollNext";
            this.crystalButton_TabScrollNext.Size = new System.Drawing.Size(26, ScreenTabItemHeight);
            this.crystalButton_TabScrollNext.TabIndex = 3;
            this.crystalButton_TabScrollNext.Text = ">";
            this.crystalButton_TabScrollNext.Transparency = 50;
            this.crystalButton_TabScrollNext.UseVisualStyleBackColor = false;
            this.crystalButton_TabScrollNext.Click += new System.EventHandler(this.crystalButton_TabScrollNext_Click);
            // 
            // crystalButton_TabPageLast
            // 
            this.crystalButton_TabPageLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_TabPageLast.AutoEllipsis = true;
            this.crystalButton_TabPageLast.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_TabPageLast.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TabPageLast.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TabPageLast.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_TabPageLast.ButtonCornorRadius = 3;
            this.crystalButton_TabPageLast.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_TabPageLast.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_TabPageLast.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_TabPageLast.IsButtonFoucs = false;
            this.crystalButton_TabPageLast.Location = new System.Drawing.Point(1438, 3);
            this.crystalButton_TabPageLast.Name = "crystalButton_TabPageLast";
            this.crystalButton_TabPageLast.Size = new System.Drawing.Size(26, ScreenTabItemHeight);
            this.crystalButton_TabPageLast.TabIndex = 4;
            this.crystalButton_TabPageLast.Text = ">>";
            this.crystalButton_TabPageLast.Transparency = 50;
            this.crystalButton_TabPageLast.UseVisualStyleBackColor = false;
            this.crystalButton_TabPageLast.Click += new System.EventHandler(this.crystalButton_TabPageLast_Click);
            // 
            // panel_ScreenHost
            // 
            this.panel_ScreenHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ScreenHost.Location = new System.Drawing.Point(8, 66);
            this.panel_ScreenHost.Name = "panel_ScreenHost";
            this.panel_ScreenHost.Size = new System.Drawing.Size(1468, 468);
            this.panel_ScreenHost.TabIndex = 2;
            // 
            // UC_LEDScreen_Multiply
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.pictureBox_OnlySenderTips);
            this.Controls.Add(this.checkBox_OnlySender);
            this.Controls.Add(this.crystalButtonAddTo);
            this.Controls.Add(this.crystalButtonTest);
            this.Controls.Add(this.crystalButton_GetScandCount);
            this.Controls.Add(this.crystalButton_Mapping);
            this.Controls.Add(this.crystalButton_ExportTopology);
            this.Controls.Add(this.label_ReadFrameRateRet);
            this.Controls.Add(this.comboBox_CapScreenCount);
            this.Controls.Add(this.label_CaptureScreenInSec);
            this.Controls.Add(this.crystalButton_checkCommunicationState);
            this.Controls.Add(this.comboBox_LEDDisplayCount);
            this.Controls.Add(this.crystalButton_lastSetting);
            this.Controls.Add(this.crystalButton_LoadFromFile);
            this.Controls.Add(this.crystalButton_SaveToFile);
            this.Controls.Add(this.panel_SendGroup);
            this.Controls.Add(this.label_discription);
            this.Controls.Add(this.panel_ScreenHost);
            this.Controls.Add(this.panel_ScreenTabBar);
            this.Controls.Add(this.tabControl_LEDDisplay);
            this.Controls.Add(this.crystalButton_Update);
            this.Controls.Add(this.label_screenCount);
            this.Name = "UC_LEDScreen_Multiply";
            this.Size = new System.Drawing.Size(1480, 570);
            this.Load += new System.EventHandler(this.UC_LEDScreen_Multiply_Load);
            this.SizeChanged += new System.EventHandler(this.UC_LEDScreen_Multiply_SizeChanged);
            this.tabControl_LEDDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_OnlySenderTips)).EndInit();
            this.panel_ScreenTabBar.ResumeLayout(false);
            this.panel_SendGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_screenCount;
        private Nova.Control.CrystalButton crystalButton_Update;
        private System.Windows.Forms.TabControl tabControl_LEDDisplay;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label_NoScreen;
        private Nova.Control.CrystalButton crystalButton_LoadFromFile;
        private Nova.Control.CrystalButton crystalButton_SaveToFile;
        private Nova.Control.CrystalButton crystalButton_SendToScanBd;
        private Nova.Control.CrystalButton crystalButton_lastSetting;
        private System.Windows.Forms.Panel panel_SendGroup;
        private System.Windows.Forms.CheckBox checkBox_SendCurrentScreen;
        private System.Windows.Forms.ToolTip toolTip_SendCurrentScreen;
        private Nova.Control.ComboBoxWithTooltip comboBox_LEDDisplayCount;
        private Nova.Control.CrystalButton crystalButton_checkCommunicationState;
        private Nova.Control.ComboBoxWithTooltip comboBox_CapScreenCount;
        private System.Windows.Forms.Label label_CaptureScreenInSec;
        private System.Windows.Forms.Label label_ReadFrameRateRet;
        private Nova.Control.CrystalButton crystalButton_Mapping;
        private Nova.Control.CrystalButton crystalButton_ExportTopology;
        private Nova.Control.CrystalButton crystalButton_GetScandCount;
        private Nova.Control.CrystalButton crystalButtonTest;
        private Nova.Control.CrystalButton crystalButtonAddTo;
        private System.Windows.Forms.CheckBox checkBox_OnlySender;
        private System.Windows.Forms.PictureBox pictureBox_OnlySenderTips;
        private System.Windows.Forms.ToolTip toolTip_OnlySenderTips;
        private System.Windows.Forms.Label label_discription;
        private System.Windows.Forms.Panel panel_ScreenHost;
        private System.Windows.Forms.Panel panel_ScreenTabBar;
        private Nova.Control.CrystalButton crystalButton_TabPageFirst;
        private Nova.Control.CrystalButton crystalButton_TabScrollPrev;
        private System.Windows.Forms.Panel panel_ScreenTabStrip;
        private Nova.Control.CrystalButton crystalButton_TabScrollNext;
        private Nova.Control.CrystalButton crystalButton_TabPageLast;
    }
}
