namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_DP3265Series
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
            this.label1 = new System.Windows.Forms.Label();
            this.label_GclkNumLines = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
            this.numericUpDown_GclkNumLines = new System.Windows.Forms.NumericUpDown();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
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
            this.label_LineBlanking = new System.Windows.Forms.Label();
            this.numUD_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.label_lineCP = new System.Windows.Forms.Label();
            this.label_lineCPCount = new System.Windows.Forms.Label();
            this.numUD_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.label_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.numUD_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.numUD_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.label_TDelay = new System.Windows.Forms.Label();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            this.panel_Decode2019 = new System.Windows.Forms.Panel();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numUD_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.panel_Decode2012 = new System.Windows.Forms.Panel();
            this.numUD_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numUD_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.panel_5958Decode = new System.Windows.Forms.Panel();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.numUD_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numUD_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numUD_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.numUD_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_SatrtScan2 = new System.Windows.Forms.Label();
            this.numUD_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.comboBox_EliminationMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_EliminationMode = new System.Windows.Forms.Label();
            this.groupBox_HighGray = new System.Windows.Forms.GroupBox();
            this.label_HighGrayIndependentRefresh = new System.Windows.Forms.Label();
            this.label_HighGrayIndependentRefreshRange = new System.Windows.Forms.Label();
            this.NumericUpDown_HighGrayIndependentRefresh = new System.Windows.Forms.NumericUpDown();
            this.CheckBox_HighGrayIndependentRefreshEnable = new System.Windows.Forms.CheckBox();
            this.ComboBox_HighGrayIndependentRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkNumLines)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TDelayNum)).BeginInit();
            this.groupBox_RowDecoding.SuspendLayout();
            this.panel_Decode2019.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).BeginInit();
            this.panel_Decode2012.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminateMode)).BeginInit();
            this.panel_5958Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation1)).BeginInit();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan1)).BeginInit();
            this.groupBox_HighGray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_HighGrayIndependentRefresh)).BeginInit();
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
            this.label4.Location = new System.Drawing.Point(286, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 18);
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
            this.groupBox_PerformanceParameter.Controls.Add(this.label1);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 111);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(325, 126);
            this.groupBox_PerformanceParameter.TabIndex = 160;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(202, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 20);
            this.label1.TabIndex = 283;
            this.label1.Text = "*4";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            128,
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
            // label_BrightEfficiency
            // 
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
            // label_LineBlanking
            // 
            this.label_LineBlanking.AutoEllipsis = true;
            this.label_LineBlanking.Location = new System.Drawing.Point(6, 16);
            this.label_LineBlanking.Name = "label_LineBlanking";
            this.label_LineBlanking.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking.TabIndex = 141;
            this.label_LineBlanking.Text = "行消隐时间:";
            this.label_LineBlanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineBlank
            // 
            this.numUD_lineBlank.Location = new System.Drawing.Point(153, 16);
            this.numUD_lineBlank.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numUD_lineBlank.Name = "numUD_lineBlank";
            this.numUD_lineBlank.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineBlank.TabIndex = 140;
            this.numUD_lineBlank.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUD_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(243, 16);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(67, 20);
            this.label_blankTimeUnit.TabIndex = 142;
            this.label_blankTimeUnit.Text = "ms";
            // 
            // label_lineCP
            // 
            this.label_lineCP.AutoEllipsis = true;
            this.label_lineCP.Location = new System.Drawing.Point(6, 41);
            this.label_lineCP.Name = "label_lineCP";
            this.label_lineCP.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP.TabIndex = 144;
            this.label_lineCP.Text = "换行时刻:";
            this.label_lineCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCPCount
            // 
            this.label_lineCPCount.AutoEllipsis = true;
            this.label_lineCPCount.Location = new System.Drawing.Point(243, 41);
            this.label_lineCPCount.Name = "label_lineCPCount";
            this.label_lineCPCount.Size = new System.Drawing.Size(69, 20);
            this.label_lineCPCount.TabIndex = 145;
            this.label_lineCPCount.Text = "(0~9)";
            this.label_lineCPCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineOccation
            // 
            this.numUD_lineOccation.Location = new System.Drawing.Point(153, 41);
            this.numUD_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_lineOccation.Name = "numUD_lineOccation";
            this.numUD_lineOccation.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineOccation.TabIndex = 143;
            this.numUD_lineOccation.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUD_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(4, 68);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 148;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax
            // 
            this.label_ctrlEndPointMax.AutoEllipsis = true;
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(243, 68);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(67, 20);
            this.label_ctrlEndPointMax.TabIndex = 149;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_ctrlEndPoint
            // 
            this.numUD_ctrlEndPoint.Location = new System.Drawing.Point(154, 68);
            this.numUD_ctrlEndPoint.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint.Name = "numUD_ctrlEndPoint";
            this.numUD_ctrlEndPoint.Size = new System.Drawing.Size(82, 21);
            this.numUD_ctrlEndPoint.TabIndex = 147;
            this.numUD_ctrlEndPoint.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint_ValueChanged);
            // 
            // numUD_TDelayNum
            // 
            this.numUD_TDelayNum.Location = new System.Drawing.Point(522, 271);
            this.numUD_TDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_TDelayNum.Name = "numUD_TDelayNum";
            this.numUD_TDelayNum.Size = new System.Drawing.Size(90, 21);
            this.numUD_TDelayNum.TabIndex = 279;
            this.numUD_TDelayNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_TDelayNum.ValueChanged += new System.EventHandler(this.numUD_TDelayNum_ValueChanged);
            // 
            // label_TDelay
            // 
            this.label_TDelay.AutoEllipsis = true;
            this.label_TDelay.Location = new System.Drawing.Point(340, 273);
            this.label_TDelay.Name = "label_TDelay";
            this.label_TDelay.Size = new System.Drawing.Size(83, 12);
            this.label_TDelay.TabIndex = 280;
            this.label_TDelay.Text = "换行时刻微调:";
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(618, 276);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 281;
            this.label_TDelayNum.Text = "(1~9)";
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.numUD_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPointMax);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.numUD_lineOccation);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCPCount);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCP);
            this.groupBox_RowDecoding.Controls.Add(this.label_blankTimeUnit);
            this.groupBox_RowDecoding.Controls.Add(this.numUD_lineBlank);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineBlanking);
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(334, 156);
            this.groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            this.groupBox_RowDecoding.Size = new System.Drawing.Size(325, 102);
            this.groupBox_RowDecoding.TabIndex = 161;
            this.groupBox_RowDecoding.TabStop = false;
            this.groupBox_RowDecoding.Text = "行译码";
            // 
            // panel_Decode2019
            // 
            this.panel_Decode2019.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.panel_Decode2019.Controls.Add(this.numUD_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.panel_Decode2019.Location = new System.Drawing.Point(11, 342);
            this.panel_Decode2019.Name = "panel_Decode2019";
            this.panel_Decode2019.Size = new System.Drawing.Size(317, 64);
            this.panel_Decode2019.TabIndex = 383;
            this.panel_Decode2019.Visible = false;
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(150, 11);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 240;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.cB_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numUD_ShadowEliminationPotentialLevel
            // 
            this.numUD_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(149, 37);
            this.numUD_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ShadowEliminationPotentialLevel.Name = "numUD_ShadowEliminationPotentialLevel";
            this.numUD_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(93, 21);
            this.numUD_ShadowEliminationPotentialLevel.TabIndex = 239;
            this.numUD_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numUD_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(1, 38);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 237;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            this.label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(3, 11);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 238;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Decode2012
            // 
            this.panel_Decode2012.Controls.Add(this.numUD_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.label_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.numUD_EliminateMode);
            this.panel_Decode2012.Controls.Add(this.label_EliminateMode);
            this.panel_Decode2012.Location = new System.Drawing.Point(11, 273);
            this.panel_Decode2012.Name = "panel_Decode2012";
            this.panel_Decode2012.Size = new System.Drawing.Size(317, 62);
            this.panel_Decode2012.TabIndex = 382;
            this.panel_Decode2012.Visible = false;
            // 
            // numUD_EliminatePotential
            // 
            this.numUD_EliminatePotential.Location = new System.Drawing.Point(148, 34);
            this.numUD_EliminatePotential.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_EliminatePotential.Name = "numUD_EliminatePotential";
            this.numUD_EliminatePotential.Size = new System.Drawing.Size(94, 21);
            this.numUD_EliminatePotential.TabIndex = 245;
            this.numUD_EliminatePotential.ValueChanged += new System.EventHandler(this.numUD_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(5, 35);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(69, 20);
            this.label_EliminatePotential.TabIndex = 244;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_EliminateMode
            // 
            this.numUD_EliminateMode.Location = new System.Drawing.Point(148, 7);
            this.numUD_EliminateMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_EliminateMode.Name = "numUD_EliminateMode";
            this.numUD_EliminateMode.Size = new System.Drawing.Size(94, 21);
            this.numUD_EliminateMode.TabIndex = 243;
            this.numUD_EliminateMode.ValueChanged += new System.EventHandler(this.numUD_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(7, 10);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(80, 20);
            this.label_EliminateMode.TabIndex = 242;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_5958Decode
            // 
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPointMax1);
            this.panel_5958Decode.Controls.Add(this.numUD_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_lineCP51);
            this.panel_5958Decode.Controls.Add(this.numUD_lineOccation1);
            this.panel_5958Decode.Controls.Add(this.label_lineCPCount501);
            this.panel_5958Decode.Location = new System.Drawing.Point(336, 299);
            this.panel_5958Decode.Name = "panel_5958Decode";
            this.panel_5958Decode.Size = new System.Drawing.Size(352, 69);
            this.panel_5958Decode.TabIndex = 381;
            this.panel_5958Decode.Visible = false;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(6, 13);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 246;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(281, 10);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(62, 20);
            this.label_ctrlEndPointMax1.TabIndex = 247;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_ctrlEndPoint1
            // 
            this.numUD_ctrlEndPoint1.Location = new System.Drawing.Point(187, 11);
            this.numUD_ctrlEndPoint1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.Name = "numUD_ctrlEndPoint1";
            this.numUD_ctrlEndPoint1.Size = new System.Drawing.Size(89, 21);
            this.numUD_ctrlEndPoint1.TabIndex = 245;
            this.numUD_ctrlEndPoint1.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numUD_ctrlEndPoint1_ValueChanged);
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(8, 35);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 249;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineOccation1
            // 
            this.numUD_lineOccation1.Location = new System.Drawing.Point(187, 40);
            this.numUD_lineOccation1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_lineOccation1.Name = "numUD_lineOccation1";
            this.numUD_lineOccation1.Size = new System.Drawing.Size(89, 21);
            this.numUD_lineOccation1.TabIndex = 248;
            this.numUD_lineOccation1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUD_lineOccation1.ValueChanged += new System.EventHandler(this.numUD_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(281, 41);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(60, 20);
            this.label_lineCPCount501.TabIndex = 250;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numUD_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.numUD_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_SatrtScan2);
            this.panel_9739Decode.Controls.Add(this.numUD_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Location = new System.Drawing.Point(336, 378);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(325, 84);
            this.panel_9739Decode.TabIndex = 380;
            this.panel_9739Decode.Visible = false;
            // 
            // numUD_LineBlankVoltage
            // 
            this.numUD_LineBlankVoltage.Location = new System.Drawing.Point(142, 54);
            this.numUD_LineBlankVoltage.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_LineBlankVoltage.Name = "numUD_LineBlankVoltage";
            this.numUD_LineBlankVoltage.Size = new System.Drawing.Size(92, 21);
            this.numUD_LineBlankVoltage.TabIndex = 211;
            this.numUD_LineBlankVoltage.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numUD_LineBlankVoltage_ValueChanged);
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(4, 55);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(80, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_StartScan2
            // 
            this.numUD_StartScan2.Location = new System.Drawing.Point(142, 28);
            this.numUD_StartScan2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan2.Name = "numUD_StartScan2";
            this.numUD_StartScan2.Size = new System.Drawing.Size(93, 21);
            this.numUD_StartScan2.TabIndex = 216;
            this.numUD_StartScan2.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan2.ValueChanged += new System.EventHandler(this.numUD_StartScan2_ValueChanged);
            // 
            // label_SatrtScan2
            // 
            this.label_SatrtScan2.AutoEllipsis = true;
            this.label_SatrtScan2.Location = new System.Drawing.Point(5, 30);
            this.label_SatrtScan2.Name = "label_SatrtScan2";
            this.label_SatrtScan2.Size = new System.Drawing.Size(78, 20);
            this.label_SatrtScan2.TabIndex = 215;
            this.label_SatrtScan2.Text = "起始扫描2:";
            this.label_SatrtScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_StartScan1
            // 
            this.numUD_StartScan1.Location = new System.Drawing.Point(141, 4);
            this.numUD_StartScan1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan1.Name = "numUD_StartScan1";
            this.numUD_StartScan1.Size = new System.Drawing.Size(93, 21);
            this.numUD_StartScan1.TabIndex = 212;
            this.numUD_StartScan1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_StartScan1.ValueChanged += new System.EventHandler(this.numUD_StartScan1_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(4, 4);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(76, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_EliminationMode
            // 
            this.comboBox_EliminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EliminationMode.FormattingEnabled = true;
            this.comboBox_EliminationMode.Location = new System.Drawing.Point(137, 243);
            this.comboBox_EliminationMode.Name = "comboBox_EliminationMode";
            this.comboBox_EliminationMode.Size = new System.Drawing.Size(82, 20);
            this.comboBox_EliminationMode.TabIndex = 378;
            this.comboBox_EliminationMode.Visible = false;
            this.comboBox_EliminationMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EliminationMode_SelectedIndexChanged);
            // 
            // label_EliminationMode
            // 
            this.label_EliminationMode.AutoEllipsis = true;
            this.label_EliminationMode.Location = new System.Drawing.Point(9, 243);
            this.label_EliminationMode.Name = "label_EliminationMode";
            this.label_EliminationMode.Size = new System.Drawing.Size(84, 20);
            this.label_EliminationMode.TabIndex = 379;
            this.label_EliminationMode.Text = "消隐模式:";
            this.label_EliminationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_EliminationMode.Visible = false;
            // 
            // groupBox_HighGray
            // 
            this.groupBox_HighGray.Controls.Add(this.label_HighGrayIndependentRefresh);
            this.groupBox_HighGray.Controls.Add(this.label_HighGrayIndependentRefreshRange);
            this.groupBox_HighGray.Controls.Add(this.NumericUpDown_HighGrayIndependentRefresh);
            this.groupBox_HighGray.Controls.Add(this.CheckBox_HighGrayIndependentRefreshEnable);
            this.groupBox_HighGray.Controls.Add(this.ComboBox_HighGrayIndependentRefresh);
            this.groupBox_HighGray.Location = new System.Drawing.Point(334, 76);
            this.groupBox_HighGray.Name = "groupBox_HighGray";
            this.groupBox_HighGray.Size = new System.Drawing.Size(354, 74);
            this.groupBox_HighGray.TabIndex = 620;
            this.groupBox_HighGray.TabStop = false;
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
            // 
            // CheckBox_HighGrayIndependentRefreshEnable
            // 
            this.CheckBox_HighGrayIndependentRefreshEnable.AutoSize = true;
            this.CheckBox_HighGrayIndependentRefreshEnable.Location = new System.Drawing.Point(126, 15);
            this.CheckBox_HighGrayIndependentRefreshEnable.Name = "CheckBox_HighGrayIndependentRefreshEnable";
            this.CheckBox_HighGrayIndependentRefreshEnable.Size = new System.Drawing.Size(48, 16);
            this.CheckBox_HighGrayIndependentRefreshEnable.TabIndex = 615;
            this.CheckBox_HighGrayIndependentRefreshEnable.Text = "启用";
            this.CheckBox_HighGrayIndependentRefreshEnable.UseVisualStyleBackColor = true;
            // 
            // ComboBox_HighGrayIndependentRefresh
            // 
            this.ComboBox_HighGrayIndependentRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_HighGrayIndependentRefresh.FormattingEnabled = true;
            this.ComboBox_HighGrayIndependentRefresh.Location = new System.Drawing.Point(188, 13);
            this.ComboBox_HighGrayIndependentRefresh.Name = "ComboBox_HighGrayIndependentRefresh";
            this.ComboBox_HighGrayIndependentRefresh.Size = new System.Drawing.Size(90, 20);
            this.ComboBox_HighGrayIndependentRefresh.TabIndex = 614;
            // 
            // UC_Capability_DP3265Series
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_HighGray);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.panel_Decode2019);
            this.Controls.Add(this.label_TDelay);
            this.Controls.Add(this.numUD_TDelayNum);
            this.Controls.Add(this.panel_Decode2012);
            this.Controls.Add(this.panel_5958Decode);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.comboBox_EliminationMode);
            this.Controls.Add(this.label_EliminationMode);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_RowDecoding);
            this.Name = "UC_Capability_DP3265Series";
            this.Size = new System.Drawing.Size(706, 477);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkNumLines)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TDelayNum)).EndInit();
            this.groupBox_RowDecoding.ResumeLayout(false);
            this.panel_Decode2019.ResumeLayout(false);
            this.panel_Decode2019.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).EndInit();
            this.panel_Decode2012.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminateMode)).EndInit();
            this.panel_5958Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation1)).EndInit();
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan1)).EndInit();
            this.groupBox_HighGray.ResumeLayout(false);
            this.groupBox_HighGray.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_HighGrayIndependentRefresh)).EndInit();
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
        private System.Windows.Forms.Label label_LineBlanking;
        private System.Windows.Forms.NumericUpDown numUD_lineBlank;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private System.Windows.Forms.Label label_lineCP;
        private System.Windows.Forms.Label label_lineCPCount;
        private System.Windows.Forms.NumericUpDown numUD_lineOccation;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.Label label_ctrlEndPointMax;
        private System.Windows.Forms.NumericUpDown numUD_ctrlEndPoint;
        private System.Windows.Forms.NumericUpDown numUD_TDelayNum;
        private System.Windows.Forms.Label label_TDelay;
        private System.Windows.Forms.Label label_TDelayNum;
        private System.Windows.Forms.GroupBox groupBox_RowDecoding;
        private System.Windows.Forms.Panel panel_Decode2019;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private System.Windows.Forms.NumericUpDown numUD_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.Panel panel_Decode2012;
        private System.Windows.Forms.NumericUpDown numUD_EliminatePotential;
        private System.Windows.Forms.Label label_EliminatePotential;
        private System.Windows.Forms.NumericUpDown numUD_EliminateMode;
        private System.Windows.Forms.Label label_EliminateMode;
        private System.Windows.Forms.Panel panel_5958Decode;
        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.NumericUpDown numUD_ctrlEndPoint1;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.NumericUpDown numUD_lineOccation1;
        private System.Windows.Forms.Label label_lineCPCount501;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.NumericUpDown numUD_LineBlankVoltage;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private System.Windows.Forms.NumericUpDown numUD_StartScan2;
        private System.Windows.Forms.Label label_SatrtScan2;
        private System.Windows.Forms.NumericUpDown numUD_StartScan1;
        private System.Windows.Forms.Label label_StartScan1;
        private Nova.Control.ComboBoxWithTooltip comboBox_EliminationMode;
        private System.Windows.Forms.Label label_EliminationMode;
        private System.Windows.Forms.Label label_GclkNumLines;
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkNumLines;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox numTextBox_GrayScale;
        private System.Windows.Forms.GroupBox groupBox_HighGray;
        private System.Windows.Forms.Label label_HighGrayIndependentRefresh;
        private System.Windows.Forms.Label label_HighGrayIndependentRefreshRange;
        private System.Windows.Forms.NumericUpDown NumericUpDown_HighGrayIndependentRefresh;
        private System.Windows.Forms.CheckBox CheckBox_HighGrayIndependentRefreshEnable;
        private Nova.Control.ComboBoxWithTooltip ComboBox_HighGrayIndependentRefresh;
    }
}
