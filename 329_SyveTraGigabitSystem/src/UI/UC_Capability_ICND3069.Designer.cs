namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ICND3069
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ICND3069));
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_SettingMySelf = new System.Windows.Forms.CheckBox();
            this.panel_SettingRefreshRate = new System.Windows.Forms.Panel();
            this.label_CustomRefreshRate = new System.Windows.Forms.Label();
            this.numericUpDown_SettingRefreshRate = new System.Windows.Forms.NumericUpDown();
            this.label_CustomRefreshRateRange = new System.Windows.Forms.Label();
            this.textBox_GrayScale = new System.Windows.Forms.TextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_HZ = new System.Windows.Forms.Label();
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
            this.comboBox_PartFrequencyP = new Nova.Control.ComboBoxWithTooltip();
            this.label_P = new System.Windows.Forms.Label();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.label_DisplayGrayQ = new System.Windows.Forms.Label();
            this.comboBox_DisplayGrayQ = new Nova.Control.ComboBoxWithTooltip();
            this.check_InterpolationFrameMode = new System.Windows.Forms.CheckBox();
            this.label_M = new System.Windows.Forms.Label();
            this.comboBox_PartFrequencyM = new Nova.Control.ComboBoxWithTooltip();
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
            this.label_BrightEfficiency.Location = new System.Drawing.Point(6, 71);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_SettingMySelf);
            this.groupBox_PerformanceParameter.Controls.Add(this.panel_SettingRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(17, 115);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(359, 157);
            this.groupBox_PerformanceParameter.TabIndex = 150;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // checkBox_SettingMySelf
            // 
            this.checkBox_SettingMySelf.AutoSize = true;
            this.checkBox_SettingMySelf.Location = new System.Drawing.Point(262, 100);
            this.checkBox_SettingMySelf.Name = "checkBox_SettingMySelf";
            this.checkBox_SettingMySelf.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SettingMySelf.TabIndex = 167;
            this.checkBox_SettingMySelf.Text = "手动设置";
            this.checkBox_SettingMySelf.UseVisualStyleBackColor = true;
            this.checkBox_SettingMySelf.CheckedChanged += new System.EventHandler(this.checkBox_SettingMySelf_CheckedChanged);
            // 
            // panel_SettingRefreshRate
            // 
            this.panel_SettingRefreshRate.Controls.Add(this.label_CustomRefreshRate);
            this.panel_SettingRefreshRate.Controls.Add(this.numericUpDown_SettingRefreshRate);
            this.panel_SettingRefreshRate.Controls.Add(this.label_CustomRefreshRateRange);
            this.panel_SettingRefreshRate.Location = new System.Drawing.Point(5, 124);
            this.panel_SettingRefreshRate.Name = "panel_SettingRefreshRate";
            this.panel_SettingRefreshRate.Size = new System.Drawing.Size(348, 32);
            this.panel_SettingRefreshRate.TabIndex = 166;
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
            this.numericUpDown_SettingRefreshRate.Location = new System.Drawing.Point(147, 6);
            this.numericUpDown_SettingRefreshRate.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_SettingRefreshRate.Name = "numericUpDown_SettingRefreshRate";
            this.numericUpDown_SettingRefreshRate.Size = new System.Drawing.Size(82, 21);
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
            this.label_CustomRefreshRateRange.Location = new System.Drawing.Point(260, 4);
            this.label_CustomRefreshRateRange.Name = "label_CustomRefreshRateRange";
            this.label_CustomRefreshRateRange.Size = new System.Drawing.Size(67, 20);
            this.label_CustomRefreshRateRange.TabIndex = 99;
            this.label_CustomRefreshRateRange.Text = "(0~1023) ";
            this.label_CustomRefreshRateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GrayScale
            // 
            this.textBox_GrayScale.Enabled = false;
            this.textBox_GrayScale.Location = new System.Drawing.Point(150, 46);
            this.textBox_GrayScale.Name = "textBox_GrayScale";
            this.textBox_GrayScale.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayScale.TabIndex = 155;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(6, 100);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(150, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(150, 98);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.ComboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new System.Drawing.Point(260, 17);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new System.Drawing.Size(51, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(6, 17);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(6, 43);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(150, 76);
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
            this.groupBox_DataClock.Size = new System.Drawing.Size(359, 100);
            this.groupBox_DataClock.TabIndex = 149;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(260, 71);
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(150, 71);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(150, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(260, 20);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ.TabIndex = 95;
            this.label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(150, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.ComboBox_ShiftClock_SelectedIndexChanged);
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
            // comboBox_PartFrequencyP
            // 
            this.comboBox_PartFrequencyP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PartFrequencyP.FormattingEnabled = true;
            this.comboBox_PartFrequencyP.Location = new System.Drawing.Point(153, 40);
            this.comboBox_PartFrequencyP.Name = "comboBox_PartFrequencyP";
            this.comboBox_PartFrequencyP.Size = new System.Drawing.Size(83, 20);
            this.comboBox_PartFrequencyP.TabIndex = 153;
            this.comboBox_PartFrequencyP.SelectedIndexChanged += new System.EventHandler(this.ComboBox_PartFrequencyP_SelectedIndexChanged);
            // 
            // label_P
            // 
            this.label_P.AutoEllipsis = true;
            this.label_P.Location = new System.Drawing.Point(10, 41);
            this.label_P.Name = "label_P";
            this.label_P.Size = new System.Drawing.Size(83, 20);
            this.label_P.TabIndex = 148;
            this.label_P.Text = "P:";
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
            this.label4.Location = new System.Drawing.Point(251, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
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
            this.groupBox_GrayClock.Controls.Add(this.label_DisplayGrayQ);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_DisplayGrayQ);
            this.groupBox_GrayClock.Controls.Add(this.check_InterpolationFrameMode);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_PartFrequencyM);
            this.groupBox_GrayClock.Controls.Add(this.label_P);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_PartFrequencyP);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(391, 13);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(334, 140);
            this.groupBox_GrayClock.TabIndex = 158;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // label_DisplayGrayQ
            // 
            this.label_DisplayGrayQ.AutoEllipsis = true;
            this.label_DisplayGrayQ.Location = new System.Drawing.Point(10, 94);
            this.label_DisplayGrayQ.Name = "label_DisplayGrayQ";
            this.label_DisplayGrayQ.Size = new System.Drawing.Size(105, 20);
            this.label_DisplayGrayQ.TabIndex = 438;
            this.label_DisplayGrayQ.Text = "显示灰度系数Q:";
            // 
            // comboBox_DisplayGrayQ
            // 
            this.comboBox_DisplayGrayQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DisplayGrayQ.FormattingEnabled = true;
            this.comboBox_DisplayGrayQ.Location = new System.Drawing.Point(153, 93);
            this.comboBox_DisplayGrayQ.Name = "comboBox_DisplayGrayQ";
            this.comboBox_DisplayGrayQ.Size = new System.Drawing.Size(83, 20);
            this.comboBox_DisplayGrayQ.TabIndex = 439;
            this.comboBox_DisplayGrayQ.SelectedIndexChanged += new System.EventHandler(this.comboBox_DisplayGrayQ_SelectedIndexChanged);
            // 
            // check_InterpolationFrameMode
            // 
            this.check_InterpolationFrameMode.AutoEllipsis = true;
            this.check_InterpolationFrameMode.Location = new System.Drawing.Point(10, 118);
            this.check_InterpolationFrameMode.Name = "check_InterpolationFrameMode";
            this.check_InterpolationFrameMode.Size = new System.Drawing.Size(105, 18);
            this.check_InterpolationFrameMode.TabIndex = 437;
            this.check_InterpolationFrameMode.Text = "插帧模式";
            this.check_InterpolationFrameMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.check_InterpolationFrameMode.UseVisualStyleBackColor = true;
            this.check_InterpolationFrameMode.CheckedChanged += new System.EventHandler(this.check_InterpolationFrameMode_CheckedChanged);
            // 
            // label_M
            // 
            this.label_M.AutoEllipsis = true;
            this.label_M.Location = new System.Drawing.Point(10, 67);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(83, 20);
            this.label_M.TabIndex = 162;
            this.label_M.Text = "M:";
            // 
            // comboBox_PartFrequencyM
            // 
            this.comboBox_PartFrequencyM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PartFrequencyM.FormattingEnabled = true;
            this.comboBox_PartFrequencyM.Location = new System.Drawing.Point(153, 66);
            this.comboBox_PartFrequencyM.Name = "comboBox_PartFrequencyM";
            this.comboBox_PartFrequencyM.Size = new System.Drawing.Size(83, 20);
            this.comboBox_PartFrequencyM.TabIndex = 163;
            this.comboBox_PartFrequencyM.SelectedIndexChanged += new System.EventHandler(this.comboBox_PartFerquencyM_SelectedIndexChanged);
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(381, 158);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 122);
            this.uC_CapabilityDecode1.TabIndex = 159;
            // 
            // UC_Capability_ICND3069
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ICND3069";
            this.Size = new System.Drawing.Size(735, 288);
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
        private System.Windows.Forms.Label label_HZ;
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
        private Nova.Control.ComboBoxWithTooltip comboBox_PartFrequencyP;
        private System.Windows.Forms.Label label_P;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.Label label_M;
        private Nova.Control.ComboBoxWithTooltip comboBox_PartFrequencyM;
        private System.Windows.Forms.TextBox textBox_GrayScale;
        private System.Windows.Forms.CheckBox checkBox_SettingMySelf;
        private System.Windows.Forms.Panel panel_SettingRefreshRate;
        private System.Windows.Forms.Label label_CustomRefreshRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_SettingRefreshRate;
        private System.Windows.Forms.Label label_CustomRefreshRateRange;
        private System.Windows.Forms.CheckBox check_InterpolationFrameMode;
        private System.Windows.Forms.Label label_DisplayGrayQ;
        private Nova.Control.ComboBoxWithTooltip comboBox_DisplayGrayQ;
    }
}
