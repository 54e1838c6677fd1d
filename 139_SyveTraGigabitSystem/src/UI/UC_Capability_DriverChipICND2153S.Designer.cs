namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChipICND2153S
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_DriverChipICND2153S));
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_InsertFrameMode = new System.Windows.Forms.CheckBox();
            this.panel_SettingRefreshRate = new System.Windows.Forms.Panel();
            this.label_CustomRefreshRate = new System.Windows.Forms.Label();
            this.numericUpDown_SettingRefreshRate = new System.Windows.Forms.NumericUpDown();
            this.label_CustomRefreshRateRange = new System.Windows.Forms.Label();
            this.label_InsertFrameMode = new System.Windows.Forms.Label();
            this.checkBox_SettingRefreshRate = new System.Windows.Forms.CheckBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_HZ37 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.comboBox_GrayClockPMN = new Nova.Control.ComboBoxWithTooltip();
            this.label_GrayClockR = new System.Windows.Forms.Label();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.checkBox_OptimizeFrequencyRatio = new System.Windows.Forms.CheckBox();
            this.label_OpGrayClockR = new System.Windows.Forms.Label();
            this.label_GrayClockP = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.panel_SettingRefreshRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingRefreshRate)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.AutoEllipsis = true;
            this.label_BrightEfficiency.Location = new System.Drawing.Point(9, 67);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_InsertFrameMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.panel_SettingRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_InsertFrameMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_SettingRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ37);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(17, 115);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(287, 185);
            this.groupBox_PerformanceParameter.TabIndex = 150;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // checkBox_InsertFrameMode
            // 
            this.checkBox_InsertFrameMode.AutoEllipsis = true;
            this.checkBox_InsertFrameMode.Location = new System.Drawing.Point(117, 91);
            this.checkBox_InsertFrameMode.Name = "checkBox_InsertFrameMode";
            this.checkBox_InsertFrameMode.Size = new System.Drawing.Size(19, 18);
            this.checkBox_InsertFrameMode.TabIndex = 220;
            this.checkBox_InsertFrameMode.UseVisualStyleBackColor = true;
            this.checkBox_InsertFrameMode.CheckedChanged += new System.EventHandler(this.checkBox_InsertFrameMode_CheckedChanged);
            // 
            // panel_SettingRefreshRate
            // 
            this.panel_SettingRefreshRate.Controls.Add(this.label_CustomRefreshRate);
            this.panel_SettingRefreshRate.Controls.Add(this.numericUpDown_SettingRefreshRate);
            this.panel_SettingRefreshRate.Controls.Add(this.label_CustomRefreshRateRange);
            this.panel_SettingRefreshRate.Location = new System.Drawing.Point(6, 143);
            this.panel_SettingRefreshRate.Name = "panel_SettingRefreshRate";
            this.panel_SettingRefreshRate.Size = new System.Drawing.Size(273, 32);
            this.panel_SettingRefreshRate.TabIndex = 160;
            this.panel_SettingRefreshRate.Visible = false;
            // 
            // label_CustomRefreshRate
            // 
            this.label_CustomRefreshRate.AutoEllipsis = true;
            this.label_CustomRefreshRate.Location = new System.Drawing.Point(3, 5);
            this.label_CustomRefreshRate.Name = "label_CustomRefreshRate";
            this.label_CustomRefreshRate.Size = new System.Drawing.Size(97, 20);
            this.label_CustomRefreshRate.TabIndex = 158;
            this.label_CustomRefreshRate.Text = "自定义刷新倍率:";
            this.label_CustomRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_SettingRefreshRate
            // 
            this.numericUpDown_SettingRefreshRate.Location = new System.Drawing.Point(109, 6);
            this.numericUpDown_SettingRefreshRate.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SettingRefreshRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SettingRefreshRate.Name = "numericUpDown_SettingRefreshRate";
            this.numericUpDown_SettingRefreshRate.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_SettingRefreshRate.TabIndex = 270;
            this.numericUpDown_SettingRefreshRate.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_SettingRefreshRate.ValueChanged += new System.EventHandler(this.numericUpDown_SettingRefreshRate_ValueChanged);
            // 
            // label_CustomRefreshRateRange
            // 
            this.label_CustomRefreshRateRange.AutoEllipsis = true;
            this.label_CustomRefreshRateRange.Location = new System.Drawing.Point(200, 6);
            this.label_CustomRefreshRateRange.Name = "label_CustomRefreshRateRange";
            this.label_CustomRefreshRateRange.Size = new System.Drawing.Size(67, 20);
            this.label_CustomRefreshRateRange.TabIndex = 99;
            this.label_CustomRefreshRateRange.Text = "(1~255) ";
            this.label_CustomRefreshRateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_InsertFrameMode
            // 
            this.label_InsertFrameMode.AutoEllipsis = true;
            this.label_InsertFrameMode.Location = new System.Drawing.Point(9, 94);
            this.label_InsertFrameMode.Name = "label_InsertFrameMode";
            this.label_InsertFrameMode.Size = new System.Drawing.Size(83, 20);
            this.label_InsertFrameMode.TabIndex = 219;
            this.label_InsertFrameMode.Text = "插帧模式:";
            // 
            // checkBox_SettingRefreshRate
            // 
            this.checkBox_SettingRefreshRate.AutoSize = true;
            this.checkBox_SettingRefreshRate.Location = new System.Drawing.Point(203, 119);
            this.checkBox_SettingRefreshRate.Name = "checkBox_SettingRefreshRate";
            this.checkBox_SettingRefreshRate.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SettingRefreshRate.TabIndex = 162;
            this.checkBox_SettingRefreshRate.Text = "手动设置";
            this.checkBox_SettingRefreshRate.UseVisualStyleBackColor = true;
            this.checkBox_SettingRefreshRate.CheckedChanged += new System.EventHandler(this.checkBox_SettingRefreshRate_CheckedChanged);
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(114, 44);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 157;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 115);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 13);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 116);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(81, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_HZ37
            // 
            this.label_HZ37.AutoEllipsis = true;
            this.label_HZ37.Location = new System.Drawing.Point(207, 15);
            this.label_HZ37.Name = "label_HZ37";
            this.label_HZ37.Size = new System.Drawing.Size(51, 20);
            this.label_HZ37.TabIndex = 149;
            this.label_HZ37.Text = "Hz";
            this.label_HZ37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(9, 42);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(117, 73);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Phase);
            this.groupBox_DataClock.Location = new System.Drawing.Point(17, 9);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(287, 100);
            this.groupBox_DataClock.TabIndex = 149;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(205, 71);
            this.label_OccupyPercent.Name = "label_OccupyPercent";
            this.label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent.TabIndex = 98;
            this.label_OccupyPercent.Text = "(25~75) %";
            this.label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(115, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(115, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(207, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(115, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(6, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy
            // 
            this.label_Occupy.AutoEllipsis = true;
            this.label_Occupy.Location = new System.Drawing.Point(6, 72);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy.TabIndex = 91;
            this.label_Occupy.Text = "DCLK占空比:";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(6, 46);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(84, 20);
            this.label_Phase.TabIndex = 92;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayClockPMN
            // 
            this.comboBox_GrayClockPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockPMN.FormattingEnabled = true;
            this.comboBox_GrayClockPMN.Location = new System.Drawing.Point(154, 41);
            this.comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            this.comboBox_GrayClockPMN.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GrayClockPMN.TabIndex = 153;
            this.comboBox_GrayClockPMN.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayClockPMN_SelectedIndexChanged);
            // 
            // label_GrayClockR
            // 
            this.label_GrayClockR.AutoEllipsis = true;
            this.label_GrayClockR.Location = new System.Drawing.Point(7, 42);
            this.label_GrayClockR.Name = "label_GrayClockR";
            this.label_GrayClockR.Size = new System.Drawing.Size(83, 20);
            this.label_GrayClockR.TabIndex = 148;
            this.label_GrayClockR.Text = "分频系数R:";
            // 
            // textBox_gclkFreq
            // 
            this.textBox_gclkFreq.Enabled = false;
            this.textBox_gclkFreq.Location = new System.Drawing.Point(153, 14);
            this.textBox_gclkFreq.Name = "textBox_gclkFreq";
            this.textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_gclkFreq.TabIndex = 147;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(245, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 18);
            this.label4.TabIndex = 134;
            this.label4.Text = "MHz";
            // 
            // label_gclkFreq
            // 
            this.label_gclkFreq.AutoEllipsis = true;
            this.label_gclkFreq.Location = new System.Drawing.Point(10, 17);
            this.label_gclkFreq.Name = "label_gclkFreq";
            this.label_gclkFreq.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq.TabIndex = 133;
            this.label_gclkFreq.Text = "GCLK频率:";
            this.label_gclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.checkBox_OptimizeFrequencyRatio);
            this.groupBox_GrayClock.Controls.Add(this.label_OpGrayClockR);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockR);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockPMN);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(311, 13);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(318, 96);
            this.groupBox_GrayClock.TabIndex = 158;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // checkBox_OptimizeFrequencyRatio
            // 
            this.checkBox_OptimizeFrequencyRatio.AutoEllipsis = true;
            this.checkBox_OptimizeFrequencyRatio.Location = new System.Drawing.Point(9, 67);
            this.checkBox_OptimizeFrequencyRatio.Name = "checkBox_OptimizeFrequencyRatio";
            this.checkBox_OptimizeFrequencyRatio.Size = new System.Drawing.Size(19, 18);
            this.checkBox_OptimizeFrequencyRatio.TabIndex = 218;
            this.checkBox_OptimizeFrequencyRatio.UseVisualStyleBackColor = true;
            this.checkBox_OptimizeFrequencyRatio.CheckedChanged += new System.EventHandler(this.checkBox_OptimizeFrequencyRatio_CheckedChanged);
            // 
            // label_OpGrayClockR
            // 
            this.label_OpGrayClockR.AutoEllipsis = true;
            this.label_OpGrayClockR.Location = new System.Drawing.Point(27, 70);
            this.label_OpGrayClockR.Name = "label_OpGrayClockR";
            this.label_OpGrayClockR.Size = new System.Drawing.Size(83, 20);
            this.label_OpGrayClockR.TabIndex = 154;
            this.label_OpGrayClockR.Text = "分频系数增强";
            // 
            // label_GrayClockP
            // 
            this.label_GrayClockP.AutoSize = true;
            this.label_GrayClockP.Location = new System.Drawing.Point(7, 50);
            this.label_GrayClockP.Name = "label_GrayClockP";
            this.label_GrayClockP.Size = new System.Drawing.Size(17, 12);
            this.label_GrayClockP.TabIndex = 0;
            this.label_GrayClockP.Text = "p:";
            this.label_GrayClockP.Visible = false;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(310, 118);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 182);
            this.uC_CapabilityDecode1.TabIndex = 159;
            // 
            // UC_Capability_DriverChipICND2153S
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_DriverChipICND2153S";
            this.Size = new System.Drawing.Size(663, 326);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.panel_SettingRefreshRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingRefreshRate)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_HZ37;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockPMN;
        private System.Windows.Forms.Label label_GrayClockR;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_GrayClockP;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private System.Windows.Forms.Label label_CustomRefreshRate;
        private System.Windows.Forms.Label label_CustomRefreshRateRange;
        private System.Windows.Forms.Label label_OpGrayClockR;
        private System.Windows.Forms.CheckBox checkBox_SettingRefreshRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_SettingRefreshRate;
        private System.Windows.Forms.Panel panel_SettingRefreshRate;
        private System.Windows.Forms.CheckBox checkBox_InsertFrameMode;
        private System.Windows.Forms.Label label_InsertFrameMode;
        private System.Windows.Forms.CheckBox checkBox_OptimizeFrequencyRatio;
    }
}
