namespace SyveTra.GigabitSystem.UI
{
    partial class UC_OneDisplayMonitorSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.checkBox_Status = new System.Windows.Forms.CheckBox();
            this.checkBox_Temperature = new System.Windows.Forms.CheckBox();
            this.checkBox_Humidity = new System.Windows.Forms.CheckBox();
            this.checkBox_Smoke = new System.Windows.Forms.CheckBox();
            this.checkBox_Fan = new System.Windows.Forms.CheckBox();
            this.checkBox_MCPower = new System.Windows.Forms.CheckBox();
            this.numericUpDown_MCSameFanCount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MCSamePowerCount = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_FanCountSetting = new Nova.Control.CrystalButton();
            this.crystalButton_PowerCountSetting = new Nova.Control.CrystalButton();
            this.numericUpDown_TemperatureThreshold = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label_TempWarn = new System.Windows.Forms.Label();
            this.label_WhenTemp = new System.Windows.Forms.Label();
            this.numericUpDown_HumidityThreshold = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label_HumidityWarn = new System.Windows.Forms.Label();
            this.label_WhenHumidity = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_WhenFan = new System.Windows.Forms.Label();
            this.label_FanWarn = new System.Windows.Forms.Label();
            this.numericUpDown_FanThreshold = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label_WhenPower = new System.Windows.Forms.Label();
            this.label_PowerWarn = new System.Windows.Forms.Label();
            this.groupBox_TypeSetting = new System.Windows.Forms.GroupBox();
            this.checkBox_IsUpdateGeneralStatus = new System.Windows.Forms.CheckBox();
            this.checkBox_IsConnectMC = new System.Windows.Forms.CheckBox();
            this.checkBox_RowLine = new System.Windows.Forms.CheckBox();
            this.doubleBufferPanel2 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.radioButton_DifferentPowerCount = new System.Windows.Forms.RadioButton();
            this.radioButton_SamePowerCount = new System.Windows.Forms.RadioButton();
            this.doubleBufferPanel1 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.radioButton_SameFanCount = new System.Windows.Forms.RadioButton();
            this.radioButton_DifferentFanCount = new System.Windows.Forms.RadioButton();
            this.groupBox_AlarmSetting = new System.Windows.Forms.GroupBox();
            this.label_TempUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_ValtageThreshold = new Nova.Control.FloatNumberTextbox();
            this.linkLabel_FahrenheitTemp = new System.Windows.Forms.LinkLabel();
            this.linkLabel_CelsiusTemp = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MCSameFanCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MCSamePowerCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TemperatureThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HumidityThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FanThreshold)).BeginInit();
            this.groupBox_TypeSetting.SuspendLayout();
            this.doubleBufferPanel2.SuspendLayout();
            this.doubleBufferPanel1.SuspendLayout();
            this.groupBox_AlarmSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_Status
            // 
            this.checkBox_Status.AutoEllipsis = true;
            this.checkBox_Status.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Status.Checked = true;
            this.checkBox_Status.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Status.Enabled = false;
            this.checkBox_Status.Location = new System.Drawing.Point(19, 18);
            this.checkBox_Status.Name = "checkBox_Status";
            this.checkBox_Status.Size = new System.Drawing.Size(149, 27);
            this.checkBox_Status.TabIndex = 0;
            this.checkBox_Status.Text = "刷新状态";
            this.checkBox_Status.UseVisualStyleBackColor = false;
            // 
            // checkBox_Temperature
            // 
            this.checkBox_Temperature.AutoEllipsis = true;
            this.checkBox_Temperature.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Temperature.Location = new System.Drawing.Point(174, 18);
            this.checkBox_Temperature.Name = "checkBox_Temperature";
            this.checkBox_Temperature.Size = new System.Drawing.Size(148, 26);
            this.checkBox_Temperature.TabIndex = 1;
            this.checkBox_Temperature.Text = "刷新温度";
            this.checkBox_Temperature.UseVisualStyleBackColor = false;
            this.checkBox_Temperature.CheckedChanged += new System.EventHandler(this.checkBox_Temperature_CheckedChanged);
            // 
            // checkBox_Humidity
            // 
            this.checkBox_Humidity.AutoEllipsis = true;
            this.checkBox_Humidity.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Humidity.Location = new System.Drawing.Point(32, 69);
            this.checkBox_Humidity.Name = "checkBox_Humidity";
            this.checkBox_Humidity.Size = new System.Drawing.Size(124, 29);
            this.checkBox_Humidity.TabIndex = 3;
            this.checkBox_Humidity.Text = "刷新湿度";
            this.checkBox_Humidity.UseVisualStyleBackColor = false;
            this.checkBox_Humidity.CheckedChanged += new System.EventHandler(this.checkBox_Humidity_CheckedChanged);
            // 
            // checkBox_Smoke
            // 
            this.checkBox_Smoke.AutoEllipsis = true;
            this.checkBox_Smoke.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Smoke.Location = new System.Drawing.Point(174, 67);
            this.checkBox_Smoke.Name = "checkBox_Smoke";
            this.checkBox_Smoke.Size = new System.Drawing.Size(148, 29);
            this.checkBox_Smoke.TabIndex = 4;
            this.checkBox_Smoke.Text = "刷新烟雾";
            this.checkBox_Smoke.UseVisualStyleBackColor = false;
            // 
            // checkBox_Fan
            // 
            this.checkBox_Fan.AutoEllipsis = true;
            this.checkBox_Fan.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Fan.Location = new System.Drawing.Point(13, 7);
            this.checkBox_Fan.Name = "checkBox_Fan";
            this.checkBox_Fan.Size = new System.Drawing.Size(325, 16);
            this.checkBox_Fan.TabIndex = 0;
            this.checkBox_Fan.Text = "刷新风扇";
            this.checkBox_Fan.UseVisualStyleBackColor = false;
            this.checkBox_Fan.CheckedChanged += new System.EventHandler(this.checkBox_Fan_CheckedChanged);
            // 
            // checkBox_MCPower
            // 
            this.checkBox_MCPower.AutoEllipsis = true;
            this.checkBox_MCPower.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_MCPower.Location = new System.Drawing.Point(13, 5);
            this.checkBox_MCPower.Name = "checkBox_MCPower";
            this.checkBox_MCPower.Size = new System.Drawing.Size(325, 16);
            this.checkBox_MCPower.TabIndex = 0;
            this.checkBox_MCPower.Text = "刷新监控卡电源";
            this.checkBox_MCPower.UseVisualStyleBackColor = false;
            this.checkBox_MCPower.CheckedChanged += new System.EventHandler(this.checkBox_MCPower_CheckedChanged);
            // 
            // numericUpDown_MCSameFanCount
            // 
            this.numericUpDown_MCSameFanCount.Location = new System.Drawing.Point(358, 18);
            this.numericUpDown_MCSameFanCount.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_MCSameFanCount.Name = "numericUpDown_MCSameFanCount";
            this.numericUpDown_MCSameFanCount.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_MCSameFanCount.TabIndex = 3;
            this.numericUpDown_MCSameFanCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_MCSamePowerCount
            // 
            this.numericUpDown_MCSamePowerCount.Location = new System.Drawing.Point(358, 20);
            this.numericUpDown_MCSamePowerCount.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_MCSamePowerCount.Name = "numericUpDown_MCSamePowerCount";
            this.numericUpDown_MCSamePowerCount.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_MCSamePowerCount.TabIndex = 3;
            this.numericUpDown_MCSamePowerCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // crystalButton_FanCountSetting
            // 
            this.crystalButton_FanCountSetting.AutoEllipsis = true;
            this.crystalButton_FanCountSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_FanCountSetting.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_FanCountSetting.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_FanCountSetting.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_FanCountSetting.ButtonCornorRadius = 3;
            this.crystalButton_FanCountSetting.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_FanCountSetting.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_FanCountSetting.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_FanCountSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_FanCountSetting.IsButtonFoucs = false;
            this.crystalButton_FanCountSetting.Location = new System.Drawing.Point(358, 48);
            this.crystalButton_FanCountSetting.Name = "crystalButton_FanCountSetting";
            this.crystalButton_FanCountSetting.Size = new System.Drawing.Size(78, 24);
            this.crystalButton_FanCountSetting.TabIndex = 4;
            this.crystalButton_FanCountSetting.Text = "设置";
            this.crystalButton_FanCountSetting.Transparency = 50;
            this.crystalButton_FanCountSetting.UseVisualStyleBackColor = false;
            this.crystalButton_FanCountSetting.Click += new System.EventHandler(this.crystalButton_FanCountSetting_Click);
            // 
            // crystalButton_PowerCountSetting
            // 
            this.crystalButton_PowerCountSetting.AutoEllipsis = true;
            this.crystalButton_PowerCountSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_PowerCountSetting.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_PowerCountSetting.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_PowerCountSetting.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_PowerCountSetting.ButtonCornorRadius = 3;
            this.crystalButton_PowerCountSetting.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_PowerCountSetting.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_PowerCountSetting.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_PowerCountSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_PowerCountSetting.IsButtonFoucs = false;
            this.crystalButton_PowerCountSetting.Location = new System.Drawing.Point(358, 50);
            this.crystalButton_PowerCountSetting.Name = "crystalButton_PowerCountSetting";
            this.crystalButton_PowerCountSetting.Size = new System.Drawing.Size(78, 24);
            this.crystalButton_PowerCountSetting.TabIndex = 4;
            this.crystalButton_PowerCountSetting.Text = "设置";
            this.crystalButton_PowerCountSetting.Transparency = 50;
            this.crystalButton_PowerCountSetting.UseVisualStyleBackColor = false;
            this.crystalButton_PowerCountSetting.Click += new System.EventHandler(this.crystalButton_PowerCountSetting_Click);
            // 
            // numericUpDown_TemperatureThreshold
            // 
            this.numericUpDown_TemperatureThreshold.Location = new System.Drawing.Point(144, 26);
            this.numericUpDown_TemperatureThreshold.Maximum = new decimal(new int[] {
            79,
            0,
            0,
            0});
            this.numericUpDown_TemperatureThreshold.Minimum = new decimal(new int[] {
            19,
            0,
            0,
            -2147483648});
            this.numericUpDown_TemperatureThreshold.Name = "numericUpDown_TemperatureThreshold";
            this.numericUpDown_TemperatureThreshold.Size = new System.Drawing.Size(118, 21);
            this.numericUpDown_TemperatureThreshold.TabIndex = 0;
            this.numericUpDown_TemperatureThreshold.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(115, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 80;
            this.label1.Text = ">";
            // 
            // label_TempWarn
            // 
            this.label_TempWarn.AutoEllipsis = true;
            this.label_TempWarn.BackColor = System.Drawing.Color.Transparent;
            this.label_TempWarn.Location = new System.Drawing.Point(279, 30);
            this.label_TempWarn.Name = "label_TempWarn";
            this.label_TempWarn.Size = new System.Drawing.Size(167, 12);
            this.label_TempWarn.TabIndex = 78;
            this.label_TempWarn.Text = "时,显示警告信息.";
            // 
            // label_WhenTemp
            // 
            this.label_WhenTemp.AutoEllipsis = true;
            this.label_WhenTemp.BackColor = System.Drawing.Color.Transparent;
            this.label_WhenTemp.Location = new System.Drawing.Point(27, 24);
            this.label_WhenTemp.Name = "label_WhenTemp";
            this.label_WhenTemp.Size = new System.Drawing.Size(72, 24);
            this.label_WhenTemp.TabIndex = 79;
            this.label_WhenTemp.Text = "当温度";
            this.label_WhenTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_HumidityThreshold
            // 
            this.numericUpDown_HumidityThreshold.Location = new System.Drawing.Point(144, 65);
            this.numericUpDown_HumidityThreshold.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_HumidityThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HumidityThreshold.Name = "numericUpDown_HumidityThreshold";
            this.numericUpDown_HumidityThreshold.Size = new System.Drawing.Size(118, 21);
            this.numericUpDown_HumidityThreshold.TabIndex = 1;
            this.numericUpDown_HumidityThreshold.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(115, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 84;
            this.label2.Text = ">";
            // 
            // label_HumidityWarn
            // 
            this.label_HumidityWarn.AutoEllipsis = true;
            this.label_HumidityWarn.BackColor = System.Drawing.Color.Transparent;
            this.label_HumidityWarn.Location = new System.Drawing.Point(268, 69);
            this.label_HumidityWarn.Name = "label_HumidityWarn";
            this.label_HumidityWarn.Size = new System.Drawing.Size(178, 12);
            this.label_HumidityWarn.TabIndex = 82;
            this.label_HumidityWarn.Text = "%时,显示警告信息.";
            // 
            // label_WhenHumidity
            // 
            this.label_WhenHumidity.AutoEllipsis = true;
            this.label_WhenHumidity.BackColor = System.Drawing.Color.Transparent;
            this.label_WhenHumidity.Location = new System.Drawing.Point(27, 61);
            this.label_WhenHumidity.Name = "label_WhenHumidity";
            this.label_WhenHumidity.Size = new System.Drawing.Size(72, 24);
            this.label_WhenHumidity.TabIndex = 83;
            this.label_WhenHumidity.Text = "当湿度";
            this.label_WhenHumidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(115, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 89;
            this.label3.Text = "<";
            // 
            // label_WhenFan
            // 
            this.label_WhenFan.AutoEllipsis = true;
            this.label_WhenFan.BackColor = System.Drawing.Color.Transparent;
            this.label_WhenFan.Location = new System.Drawing.Point(27, 109);
            this.label_WhenFan.Name = "label_WhenFan";
            this.label_WhenFan.Size = new System.Drawing.Size(72, 24);
            this.label_WhenFan.TabIndex = 88;
            this.label_WhenFan.Text = "当转速";
            // 
            // label_FanWarn
            // 
            this.label_FanWarn.AutoEllipsis = true;
            this.label_FanWarn.BackColor = System.Drawing.Color.Transparent;
            this.label_FanWarn.Location = new System.Drawing.Point(268, 108);
            this.label_FanWarn.Name = "label_FanWarn";
            this.label_FanWarn.Size = new System.Drawing.Size(178, 12);
            this.label_FanWarn.TabIndex = 87;
            this.label_FanWarn.Text = "转/分钟时,显示警告信息.";
            // 
            // numericUpDown_FanThreshold
            // 
            this.numericUpDown_FanThreshold.Location = new System.Drawing.Point(144, 104);
            this.numericUpDown_FanThreshold.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown_FanThreshold.Name = "numericUpDown_FanThreshold";
            this.numericUpDown_FanThreshold.Size = new System.Drawing.Size(118, 21);
            this.numericUpDown_FanThreshold.TabIndex = 2;
            this.numericUpDown_FanThreshold.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(115, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 93;
            this.label4.Text = "<";
            // 
            // label_WhenPower
            // 
            this.label_WhenPower.AutoEllipsis = true;
            this.label_WhenPower.BackColor = System.Drawing.Color.Transparent;
            this.label_WhenPower.Location = new System.Drawing.Point(27, 145);
            this.label_WhenPower.Name = "label_WhenPower";
            this.label_WhenPower.Size = new System.Drawing.Size(72, 24);
            this.label_WhenPower.TabIndex = 92;
            this.label_WhenPower.Text = "当电压";
            // 
            // label_PowerWarn
            // 
            this.label_PowerWarn.AutoEllipsis = true;
            this.label_PowerWarn.BackColor = System.Drawing.Color.Transparent;
            this.label_PowerWarn.Location = new System.Drawing.Point(268, 147);
            this.label_PowerWarn.Name = "label_PowerWarn";
            this.label_PowerWarn.Size = new System.Drawing.Size(178, 12);
            this.label_PowerWarn.TabIndex = 90;
            this.label_PowerWarn.Text = "V时,显示警告信息.";
            // 
            // groupBox_TypeSetting
            // 
            this.groupBox_TypeSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_TypeSetting.Controls.Add(this.checkBox_IsUpdateGeneralStatus);
            this.groupBox_TypeSetting.Controls.Add(this.checkBox_IsConnectMC);
            this.groupBox_TypeSetting.Controls.Add(this.checkBox_RowLine);
            this.groupBox_TypeSetting.Controls.Add(this.doubleBufferPanel2);
            this.groupBox_TypeSetting.Controls.Add(this.doubleBufferPanel1);
            this.groupBox_TypeSetting.Controls.Add(this.checkBox_Smoke);
            this.groupBox_TypeSetting.Controls.Add(this.checkBox_Humidity);
            this.groupBox_TypeSetting.Controls.Add(this.checkBox_Status);
            this.groupBox_TypeSetting.Controls.Add(this.checkBox_Temperature);
            this.groupBox_TypeSetting.Location = new System.Drawing.Point(6, 6);
            this.groupBox_TypeSetting.Name = "groupBox_TypeSetting";
            this.groupBox_TypeSetting.Size = new System.Drawing.Size(646, 276);
            this.groupBox_TypeSetting.TabIndex = 0;
            this.groupBox_TypeSetting.TabStop = false;
            this.groupBox_TypeSetting.Text = "刷新设置";
            // 
            // checkBox_IsUpdateGeneralStatus
            // 
            this.checkBox_IsUpdateGeneralStatus.AutoEllipsis = true;
            this.checkBox_IsUpdateGeneralStatus.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_IsUpdateGeneralStatus.Location = new System.Drawing.Point(490, 67);
            this.checkBox_IsUpdateGeneralStatus.Name = "checkBox_IsUpdateGeneralStatus";
            this.checkBox_IsUpdateGeneralStatus.Size = new System.Drawing.Size(153, 30);
            this.checkBox_IsUpdateGeneralStatus.TabIndex = 6;
            this.checkBox_IsUpdateGeneralStatus.Text = "刷新箱门状态";
            this.checkBox_IsUpdateGeneralStatus.UseVisualStyleBackColor = false;
            // 
            // checkBox_IsConnectMC
            // 
            this.checkBox_IsConnectMC.AutoEllipsis = true;
            this.checkBox_IsConnectMC.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_IsConnectMC.Checked = true;
            this.checkBox_IsConnectMC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_IsConnectMC.Location = new System.Drawing.Point(19, 49);
            this.checkBox_IsConnectMC.Name = "checkBox_IsConnectMC";
            this.checkBox_IsConnectMC.Size = new System.Drawing.Size(149, 16);
            this.checkBox_IsConnectMC.TabIndex = 2;
            this.checkBox_IsConnectMC.Text = "连接监控卡";
            this.checkBox_IsConnectMC.UseVisualStyleBackColor = false;
            this.checkBox_IsConnectMC.CheckedChanged += new System.EventHandler(this.checkBox_IsConnectMC_CheckedChanged);
            // 
            // checkBox_RowLine
            // 
            this.checkBox_RowLine.AutoEllipsis = true;
            this.checkBox_RowLine.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_RowLine.Location = new System.Drawing.Point(327, 68);
            this.checkBox_RowLine.Name = "checkBox_RowLine";
            this.checkBox_RowLine.Size = new System.Drawing.Size(157, 29);
            this.checkBox_RowLine.TabIndex = 5;
            this.checkBox_RowLine.Text = "刷新箱体状态";
            this.checkBox_RowLine.UseVisualStyleBackColor = false;
            this.checkBox_RowLine.CheckedChanged += new System.EventHandler(this.checkBox_RowLine_CheckedChanged);
            // 
            // doubleBufferPanel2
            // 
            this.doubleBufferPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.doubleBufferPanel2.Controls.Add(this.numericUpDown_MCSamePowerCount);
            this.doubleBufferPanel2.Controls.Add(this.radioButton_DifferentPowerCount);
            this.doubleBufferPanel2.Controls.Add(this.crystalButton_PowerCountSetting);
            this.doubleBufferPanel2.Controls.Add(this.radioButton_SamePowerCount);
            this.doubleBufferPanel2.Controls.Add(this.checkBox_MCPower);
            this.doubleBufferPanel2.Location = new System.Drawing.Point(19, 185);
            this.doubleBufferPanel2.Name = "doubleBufferPanel2";
            this.doubleBufferPanel2.Size = new System.Drawing.Size(624, 85);
            this.doubleBufferPanel2.TabIndex = 8;
            // 
            // radioButton_DifferentPowerCount
            // 
            this.radioButton_DifferentPowerCount.AutoEllipsis = true;
            this.radioButton_DifferentPowerCount.Location = new System.Drawing.Point(34, 55);
            this.radioButton_DifferentPowerCount.Name = "radioButton_DifferentPowerCount";
            this.radioButton_DifferentPowerCount.Size = new System.Drawing.Size(304, 16);
            this.radioButton_DifferentPowerCount.TabIndex = 2;
            this.radioButton_DifferentPowerCount.TabStop = true;
            this.radioButton_DifferentPowerCount.Text = "每块监控卡上单独设置电源个数";
            this.radioButton_DifferentPowerCount.UseVisualStyleBackColor = true;
            this.radioButton_DifferentPowerCount.CheckedChanged += new System.EventHandler(this.radioButton_DifferentPowerCount_CheckedChanged);
            // 
            // radioButton_SamePowerCount
            // 
            this.radioButton_SamePowerCount.AutoEllipsis = true;
            this.radioButton_SamePowerCount.Location = new System.Drawing.Point(34, 27);
            this.radioButton_SamePowerCount.Name = "radioButton_SamePowerCount";
            this.radioButton_SamePowerCount.Size = new System.Drawing.Size(304, 16);
            this.radioButton_SamePowerCount.TabIndex = 1;
            this.radioButton_SamePowerCount.TabStop = true;
            this.radioButton_SamePowerCount.Text = "每块监控卡上电源个数设置相同";
            this.radioButton_SamePowerCount.UseVisualStyleBackColor = true;
            this.radioButton_SamePowerCount.CheckedChanged += new System.EventHandler(this.radioButton_SamePowerCount_CheckedChanged);
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.doubleBufferPanel1.Controls.Add(this.radioButton_SameFanCount);
            this.doubleBufferPanel1.Controls.Add(this.numericUpDown_MCSameFanCount);
            this.doubleBufferPanel1.Controls.Add(this.crystalButton_FanCountSetting);
            this.doubleBufferPanel1.Controls.Add(this.radioButton_DifferentFanCount);
            this.doubleBufferPanel1.Controls.Add(this.checkBox_Fan);
            this.doubleBufferPanel1.Location = new System.Drawing.Point(19, 99);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(624, 85);
            this.doubleBufferPanel1.TabIndex = 7;
            // 
            // radioButton_SameFanCount
            // 
            this.radioButton_SameFanCount.AutoEllipsis = true;
            this.radioButton_SameFanCount.Location = new System.Drawing.Point(34, 32);
            this.radioButton_SameFanCount.Name = "radioButton_SameFanCount";
            this.radioButton_SameFanCount.Size = new System.Drawing.Size(304, 16);
            this.radioButton_SameFanCount.TabIndex = 1;
            this.radioButton_SameFanCount.TabStop = true;
            this.radioButton_SameFanCount.Text = "每个箱体风扇个数设置相同";
            this.radioButton_SameFanCount.UseVisualStyleBackColor = true;
            this.radioButton_SameFanCount.CheckedChanged += new System.EventHandler(this.radioButton_SameFanCount_CheckedChanged);
            // 
            // radioButton_DifferentFanCount
            // 
            this.radioButton_DifferentFanCount.AutoEllipsis = true;
            this.radioButton_DifferentFanCount.Location = new System.Drawing.Point(34, 58);
            this.radioButton_DifferentFanCount.Name = "radioButton_DifferentFanCount";
            this.radioButton_DifferentFanCount.Size = new System.Drawing.Size(304, 16);
            this.radioButton_DifferentFanCount.TabIndex = 2;
            this.radioButton_DifferentFanCount.TabStop = true;
            this.radioButton_DifferentFanCount.Text = "每个箱体单独设置风扇个数";
            this.radioButton_DifferentFanCount.UseVisualStyleBackColor = true;
            this.radioButton_DifferentFanCount.CheckedChanged += new System.EventHandler(this.radioButton_DifferentFanCount_CheckedChanged);
            // 
            // groupBox_AlarmSetting
            // 
            this.groupBox_AlarmSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_AlarmSetting.Controls.Add(this.label_TempUnit);
            this.groupBox_AlarmSetting.Controls.Add(this.floatNumberTextbox_ValtageThreshold);
            this.groupBox_AlarmSetting.Controls.Add(this.linkLabel_FahrenheitTemp);
            this.groupBox_AlarmSetting.Controls.Add(this.linkLabel_CelsiusTemp);
            this.groupBox_AlarmSetting.Controls.Add(this.label4);
            this.groupBox_AlarmSetting.Controls.Add(this.label_WhenPower);
            this.groupBox_AlarmSetting.Controls.Add(this.label_PowerWarn);
            this.groupBox_AlarmSetting.Controls.Add(this.label3);
            this.groupBox_AlarmSetting.Controls.Add(this.label_WhenFan);
            this.groupBox_AlarmSetting.Controls.Add(this.label_FanWarn);
            this.groupBox_AlarmSetting.Controls.Add(this.numericUpDown_FanThreshold);
            this.groupBox_AlarmSetting.Controls.Add(this.numericUpDown_HumidityThreshold);
            this.groupBox_AlarmSetting.Controls.Add(this.label2);
            this.groupBox_AlarmSetting.Controls.Add(this.label_HumidityWarn);
            this.groupBox_AlarmSetting.Controls.Add(this.label_WhenHumidity);
            this.groupBox_AlarmSetting.Controls.Add(this.label_TempWarn);
            this.groupBox_AlarmSetting.Controls.Add(this.numericUpDown_TemperatureThreshold);
            this.groupBox_AlarmSetting.Controls.Add(this.label1);
            this.groupBox_AlarmSetting.Controls.Add(this.label_WhenTemp);
            this.groupBox_AlarmSetting.Location = new System.Drawing.Point(6, 287);
            this.groupBox_AlarmSetting.Name = "groupBox_AlarmSetting";
            this.groupBox_AlarmSetting.Size = new System.Drawing.Size(643, 169);
            this.groupBox_AlarmSetting.TabIndex = 1;
            this.groupBox_AlarmSetting.TabStop = false;
            this.groupBox_AlarmSetting.Text = "告警设置";
            // 
            // label_TempUnit
            // 
            this.label_TempUnit.BackColor = System.Drawing.Color.Transparent;
            this.label_TempUnit.Location = new System.Drawing.Point(265, 30);
            this.label_TempUnit.Name = "label_TempUnit";
            this.label_TempUnit.Size = new System.Drawing.Size(13, 12);
            this.label_TempUnit.TabIndex = 98;
            this.label_TempUnit.Text = "℃";
            // 
            // floatNumberTextbox_ValtageThreshold
            // 
            this.floatNumberTextbox_ValtageThreshold.Location = new System.Drawing.Point(144, 142);
            this.floatNumberTextbox_ValtageThreshold.Name = "floatNumberTextbox_ValtageThreshold";
            this.floatNumberTextbox_ValtageThreshold.Size = new System.Drawing.Size(118, 21);
            this.floatNumberTextbox_ValtageThreshold.TabIndex = 3;
            this.floatNumberTextbox_ValtageThreshold.Text = "0";
            this.floatNumberTextbox_ValtageThreshold.TextChanged += new System.EventHandler(this.floatNumberTextbox_ValtageThreshold_TextChanged);
            // 
            // linkLabel_FahrenheitTemp
            // 
            this.linkLabel_FahrenheitTemp.AutoEllipsis = true;
            this.linkLabel_FahrenheitTemp.Location = new System.Drawing.Point(466, 17);
            this.linkLabel_FahrenheitTemp.Name = "linkLabel_FahrenheitTemp";
            this.linkLabel_FahrenheitTemp.Size = new System.Drawing.Size(108, 15);
            this.linkLabel_FahrenheitTemp.TabIndex = 4;
            this.linkLabel_FahrenheitTemp.TabStop = true;
            this.linkLabel_FahrenheitTemp.Text = "华氏温度";
            this.linkLabel_FahrenheitTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel_FahrenheitTemp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_FahrenheitTemp_LinkClicked);
            // 
            // linkLabel_CelsiusTemp
            // 
            this.linkLabel_CelsiusTemp.Location = new System.Drawing.Point(427, 17);
            this.linkLabel_CelsiusTemp.Name = "linkLabel_CelsiusTemp";
            this.linkLabel_CelsiusTemp.Size = new System.Drawing.Size(147, 17);
            this.linkLabel_CelsiusTemp.TabIndex = 95;
            this.linkLabel_CelsiusTemp.TabStop = true;
            this.linkLabel_CelsiusTemp.Text = "摄氏温度";
            this.linkLabel_CelsiusTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel_CelsiusTemp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_CelsiusTemp_LinkClicked);
            // 
            // UC_OneDisplayMonitorSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_TypeSetting);
            this.Controls.Add(this.groupBox_AlarmSetting);
            this.Name = "UC_OneDisplayMonitorSetting";
            this.Size = new System.Drawing.Size(658, 459);
            this.Load += new System.EventHandler(this.UC_OneDisplayMonitorSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MCSameFanCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MCSamePowerCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TemperatureThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HumidityThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FanThreshold)).EndInit();
            this.groupBox_TypeSetting.ResumeLayout(false);
            this.doubleBufferPanel2.ResumeLayout(false);
            this.doubleBufferPanel1.ResumeLayout(false);
            this.groupBox_AlarmSetting.ResumeLayout(false);
            this.groupBox_AlarmSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_Status;
        private System.Windows.Forms.CheckBox checkBox_Temperature;
        private System.Windows.Forms.CheckBox checkBox_Humidity;
        private System.Windows.Forms.CheckBox checkBox_Smoke;
        private System.Windows.Forms.CheckBox checkBox_Fan;
        private System.Windows.Forms.CheckBox checkBox_MCPower;
        private System.Windows.Forms.NumericUpDown numericUpDown_MCSameFanCount;
        private System.Windows.Forms.NumericUpDown numericUpDown_MCSamePowerCount;
        private Nova.Control.CrystalButton crystalButton_FanCountSetting;
        private Nova.Control.CrystalButton crystalButton_PowerCountSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_TemperatureThreshold;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_TempWarn;
        private System.Windows.Forms.Label label_WhenTemp;
        private System.Windows.Forms.NumericUpDown numericUpDown_HumidityThreshold;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_HumidityWarn;
        private System.Windows.Forms.Label label_WhenHumidity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_WhenFan;
        private System.Windows.Forms.Label label_FanWarn;
        private System.Windows.Forms.NumericUpDown numericUpDown_FanThreshold;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_WhenPower;
        private System.Windows.Forms.Label label_PowerWarn;
        private System.Windows.Forms.GroupBox groupBox_TypeSetting;
        private System.Windows.Forms.GroupBox groupBox_AlarmSetting;
        private System.Windows.Forms.RadioButton radioButton_DifferentPowerCount;
        private System.Windows.Forms.RadioButton radioButton_SamePowerCount;
        private System.Windows.Forms.RadioButton radioButton_DifferentFanCount;
        private System.Windows.Forms.RadioButton radioButton_SameFanCount;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel1;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel2;
        private System.Windows.Forms.CheckBox checkBox_RowLine;
        private System.Windows.Forms.CheckBox checkBox_IsConnectMC;
        private System.Windows.Forms.CheckBox checkBox_IsUpdateGeneralStatus;
        private System.Windows.Forms.LinkLabel linkLabel_CelsiusTemp;
        private System.Windows.Forms.LinkLabel linkLabel_FahrenheitTemp;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_ValtageThreshold;
        private System.Windows.Forms.Label label_TempUnit;
    }
}
