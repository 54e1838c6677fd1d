namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipRT5977
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxWithTooltip_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.ComboBox_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_GclkTemp = new Nova.Control.ComboBoxWithTooltip();
            this.label_GclkTemp = new System.Windows.Forms.Label();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.numericUpDown_GrayDepth = new System.Windows.Forms.NumericUpDown();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(109, 43);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(83, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 266;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_TextChanged);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(203, 43);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(75, 19);
            this.label_GCLKOccupyLable.TabIndex = 268;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(8, 47);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(84, 20);
            this.label_GCLKOccupy.TabIndex = 267;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(109, 69);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 264;
            this.numericUpDown_GCLKPhase.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GCLKPhase_ValueChanged);
            // 
            // label__GCLKPhase
            // 
            this.label__GCLKPhase.AutoEllipsis = true;
            this.label__GCLKPhase.Location = new System.Drawing.Point(203, 69);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(65, 20);
            this.label__GCLKPhase.TabIndex = 265;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(8, 73);
            this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
            this.label__GCLKPhaseLable.Size = new System.Drawing.Size(84, 20);
            this.label__GCLKPhaseLable.TabIndex = 263;
            this.label__GCLKPhaseLable.Text = "GCLK相位:";
            this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(208, 17);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(68, 20);
            this.label_GCLKMHZ50.TabIndex = 247;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(109, 17);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(83, 20);
            this.comboBox_gclkFreq.TabIndex = 226;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(8, 21);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(84, 20);
            this.label_gclkFreq50.TabIndex = 246;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(6, 46);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(95, 20);
            this.label_GrayScale50.TabIndex = 230;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(199, 17);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 229;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(6, 17);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(95, 20);
            this.label_LEDRefreshRate50.TabIndex = 228;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(107, 112);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(6, 109);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(95, 20);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";

            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(298, 117);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 184);
            this.uC_CapabilityDecode1.TabIndex = 399;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 3);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(289, 108);
            this.groupBox_DataClock.TabIndex = 400;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(6, 49);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 234;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(6, 24);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(96, 74);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 336;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(6, 74);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
            this.label_Occupy50.TabIndex = 232;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(96, 49);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Phase.TabIndex = 335;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(183, 78);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(96, 24);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 334;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(183, 26);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(70, 20);
            this.label_MHZ50.TabIndex = 235;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupyLable);
            this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhaseLable);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhase);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(306, 3);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(318, 108);
            this.groupBox_GrayClock.TabIndex = 401;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.ComboBox_GclkTemp);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkTemp);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 117);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(289, 132);
            this.groupBox_PerformanceParameter.TabIndex = 402;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // ComboBox_GrayDepth
            // 
            this.ComboBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_GrayDepth.FormattingEnabled = true;
            this.ComboBox_GrayDepth.Location = new System.Drawing.Point(106, 46);
            this.ComboBox_GrayDepth.Name = "ComboBox_GrayDepth";
            this.ComboBox_GrayDepth.Size = new System.Drawing.Size(84, 20);
            this.ComboBox_GrayDepth.TabIndex = 700;
            this.ComboBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.ComboBox_GrayDepth_SelectedIndexChanged);
            // 
            // ComboBox_GclkTemp
            // 
            this.ComboBox_GclkTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_GclkTemp.FormattingEnabled = true;
            this.ComboBox_GclkTemp.Location = new System.Drawing.Point(106, 75);
            this.ComboBox_GclkTemp.Name = "ComboBox_GclkTemp";
            this.ComboBox_GclkTemp.Size = new System.Drawing.Size(84, 20);
            this.ComboBox_GclkTemp.TabIndex = 699;
            this.ComboBox_GclkTemp.SelectedIndexChanged += new System.EventHandler(this.ComboBox_GclkTemp_SelectedIndexChanged);
            // 
            // label_GclkTemp
            // 
            this.label_GclkTemp.AutoEllipsis = true;
            this.label_GclkTemp.Location = new System.Drawing.Point(7, 75);
            this.label_GclkTemp.Name = "label_GclkTemp";
            this.label_GclkTemp.Size = new System.Drawing.Size(95, 20);
            this.label_GclkTemp.TabIndex = 698;
            this.label_GclkTemp.Text = "GclkTemp：";
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(106, 46);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.ReadOnly = true;
            this.textBox_GrayDepth.Size = new System.Drawing.Size(83, 21);
            this.textBox_GrayDepth.TabIndex = 693;
            this.textBox_GrayDepth.Visible = false;
            // 
            // numericUpDown_GrayDepth
            // 
            this.numericUpDown_GrayDepth.Location = new System.Drawing.Point(107, 46);
            this.numericUpDown_GrayDepth.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.Minimum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.Name = "numericUpDown_GrayDepth";
            this.numericUpDown_GrayDepth.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GrayDepth.TabIndex = 403;
            this.numericUpDown_GrayDepth.Value = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_GrayDepth.ValueChanged += new System.EventHandler(this.numericUpDown_grayLow_ValueChanged);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(106, 17);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.ReadOnly = true;
            this.textBox_RefreshRate.Size = new System.Drawing.Size(84, 21);
            this.textBox_RefreshRate.TabIndex = 370;
            // 
            // UC_Capability_ChipRT5977
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Name = "UC_Capability_ChipRT5977";
            this.Size = new System.Drawing.Size(639, 312);
            this.Load += new System.EventHandler(this.UC_Capability_RT5977_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupyLable;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseLable;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_ShiftClock50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_MHZ50;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox textBox_RefreshRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayDepth;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private Nova.Control.ComboBoxWithTooltip ComboBox_GclkTemp;
        private System.Windows.Forms.Label label_GclkTemp;
        private Nova.Control.ComboBoxWithTooltip ComboBox_GrayDepth;
    }
}
