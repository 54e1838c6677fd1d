namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipDP3265
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.label_GrayClockR = new System.Windows.Forms.Label();
            this.label_GrayClockP = new System.Windows.Forms.Label();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.comboBox_GrayClockPMN = new Nova.Control.ComboBoxWithTooltip();
            this.label4 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_GclkNumLinesUint = new System.Windows.Forms.Label();
            this.label_GclkNumLines = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
            this.numericUpDown_GclkNumLines = new System.Windows.Forms.NumericUpDown();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.comboBox_SingleOrDoubleEdge = new Nova.Control.ComboBoxWithTooltip();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_SingleOrDoubleEdge = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.textBox_HighGrayIndependentRefresh = new System.Windows.Forms.TextBox();
            this.label_HighGrayIndependentRefreshRange = new System.Windows.Forms.Label();
            this.NumericUpDown_HighGrayIndependentRefresh = new System.Windows.Forms.NumericUpDown();
            this.CheckBox_HighGrayIndependentRefreshEnable = new System.Windows.Forms.CheckBox();
            this.ComboBox_HighGrayIndependentRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.label_HighGrayIndependentRefresh = new System.Windows.Forms.Label();
            this.groupBox_HighGray = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkNumLines)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_HighGrayIndependentRefresh)).BeginInit();
            this.groupBox_HighGray.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockR);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockPMN);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(334, 5);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(354, 65);
            this.groupBox_GrayClock.TabIndex = 162;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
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
            // textBox_gclkFreq
            // 
            this.textBox_gclkFreq.Enabled = false;
            this.textBox_gclkFreq.Location = new System.Drawing.Point(188, 16);
            this.textBox_gclkFreq.Name = "textBox_gclkFreq";
            this.textBox_gclkFreq.Size = new System.Drawing.Size(90, 21);
            this.textBox_gclkFreq.TabIndex = 147;
            this.textBox_gclkFreq.TextChanged += new System.EventHandler(this.textBox_gclkFreq_TextChanged);
            // 
            // comboBox_GrayClockPMN
            // 
            this.comboBox_GrayClockPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockPMN.FormattingEnabled = true;
            this.comboBox_GrayClockPMN.Location = new System.Drawing.Point(189, 42);
            this.comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            this.comboBox_GrayClockPMN.Size = new System.Drawing.Size(89, 20);
            this.comboBox_GrayClockPMN.TabIndex = 153;
            this.comboBox_GrayClockPMN.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayClockPMN_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(284, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 18);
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
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkNumLinesUint);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_SingleOrDoubleEdge);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_SingleOrDoubleEdge);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 111);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(325, 148);
            this.groupBox_PerformanceParameter.TabIndex = 160;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_GclkNumLinesUint
            // 
            this.label_GclkNumLinesUint.AutoEllipsis = true;
            this.label_GclkNumLinesUint.Location = new System.Drawing.Point(202, 70);
            this.label_GclkNumLinesUint.Name = "label_GclkNumLinesUint";
            this.label_GclkNumLinesUint.Size = new System.Drawing.Size(48, 20);
            this.label_GclkNumLinesUint.TabIndex = 283;
            this.label_GclkNumLinesUint.Text = "*4";
            this.label_GclkNumLinesUint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GclkNumLines
            // 
            this.label_GclkNumLines.AutoEllipsis = true;
            this.label_GclkNumLines.Location = new System.Drawing.Point(9, 71);
            this.label_GclkNumLines.Name = "label_GclkNumLines";
            this.label_GclkNumLines.Size = new System.Drawing.Size(83, 12);
            this.label_GclkNumLines.TabIndex = 282;
            this.label_GclkNumLines.Text = "行Gclk个数";
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(115, 40);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.numTextBox_GrayScale.TabIndex = 147;
            // 
            // numericUpDown_GclkNumLines
            // 
            this.numericUpDown_GclkNumLines.Location = new System.Drawing.Point(114, 69);
            this.numericUpDown_GclkNumLines.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_GclkNumLines.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GclkNumLines.Name = "numericUpDown_GclkNumLines";
            this.numericUpDown_GclkNumLines.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GclkNumLines.TabIndex = 281;
            this.numericUpDown_GclkNumLines.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GclkNumLines.ValueChanged += new System.EventHandler(this.numericUpDown_GclkNumLines_ValueChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 13);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new System.Drawing.Point(207, 15);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new System.Drawing.Size(51, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // comboBox_SingleOrDoubleEdge
            // 
            this.comboBox_SingleOrDoubleEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SingleOrDoubleEdge.FormattingEnabled = true;
            this.comboBox_SingleOrDoubleEdge.Location = new System.Drawing.Point(114, 125);
            this.comboBox_SingleOrDoubleEdge.Name = "comboBox_SingleOrDoubleEdge";
            this.comboBox_SingleOrDoubleEdge.Size = new System.Drawing.Size(82, 20);
            this.comboBox_SingleOrDoubleEdge.TabIndex = 378;
            this.comboBox_SingleOrDoubleEdge.Visible = false;
            this.comboBox_SingleOrDoubleEdge.SelectedIndexChanged += new System.EventHandler(this.comboBox_SingleOrDoubleEdge_SelectedIndexChanged);
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(9, 40);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(117, 101);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SingleOrDoubleEdge
            // 
            this.label_SingleOrDoubleEdge.AutoEllipsis = true;
            this.label_SingleOrDoubleEdge.Location = new System.Drawing.Point(9, 125);
            this.label_SingleOrDoubleEdge.Name = "label_SingleOrDoubleEdge";
            this.label_SingleOrDoubleEdge.Size = new System.Drawing.Size(87, 20);
            this.label_SingleOrDoubleEdge.TabIndex = 110;
            this.label_SingleOrDoubleEdge.Text = "单双沿选择:";
            this.label_SingleOrDoubleEdge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_SingleOrDoubleEdge.Visible = false;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.AutoEllipsis = true;
            this.label_BrightEfficiency.Location = new System.Drawing.Point(9, 95);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 5);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(325, 100);
            this.groupBox_DataClock.TabIndex = 159;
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
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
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
            // textBox_HighGrayIndependentRefresh
            // 
            this.textBox_HighGrayIndependentRefresh.Enabled = false;
            this.textBox_HighGrayIndependentRefresh.Location = new System.Drawing.Point(188, 12);
            this.textBox_HighGrayIndependentRefresh.Name = "textBox_HighGrayIndependentRefresh";
            this.textBox_HighGrayIndependentRefresh.Size = new System.Drawing.Size(90, 21);
            this.textBox_HighGrayIndependentRefresh.TabIndex = 618;
            this.textBox_HighGrayIndependentRefresh.Text = "同步模式";
            // 
            // label_HighGrayIndependentRefreshRange
            // 
            this.label_HighGrayIndependentRefreshRange.AutoEllipsis = true;
            this.label_HighGrayIndependentRefreshRange.Location = new System.Drawing.Point(284, 44);
            this.label_HighGrayIndependentRefreshRange.Name = "label_HighGrayIndependentRefreshRange";
            this.label_HighGrayIndependentRefreshRange.Size = new System.Drawing.Size(49, 20);
            this.label_HighGrayIndependentRefreshRange.TabIndex = 617;
            this.label_HighGrayIndependentRefreshRange.Text = "(<=256)";
            // 
            // NumericUpDown_HighGrayIndependentRefresh
            // 
            this.NumericUpDown_HighGrayIndependentRefresh.Location = new System.Drawing.Point(188, 39);
            this.NumericUpDown_HighGrayIndependentRefresh.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.NumericUpDown_HighGrayIndependentRefresh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDown_HighGrayIndependentRefresh.Name = "NumericUpDown_HighGrayIndependentRefresh";
            this.NumericUpDown_HighGrayIndependentRefresh.Size = new System.Drawing.Size(90, 21);
            this.NumericUpDown_HighGrayIndependentRefresh.TabIndex = 616;
            this.NumericUpDown_HighGrayIndependentRefresh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDown_HighGrayIndependentRefresh.ValueChanged += new System.EventHandler(this.NumericUpDown_HighGrayIndependentRefresh_ValueChanged);
            // 
            // CheckBox_HighGrayIndependentRefreshEnable
            // 
            this.CheckBox_HighGrayIndependentRefreshEnable.AutoSize = true;
            this.CheckBox_HighGrayIndependentRefreshEnable.Location = new System.Drawing.Point(126, 15);
            this.CheckBox_HighGrayIndependentRefreshEnable.Name = "CheckBox_HighGrayIndependentRefreshEnable";
            this.CheckBox_HighGrayIndependentRefreshEnable.Size = new System.Drawing.Size(15, 14);
            this.CheckBox_HighGrayIndependentRefreshEnable.TabIndex = 615;
            this.CheckBox_HighGrayIndependentRefreshEnable.UseVisualStyleBackColor = true;
            this.CheckBox_HighGrayIndependentRefreshEnable.CheckedChanged += new System.EventHandler(this.CheckBox_HighGrayIndependentRefreshEnable_CheckedChanged);
            // 
            // ComboBox_HighGrayIndependentRefresh
            // 
            this.ComboBox_HighGrayIndependentRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_HighGrayIndependentRefresh.FormattingEnabled = true;
            this.ComboBox_HighGrayIndependentRefresh.Location = new System.Drawing.Point(188, 13);
            this.ComboBox_HighGrayIndependentRefresh.Name = "ComboBox_HighGrayIndependentRefresh";
            this.ComboBox_HighGrayIndependentRefresh.Size = new System.Drawing.Size(90, 20);
            this.ComboBox_HighGrayIndependentRefresh.TabIndex = 614;
            this.ComboBox_HighGrayIndependentRefresh.SelectedIndexChanged += new System.EventHandler(this.ComboBox_HighGrayIndependentRefresh_SelectedIndexChanged);
            // 
            // label_HighGrayIndependentRefresh
            // 
            this.label_HighGrayIndependentRefresh.AutoEllipsis = true;
            this.label_HighGrayIndependentRefresh.Location = new System.Drawing.Point(6, 17);
            this.label_HighGrayIndependentRefresh.Name = "label_HighGrayIndependentRefresh";
            this.label_HighGrayIndependentRefresh.Size = new System.Drawing.Size(114, 20);
            this.label_HighGrayIndependentRefresh.TabIndex = 613;
            this.label_HighGrayIndependentRefresh.Text = "高灰数据独立刷新:";
            // 
            // groupBox_HighGray
            // 
            this.groupBox_HighGray.Controls.Add(this.label_HighGrayIndependentRefresh);
            this.groupBox_HighGray.Controls.Add(this.label_HighGrayIndependentRefreshRange);
            this.groupBox_HighGray.Controls.Add(this.ComboBox_HighGrayIndependentRefresh);
            this.groupBox_HighGray.Controls.Add(this.NumericUpDown_HighGrayIndependentRefresh);
            this.groupBox_HighGray.Controls.Add(this.textBox_HighGrayIndependentRefresh);
            this.groupBox_HighGray.Controls.Add(this.CheckBox_HighGrayIndependentRefreshEnable);
            this.groupBox_HighGray.Location = new System.Drawing.Point(334, 71);
            this.groupBox_HighGray.Name = "groupBox_HighGray";
            this.groupBox_HighGray.Size = new System.Drawing.Size(354, 74);
            this.groupBox_HighGray.TabIndex = 619;
            this.groupBox_HighGray.TabStop = false;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(329, 145);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 136);
            this.uC_CapabilityDecode1.TabIndex = 622;
            // 
            // UC_Capability_ChipDP3265
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_HighGray);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipDP3265";
            this.Size = new System.Drawing.Size(708, 281);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkNumLines)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_HighGrayIndependentRefresh)).EndInit();
            this.groupBox_HighGray.ResumeLayout(false);
            this.groupBox_HighGray.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_GrayClockR;
        private System.Windows.Forms.Label label_GrayClockP;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockPMN;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.Label label_GclkNumLines;
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkNumLines;
        private System.Windows.Forms.Label label_GclkNumLinesUint;
        private System.Windows.Forms.TextBox numTextBox_GrayScale;
        private Nova.Control.ComboBoxWithTooltip comboBox_SingleOrDoubleEdge;
        private System.Windows.Forms.Label label_SingleOrDoubleEdge;
        private System.Windows.Forms.TextBox textBox_HighGrayIndependentRefresh;
        private System.Windows.Forms.Label label_HighGrayIndependentRefreshRange;
        private System.Windows.Forms.NumericUpDown NumericUpDown_HighGrayIndependentRefresh;
        private System.Windows.Forms.CheckBox CheckBox_HighGrayIndependentRefreshEnable;
        private Nova.Control.ComboBoxWithTooltip ComboBox_HighGrayIndependentRefresh;
        private System.Windows.Forms.Label label_HighGrayIndependentRefresh;
        private System.Windows.Forms.GroupBox groupBox_HighGray;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
    }
}
