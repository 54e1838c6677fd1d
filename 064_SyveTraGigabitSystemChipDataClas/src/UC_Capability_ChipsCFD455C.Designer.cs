namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipsCFD455C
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.comboBox_DCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_DCLKPhase = new Nova.Control.ComboBoxWithTooltip();
            this.label_DCLKMHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_DCLKOccupy = new System.Windows.Forms.Label();
            this.label_DCLKPhase = new System.Windows.Forms.Label();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_DCLKOccupyPercent = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_LineBlankingBeginTime = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlankingBeginTime = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GclkAndDclk = new System.Windows.Forms.CheckBox();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.textBox_GrayScale = new System.Windows.Forms.TextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_RefreshRate1 = new System.Windows.Forms.TextBox();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhaseRange = new System.Windows.Forms.Label();
            this.label_GCLKOccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKMHZ = new System.Windows.Forms.Label();
            this.comboBox_GCLKFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKFreq = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.label_GCLKPhase = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankingBeginTime)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            this.SuspendLayout();
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(8, 66);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(89, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(152, 129);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.AutoEllipsis = true;
            this.label_BrightEfficiency.Location = new System.Drawing.Point(8, 122);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(89, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_DCLKOccupy
            // 
            this.comboBox_DCLKOccupy.FormattingEnabled = true;
            this.comboBox_DCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_DCLKOccupy.Location = new System.Drawing.Point(152, 72);
            this.comboBox_DCLKOccupy.Name = "comboBox_DCLKOccupy";
            this.comboBox_DCLKOccupy.Size = new System.Drawing.Size(82, 20);
            this.comboBox_DCLKOccupy.TabIndex = 97;
            this.comboBox_DCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_DCLKOccupy.TextChanged += new System.EventHandler(this.comboBox_DCLKOccupy_TextChanged);
            this.comboBox_DCLKOccupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_DCLKPhase
            // 
            this.comboBox_DCLKPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DCLKPhase.FormattingEnabled = true;
            this.comboBox_DCLKPhase.Location = new System.Drawing.Point(152, 46);
            this.comboBox_DCLKPhase.Name = "comboBox_DCLKPhase";
            this.comboBox_DCLKPhase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_DCLKPhase.TabIndex = 96;
            this.comboBox_DCLKPhase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_DCLKMHZ
            // 
            this.label_DCLKMHZ.AutoEllipsis = true;
            this.label_DCLKMHZ.Location = new System.Drawing.Point(240, 24);
            this.label_DCLKMHZ.Name = "label_DCLKMHZ";
            this.label_DCLKMHZ.Size = new System.Drawing.Size(56, 20);
            this.label_DCLKMHZ.TabIndex = 95;
            this.label_DCLKMHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(152, 20);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_DCLKOccupy
            // 
            this.label_DCLKOccupy.AutoEllipsis = true;
            this.label_DCLKOccupy.Location = new System.Drawing.Point(10, 71);
            this.label_DCLKOccupy.Name = "label_DCLKOccupy";
            this.label_DCLKOccupy.Size = new System.Drawing.Size(81, 20);
            this.label_DCLKOccupy.TabIndex = 91;
            this.label_DCLKOccupy.Text = "DCLK占空比:";
            this.label_DCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DCLKPhase
            // 
            this.label_DCLKPhase.AutoEllipsis = true;
            this.label_DCLKPhase.Location = new System.Drawing.Point(10, 46);
            this.label_DCLKPhase.Name = "label_DCLKPhase";
            this.label_DCLKPhase.Size = new System.Drawing.Size(84, 20);
            this.label_DCLKPhase.TabIndex = 92;
            this.label_DCLKPhase.Text = "DCLK相位:";
            this.label_DCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock.TabIndex = 90;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DCLKOccupyPercent
            // 
            this.label_DCLKOccupyPercent.AutoEllipsis = true;
            this.label_DCLKOccupyPercent.Location = new System.Drawing.Point(240, 72);
            this.label_DCLKOccupyPercent.Name = "label_DCLKOccupyPercent";
            this.label_DCLKOccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.label_DCLKOccupyPercent.TabIndex = 98;
            this.label_DCLKOccupyPercent.Text = "(25~75) %";
            this.label_DCLKOccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_DCLKOccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_DCLKOccupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_DCLKPhase);
            this.groupBox_DataClock.Controls.Add(this.label_DCLKMHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_DCLKOccupy);
            this.groupBox_DataClock.Controls.Add(this.label_DCLKPhase);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 4);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(312, 103);
            this.groupBox_DataClock.TabIndex = 58;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LineBlankingBeginTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_LineBlankingBeginTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GclkAndDclk);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GclkMutiplier);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate1);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 112);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(312, 198);
            this.groupBox_PerformanceParameter.TabIndex = 62;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_LineBlankingBeginTime
            // 
            this.label_LineBlankingBeginTime.AutoEllipsis = true;
            this.label_LineBlankingBeginTime.Location = new System.Drawing.Point(8, 96);
            this.label_LineBlankingBeginTime.Name = "label_LineBlankingBeginTime";
            this.label_LineBlankingBeginTime.Size = new System.Drawing.Size(105, 20);
            this.label_LineBlankingBeginTime.TabIndex = 370;
            this.label_LineBlankingBeginTime.Text = "行消隐起始时刻:";
            this.label_LineBlankingBeginTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineBlankingBeginTime
            // 
            this.numericUpDown_LineBlankingBeginTime.Location = new System.Drawing.Point(152, 97);
            this.numericUpDown_LineBlankingBeginTime.Maximum = new decimal(new int[] {
            17,
            0,
            0,
            0});
            this.numericUpDown_LineBlankingBeginTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LineBlankingBeginTime.Name = "numericUpDown_LineBlankingBeginTime";
            this.numericUpDown_LineBlankingBeginTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_LineBlankingBeginTime.TabIndex = 371;
            this.numericUpDown_LineBlankingBeginTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LineBlankingBeginTime.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlankingBeginTime_ValueChanged);
            // 
            // checkBox_GclkAndDclk
            // 
            this.checkBox_GclkAndDclk.AutoSize = true;
            this.checkBox_GclkAndDclk.Checked = true;
            this.checkBox_GclkAndDclk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GclkAndDclk.Location = new System.Drawing.Point(6, 168);
            this.checkBox_GclkAndDclk.Name = "checkBox_GclkAndDclk";
            this.checkBox_GclkAndDclk.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkAndDclk.TabIndex = 342;
            this.checkBox_GclkAndDclk.Text = "混频";
            this.checkBox_GclkAndDclk.UseVisualStyleBackColor = true;
            this.checkBox_GclkAndDclk.CheckedChanged += new System.EventHandler(this.checkBox_MixFreq_CheckedChanged);
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(8, 146);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 341;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.CheckedChanged += new System.EventHandler(this.checkBox_DoubleFreq_CheckedChanged);
            // 
            // textBox_GrayScale
            // 
            this.textBox_GrayScale.Enabled = false;
            this.textBox_GrayScale.Location = new System.Drawing.Point(152, 70);
            this.textBox_GrayScale.Name = "textBox_GrayScale";
            this.textBox_GrayScale.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayScale.TabIndex = 155;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 42);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(152, 44);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate1
            // 
            this.numTextBox_RefreshRate1.Enabled = false;
            this.numTextBox_RefreshRate1.Location = new System.Drawing.Point(152, 17);
            this.numTextBox_RefreshRate1.Name = "numTextBox_RefreshRate1";
            this.numTextBox_RefreshRate1.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate1.TabIndex = 146;
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new System.Drawing.Point(243, 18);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new System.Drawing.Size(51, 20);
            this.label_HZ.TabIndex = 149;
            this.label_HZ.Text = "Hz";
            this.label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(8, 18);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate.TabIndex = 148;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhaseRange);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupyPercent);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GCLKFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKPhase);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(321, 4);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(331, 103);
            this.groupBox_GrayClock.TabIndex = 59;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(159, 51);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 266;
            this.numericUpDown_GCLKPhase.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GCLKPhase_ValueChanged);
            // 
            // label__GCLKPhaseRange
            // 
            this.label__GCLKPhaseRange.AutoEllipsis = true;
            this.label__GCLKPhaseRange.Location = new System.Drawing.Point(247, 51);
            this.label__GCLKPhaseRange.Name = "label__GCLKPhaseRange";
            this.label__GCLKPhaseRange.Size = new System.Drawing.Size(65, 20);
            this.label__GCLKPhaseRange.TabIndex = 267;
            this.label__GCLKPhaseRange.Text = "(0~9)";
            this.label__GCLKPhaseRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupyPercent
            // 
            this.label_GCLKOccupyPercent.AutoEllipsis = true;
            this.label_GCLKOccupyPercent.Location = new System.Drawing.Point(247, 77);
            this.label_GCLKOccupyPercent.Name = "label_GCLKOccupyPercent";
            this.label_GCLKOccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.label_GCLKOccupyPercent.TabIndex = 106;
            this.label_GCLKOccupyPercent.Text = "(25~75) %";
            this.label_GCLKOccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GCLKOccupy
            // 
            this.comboBox_GCLKOccupy.FormattingEnabled = true;
            this.comboBox_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_GCLKOccupy.Location = new System.Drawing.Point(159, 76);
            this.comboBox_GCLKOccupy.Name = "comboBox_GCLKOccupy";
            this.comboBox_GCLKOccupy.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GCLKOccupy.TabIndex = 105;
            this.comboBox_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.label_GCLKOccupyPercent_SelectedIndexChanged);
            this.comboBox_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBox_GCLKOccupy_TextChanged);
            // 
            // label_GCLKMHZ
            // 
            this.label_GCLKMHZ.AutoEllipsis = true;
            this.label_GCLKMHZ.Location = new System.Drawing.Point(247, 27);
            this.label_GCLKMHZ.Name = "label_GCLKMHZ";
            this.label_GCLKMHZ.Size = new System.Drawing.Size(56, 20);
            this.label_GCLKMHZ.TabIndex = 103;
            this.label_GCLKMHZ.Text = "MHz";
            // 
            // comboBox_GCLKFreq
            // 
            this.comboBox_GCLKFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCLKFreq.FormattingEnabled = true;
            this.comboBox_GCLKFreq.Location = new System.Drawing.Point(159, 24);
            this.comboBox_GCLKFreq.Name = "comboBox_GCLKFreq";
            this.comboBox_GCLKFreq.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GCLKFreq.TabIndex = 102;
            this.comboBox_GCLKFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_GCLK_SelectedIndexChanged);
            // 
            // label_GCLKFreq
            // 
            this.label_GCLKFreq.AutoEllipsis = true;
            this.label_GCLKFreq.Location = new System.Drawing.Point(4, 22);
            this.label_GCLKFreq.Name = "label_GCLKFreq";
            this.label_GCLKFreq.Size = new System.Drawing.Size(84, 20);
            this.label_GCLKFreq.TabIndex = 99;
            this.label_GCLKFreq.Text = "GCLK频率:";
            this.label_GCLKFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(4, 73);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(81, 20);
            this.label_GCLKOccupy.TabIndex = 100;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKPhase
            // 
            this.label_GCLKPhase.AutoEllipsis = true;
            this.label_GCLKPhase.Location = new System.Drawing.Point(4, 48);
            this.label_GCLKPhase.Name = "label_GCLKPhase";
            this.label_GCLKPhase.Size = new System.Drawing.Size(84, 20);
            this.label_GCLKPhase.TabIndex = 101;
            this.label_GCLKPhase.Text = "GCLK相位:";
            this.label_GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(321, 119);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(341, 111);
            this.uC_CapabilityDecode1.TabIndex = 369;
            // 
            // UC_Capability_ChipsCFD455C
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Name = "UC_Capability_ChipsCFD455C";
            this.Size = new System.Drawing.Size(666, 313);
            this.Load += new System.EventHandler(this.UC_Capability_ChipsCFD455C_Load);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankingBeginTime)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private Nova.Control.ComboBoxWithTooltip comboBox_DCLKOccupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_DCLKPhase;
        private System.Windows.Forms.Label label_DCLKMHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_DCLKOccupy;
        private System.Windows.Forms.Label label_DCLKPhase;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_DCLKOccupyPercent;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate1;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.TextBox textBox_GrayScale;
        private System.Windows.Forms.CheckBox checkBox_GclkAndDclk;
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;
        private System.Windows.Forms.Label label_GCLKOccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKMHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCLKFreq;
        private System.Windows.Forms.Label label_GCLKFreq;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKPhase;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankingBeginTime;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.Label label_LineBlankingBeginTime;
    }
}
