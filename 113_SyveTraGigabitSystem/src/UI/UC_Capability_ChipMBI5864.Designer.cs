namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipMBI5864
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
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.label_GclkToggle = new System.Windows.Forms.Label();
            this.checkBox_GclkToggle = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GclkWaitTime = new System.Windows.Forms.NumericUpDown();
            this.label_GclkWaitTime = new System.Windows.Forms.Label();
            this.label_P = new System.Windows.Forms.Label();
            this.numericUpDown_P = new System.Windows.Forms.NumericUpDown();
            this.label_N = new System.Windows.Forms.Label();
            this.numericUpDown_N = new System.Windows.Forms.NumericUpDown();
            this.comboBox_DVI = new System.Windows.Forms.ComboBox();
            this.numTextBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label_DVI = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.numericUpDown_M = new System.Windows.Forms.NumericUpDown();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_ShadowEliminationTime_ns = new System.Windows.Forms.Label();
            this.label_label_GradualTransitionOptimization_ns = new System.Windows.Forms.Label();
            this.numericUpDown_CompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.numericUpDown_GradientTransitionOptimizationTime = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.comboBox_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_CapabilityWaiteTime = new System.Windows.Forms.Label();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTransitionOptimizationTime)).BeginInit();
            this.SuspendLayout();
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(231, 20);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(38, 20);
            this.label_MHZ50.TabIndex = 235;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(139, 72);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 223;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(139, 46);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Phase.TabIndex = 219;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(14, 47);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 234;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(230, 72);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(68, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(14, 74);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
            this.label_Occupy50.TabIndex = 232;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(139, 20);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 218;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(14, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 5);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(310, 100);
            this.groupBox_DataClock.TabIndex = 373;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.label_CapabilityWaiteTime);
            this.groupBox_GrayClock.Controls.Add(this.label_GclkToggle);
            this.groupBox_GrayClock.Controls.Add(this.checkBox_GclkToggle);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GclkWaitTime);
            this.groupBox_GrayClock.Controls.Add(this.label_GclkWaitTime);
            this.groupBox_GrayClock.Controls.Add(this.label_P);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_P);
            this.groupBox_GrayClock.Controls.Add(this.label_N);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_N);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_DVI);
            this.groupBox_GrayClock.Controls.Add(this.numTextBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_DVI);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_M);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(327, 5);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(316, 208);
            this.groupBox_GrayClock.TabIndex = 374;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // label_GclkToggle
            // 
            this.label_GclkToggle.Location = new System.Drawing.Point(10, 155);
            this.label_GclkToggle.Name = "label_GclkToggle";
            this.label_GclkToggle.Size = new System.Drawing.Size(124, 21);
            this.label_GclkToggle.TabIndex = 373;
            this.label_GclkToggle.Text = "行扫同步模式:";
            this.label_GclkToggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GclkToggle
            // 
            this.checkBox_GclkToggle.AutoEllipsis = true;
            this.checkBox_GclkToggle.Location = new System.Drawing.Point(140, 160);
            this.checkBox_GclkToggle.Name = "checkBox_GclkToggle";
            this.checkBox_GclkToggle.Size = new System.Drawing.Size(82, 20);
            this.checkBox_GclkToggle.TabIndex = 372;
            this.checkBox_GclkToggle.UseVisualStyleBackColor = true;
            this.checkBox_GclkToggle.CheckedChanged += new System.EventHandler(this.checkBox_GclkToggle_CheckedChanged);
            // 
            // numericUpDown_GclkWaitTime
            // 
            this.numericUpDown_GclkWaitTime.Location = new System.Drawing.Point(140, 183);
            this.numericUpDown_GclkWaitTime.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_GclkWaitTime.Name = "numericUpDown_GclkWaitTime";
            this.numericUpDown_GclkWaitTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GclkWaitTime.TabIndex = 371;
            this.numericUpDown_GclkWaitTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GclkWaitTime.ValueChanged += new System.EventHandler(this.numericUpDown_GclkWaitTime_ValueChanged);
            // 
            // label_GclkWaitTime
            // 
            this.label_GclkWaitTime.Location = new System.Drawing.Point(10, 182);
            this.label_GclkWaitTime.Name = "label_GclkWaitTime";
            this.label_GclkWaitTime.Size = new System.Drawing.Size(124, 21);
            this.label_GclkWaitTime.TabIndex = 370;
            this.label_GclkWaitTime.Text = "等待时间：";
            this.label_GclkWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_P
            // 
            this.label_P.Location = new System.Drawing.Point(10, 47);
            this.label_P.Name = "label_P";
            this.label_P.Size = new System.Drawing.Size(124, 21);
            this.label_P.TabIndex = 369;
            this.label_P.Text = "P:";
            this.label_P.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_P
            // 
            this.numericUpDown_P.Location = new System.Drawing.Point(140, 48);
            this.numericUpDown_P.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_P.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_P.Name = "numericUpDown_P";
            this.numericUpDown_P.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_P.TabIndex = 368;
            this.numericUpDown_P.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_P.ValueChanged += new System.EventHandler(this.numericUpDown_P_ValueChanged);
            // 
            // label_N
            // 
            this.label_N.Location = new System.Drawing.Point(10, 128);
            this.label_N.Name = "label_N";
            this.label_N.Size = new System.Drawing.Size(124, 21);
            this.label_N.TabIndex = 365;
            this.label_N.Text = "N:";
            this.label_N.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_N
            // 
            this.numericUpDown_N.Location = new System.Drawing.Point(140, 132);
            this.numericUpDown_N.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_N.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_N.Name = "numericUpDown_N";
            this.numericUpDown_N.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_N.TabIndex = 363;
            this.numericUpDown_N.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_N.ValueChanged += new System.EventHandler(this.numericUpDown_N_ValueChanged);
            // 
            // comboBox_DVI
            // 
            this.comboBox_DVI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DVI.FormattingEnabled = true;
            this.comboBox_DVI.Location = new System.Drawing.Point(140, 104);
            this.comboBox_DVI.Name = "comboBox_DVI";
            this.comboBox_DVI.Size = new System.Drawing.Size(82, 20);
            this.comboBox_DVI.TabIndex = 367;
            this.comboBox_DVI.SelectedIndexChanged += new System.EventHandler(this.comboBox_DVI_SelectedIndexChanged);
            // 
            // numTextBox_gclkFreq
            // 
            this.numTextBox_gclkFreq.Enabled = false;
            this.numTextBox_gclkFreq.Location = new System.Drawing.Point(140, 20);
            this.numTextBox_gclkFreq.Name = "numTextBox_gclkFreq";
            this.numTextBox_gclkFreq.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_gclkFreq.TabIndex = 149;
            // 
            // label_DVI
            // 
            this.label_DVI.Location = new System.Drawing.Point(10, 101);
            this.label_DVI.Name = "label_DVI";
            this.label_DVI.Size = new System.Drawing.Size(124, 21);
            this.label_DVI.TabIndex = 366;
            this.label_DVI.Text = "Div:";
            this.label_DVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(234, 21);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(10, 20);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(124, 21);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_M
            // 
            this.label_M.Location = new System.Drawing.Point(10, 74);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(124, 21);
            this.label_M.TabIndex = 364;
            this.label_M.Text = "M:";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_M
            // 
            this.numericUpDown_M.Location = new System.Drawing.Point(140, 76);
            this.numericUpDown_M.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_M.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_M.Name = "numericUpDown_M";
            this.numericUpDown_M.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_M.TabIndex = 362;
            this.numericUpDown_M.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_M.ValueChanged += new System.EventHandler(this.numericUpDown_M_ValueChanged);
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShadowEliminationTime_ns);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_label_GradualTransitionOptimization_ns);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_CompsentionTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShadowEliminationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GradientTransitionOptimizationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GradualTransitionOptimization);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 120);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(310, 190);
            this.groupBox_PerformanceParameter.TabIndex = 375;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_ShadowEliminationTime_ns
            // 
            this.label_ShadowEliminationTime_ns.AutoEllipsis = true;
            this.label_ShadowEliminationTime_ns.Location = new System.Drawing.Point(231, 131);
            this.label_ShadowEliminationTime_ns.Name = "label_ShadowEliminationTime_ns";
            this.label_ShadowEliminationTime_ns.Size = new System.Drawing.Size(73, 21);
            this.label_ShadowEliminationTime_ns.TabIndex = 384;
            this.label_ShadowEliminationTime_ns.Text = "**ns";
            this.label_ShadowEliminationTime_ns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_label_GradualTransitionOptimization_ns
            // 
            this.label_label_GradualTransitionOptimization_ns.AutoEllipsis = true;
            this.label_label_GradualTransitionOptimization_ns.Location = new System.Drawing.Point(229, 103);
            this.label_label_GradualTransitionOptimization_ns.Name = "label_label_GradualTransitionOptimization_ns";
            this.label_label_GradualTransitionOptimization_ns.Size = new System.Drawing.Size(75, 21);
            this.label_label_GradualTransitionOptimization_ns.TabIndex = 383;
            this.label_label_GradualTransitionOptimization_ns.Text = "**ns";
            this.label_label_GradualTransitionOptimization_ns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CompsentionTime
            // 
            this.numericUpDown_CompsentionTime.Location = new System.Drawing.Point(141, 131);
            this.numericUpDown_CompsentionTime.Maximum = new decimal(new int[] {
            1025,
            0,
            0,
            0});
            this.numericUpDown_CompsentionTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CompsentionTime.Name = "numericUpDown_CompsentionTime";
            this.numericUpDown_CompsentionTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_CompsentionTime.TabIndex = 382;
            this.numericUpDown_CompsentionTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CompsentionTime.ValueChanged += new System.EventHandler(this.numericUpDown_CompsentionTime_ValueChanged);
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(8, 131);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(118, 20);
            this.label_ShadowEliminationTime.TabIndex = 381;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            this.label_ShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GradientTransitionOptimizationTime
            // 
            this.numericUpDown_GradientTransitionOptimizationTime.Location = new System.Drawing.Point(141, 103);
            this.numericUpDown_GradientTransitionOptimizationTime.Maximum = new decimal(new int[] {
            257,
            0,
            0,
            0});
            this.numericUpDown_GradientTransitionOptimizationTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GradientTransitionOptimizationTime.Name = "numericUpDown_GradientTransitionOptimizationTime";
            this.numericUpDown_GradientTransitionOptimizationTime.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GradientTransitionOptimizationTime.TabIndex = 380;
            this.numericUpDown_GradientTransitionOptimizationTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GradientTransitionOptimizationTime.ValueChanged += new System.EventHandler(this.numericUpDown_GradientTransitionOptimizationTime_ValueChanged);
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(8, 103);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(118, 20);
            this.label_GradualTransitionOptimization.TabIndex = 379;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化";
            this.label_GradualTransitionOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayDepth
            // 
            this.comboBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayDepth.FormattingEnabled = true;
            this.comboBox_GrayDepth.Location = new System.Drawing.Point(141, 73);
            this.comboBox_GrayDepth.Name = "comboBox_GrayDepth";
            this.comboBox_GrayDepth.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GrayDepth.TabIndex = 378;
            this.comboBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayDepth_SelectedIndexChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 45);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(118, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(141, 45);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(141, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(231, 17);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(51, 20);
            this.lb_HZ.TabIndex = 149;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(118, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(8, 73);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(118, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(141, 163);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(8, 159);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(118, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CapabilityWaiteTime
            // 
            this.label_CapabilityWaiteTime.AutoEllipsis = true;
            this.label_CapabilityWaiteTime.Location = new System.Drawing.Point(234, 182);
            this.label_CapabilityWaiteTime.Name = "label_CapabilityWaiteTime";
            this.label_CapabilityWaiteTime.Size = new System.Drawing.Size(44, 18);
            this.label_CapabilityWaiteTime.TabIndex = 376;
            this.label_CapabilityWaiteTime.Text = "***ns";
            // 
            // UC_Capability_ChipMBI5864
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMBI5864";
            this.Size = new System.Drawing.Size(655, 320);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTransitionOptimizationTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_P;
        private System.Windows.Forms.NumericUpDown numericUpDown_P;
        private System.Windows.Forms.Label label_N;
        private System.Windows.Forms.NumericUpDown numericUpDown_N;
        private System.Windows.Forms.ComboBox comboBox_DVI;
        private System.Windows.Forms.TextBox numTextBox_gclkFreq;
        private System.Windows.Forms.Label label_DVI;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.NumericUpDown numericUpDown_M;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompsentionTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientTransitionOptimizationTime;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayDepth;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_ShadowEliminationTime_ns;
        private System.Windows.Forms.Label label_label_GradualTransitionOptimization_ns;
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkWaitTime;
        private System.Windows.Forms.Label label_GclkWaitTime;
        private System.Windows.Forms.Label label_GclkToggle;
        private System.Windows.Forms.CheckBox checkBox_GclkToggle;
        private System.Windows.Forms.Label label_CapabilityWaiteTime;
    }
}
