using SyveTra.GigabitSystem.UI.NewChip;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipMBI5268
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipMBI5268));
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBox_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShadowEliminationTimeUnit = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
            this.label_GradualTransitionOptimizationUnit = new System.Windows.Forms.Label();
            this.numericUpDown_AddedGclkNum = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CompsentionTime = new System.Windows.Forms.NumericUpDown();
            this.label_AddedGclkNum = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.checkBox_GrayEhanced = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GradientTransitionOptimizationTime = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.numericUpDown_G = new System.Windows.Forms.NumericUpDown();
            this.label_Gfractional = new System.Windows.Forms.Label();
            this.label_N = new System.Windows.Forms.Label();
            this.numericUpDown_N = new System.Windows.Forms.NumericUpDown();
            this.comboBox_DVI = new System.Windows.Forms.ComboBox();
            this.numTextBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label_DVI = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.numericUpDown_M = new System.Windows.Forms.NumericUpDown();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AddedGclkNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompsentionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTransitionOptimizationTime)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(9, 10);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(325, 100);
            this.groupBox_DataClock.TabIndex = 64;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(231, 71);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(141, 71);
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
            this.comboBox_Phase.Location = new System.Drawing.Point(141, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(233, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(141, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShadowEliminationTimeUnit);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GradualTransitionOptimizationUnit);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_AddedGclkNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_CompsentionTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_AddedGclkNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShadowEliminationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayEhanced);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GradientTransitionOptimizationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GradualTransitionOptimization);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(9, 118);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(325, 218);
            this.groupBox_PerformanceParameter.TabIndex = 67;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBox_GrayDepth
            // 
            this.comboBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayDepth.FormattingEnabled = true;
            this.comboBox_GrayDepth.Location = new System.Drawing.Point(137, 74);
            this.comboBox_GrayDepth.Name = "comboBox_GrayDepth";
            this.comboBox_GrayDepth.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GrayDepth.TabIndex = 378;
            this.comboBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayDepth_SelectedIndexChanged);
            // 
            // label_ShadowEliminationTimeUnit
            // 
            this.label_ShadowEliminationTimeUnit.AutoSize = true;
            this.label_ShadowEliminationTimeUnit.Location = new System.Drawing.Point(228, 180);
            this.label_ShadowEliminationTimeUnit.Name = "label_ShadowEliminationTimeUnit";
            this.label_ShadowEliminationTimeUnit.Size = new System.Drawing.Size(35, 12);
            this.label_ShadowEliminationTimeUnit.TabIndex = 361;
            this.label_ShadowEliminationTimeUnit.Text = "(1~9)";
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(137, 73);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_GrayScale.TabIndex = 379;
            // 
            // label_GradualTransitionOptimizationUnit
            // 
            this.label_GradualTransitionOptimizationUnit.AutoSize = true;
            this.label_GradualTransitionOptimizationUnit.Location = new System.Drawing.Point(229, 156);
            this.label_GradualTransitionOptimizationUnit.Name = "label_GradualTransitionOptimizationUnit";
            this.label_GradualTransitionOptimizationUnit.Size = new System.Drawing.Size(35, 12);
            this.label_GradualTransitionOptimizationUnit.TabIndex = 360;
            this.label_GradualTransitionOptimizationUnit.Text = "(1~9)";
            // 
            // numericUpDown_AddedGclkNum
            // 
            this.numericUpDown_AddedGclkNum.Location = new System.Drawing.Point(137, 102);
            this.numericUpDown_AddedGclkNum.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_AddedGclkNum.Name = "numericUpDown_AddedGclkNum";
            this.numericUpDown_AddedGclkNum.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_AddedGclkNum.TabIndex = 370;
            this.numericUpDown_AddedGclkNum.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_AddedGclkNum.ValueChanged += new System.EventHandler(this.numericUpDown_AddedGclkNum_ValueChanged);
            // 
            // numericUpDown_CompsentionTime
            // 
            this.numericUpDown_CompsentionTime.Location = new System.Drawing.Point(137, 177);
            this.numericUpDown_CompsentionTime.Maximum = new decimal(new int[] {
            1024,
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
            this.numericUpDown_CompsentionTime.TabIndex = 359;
            this.numericUpDown_CompsentionTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CompsentionTime.ValueChanged += new System.EventHandler(this.numericUpDown_CompsentionTime_ValueChanged);
            // 
            // label_AddedGclkNum
            // 
            this.label_AddedGclkNum.AutoEllipsis = true;
            this.label_AddedGclkNum.Location = new System.Drawing.Point(8, 98);
            this.label_AddedGclkNum.Name = "label_AddedGclkNum";
            this.label_AddedGclkNum.Size = new System.Drawing.Size(89, 20);
            this.label_AddedGclkNum.TabIndex = 369;
            this.label_AddedGclkNum.Text = "高灰耦合等级:";
            this.label_AddedGclkNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(8, 179);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(89, 20);
            this.label_ShadowEliminationTime.TabIndex = 358;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // checkBox_GrayEhanced
            // 
            this.checkBox_GrayEhanced.AutoEllipsis = true;
            this.checkBox_GrayEhanced.Location = new System.Drawing.Point(230, 74);
            this.checkBox_GrayEhanced.Name = "checkBox_GrayEhanced";
            this.checkBox_GrayEhanced.Size = new System.Drawing.Size(89, 18);
            this.checkBox_GrayEhanced.TabIndex = 368;
            this.checkBox_GrayEhanced.Text = "灰度增强";
            this.checkBox_GrayEhanced.UseVisualStyleBackColor = true;
            this.checkBox_GrayEhanced.CheckedChanged += new System.EventHandler(this.checkBox_GrayEhanced_CheckedChanged);
            // 
            // numericUpDown_GradientTransitionOptimizationTime
            // 
            this.numericUpDown_GradientTransitionOptimizationTime.Location = new System.Drawing.Point(137, 150);
            this.numericUpDown_GradientTransitionOptimizationTime.Maximum = new decimal(new int[] {
            1024,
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
            this.numericUpDown_GradientTransitionOptimizationTime.TabIndex = 357;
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
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(8, 152);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(89, 20);
            this.label_GradualTransitionOptimization.TabIndex = 356;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化";
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 44);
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
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(137, 46);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(137, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(228, 17);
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
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(8, 71);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(89, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(137, 131);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(8, 125);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(89, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_G);
            this.groupBox_GrayClock.Controls.Add(this.label_Gfractional);
            this.groupBox_GrayClock.Controls.Add(this.label_N);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_N);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_DVI);
            this.groupBox_GrayClock.Controls.Add(this.numTextBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_DVI);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_M);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(348, 10);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(310, 154);
            this.groupBox_GrayClock.TabIndex = 68;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // numericUpDown_G
            // 
            this.numericUpDown_G.Location = new System.Drawing.Point(150, 124);
            this.numericUpDown_G.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_G.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_G.Name = "numericUpDown_G";
            this.numericUpDown_G.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_G.TabIndex = 397;
            this.numericUpDown_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_G.ValueChanged += new System.EventHandler(this.numericUpDown_G_ValueChanged);
            // 
            // label_Gfractional
            // 
            this.label_Gfractional.Location = new System.Drawing.Point(9, 126);
            this.label_Gfractional.Name = "label_Gfractional";
            this.label_Gfractional.Size = new System.Drawing.Size(80, 20);
            this.label_Gfractional.TabIndex = 396;
            this.label_Gfractional.Text = "G:";
            this.label_Gfractional.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N
            // 
            this.label_N.Location = new System.Drawing.Point(10, 98);
            this.label_N.Name = "label_N";
            this.label_N.Size = new System.Drawing.Size(79, 21);
            this.label_N.TabIndex = 365;
            this.label_N.Text = "N:";
            this.label_N.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_N
            // 
            this.numericUpDown_N.Location = new System.Drawing.Point(151, 98);
            this.numericUpDown_N.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_N.Minimum = new decimal(new int[] {
            2,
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
            this.comboBox_DVI.Location = new System.Drawing.Point(151, 70);
            this.comboBox_DVI.Name = "comboBox_DVI";
            this.comboBox_DVI.Size = new System.Drawing.Size(82, 20);
            this.comboBox_DVI.TabIndex = 367;
            this.comboBox_DVI.SelectedIndexChanged += new System.EventHandler(this.comboBox_DVI_SelectedIndexChanged);
            // 
            // numTextBox_gclkFreq
            // 
            this.numTextBox_gclkFreq.Enabled = false;
            this.numTextBox_gclkFreq.Location = new System.Drawing.Point(151, 15);
            this.numTextBox_gclkFreq.Name = "numTextBox_gclkFreq";
            this.numTextBox_gclkFreq.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_gclkFreq.TabIndex = 149;
            // 
            // label_DVI
            // 
            this.label_DVI.Location = new System.Drawing.Point(10, 70);
            this.label_DVI.Name = "label_DVI";
            this.label_DVI.Size = new System.Drawing.Size(80, 21);
            this.label_DVI.TabIndex = 366;
            this.label_DVI.Text = "Div:";
            this.label_DVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(245, 19);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(10, 18);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 21);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_M
            // 
            this.label_M.Location = new System.Drawing.Point(10, 42);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(80, 20);
            this.label_M.TabIndex = 364;
            this.label_M.Text = "M:";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_M
            // 
            this.numericUpDown_M.Location = new System.Drawing.Point(151, 42);
            this.numericUpDown_M.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_M.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_M.Name = "numericUpDown_M";
            this.numericUpDown_M.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_M.TabIndex = 362;
            this.numericUpDown_M.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_M.ValueChanged += new System.EventHandler(this.numericUpDown_M_ValueChanged);
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(334, 170);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 146);
            this.uC_CapabilityDecode1.TabIndex = 370;
            // 
            // UC_Capability_ChipMBI5268
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMBI5268";
            this.Size = new System.Drawing.Size(668, 347);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AddedGclkNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CompsentionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTransitionOptimizationTime)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.TextBox numTextBox_gclkFreq;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_CompsentionTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientTransitionOptimizationTime;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private System.Windows.Forms.Label label_DVI;
        private System.Windows.Forms.Label label_N;
        private System.Windows.Forms.ComboBox comboBox_DVI;
        private System.Windows.Forms.NumericUpDown numericUpDown_N;
        private System.Windows.Forms.NumericUpDown numericUpDown_M;
        private System.Windows.Forms.CheckBox checkBox_GrayEhanced;
        private System.Windows.Forms.NumericUpDown numericUpDown_AddedGclkNum;
        private System.Windows.Forms.Label label_AddedGclkNum;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayDepth;
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox numTextBox_GrayScale;
        private System.Windows.Forms.Label label_ShadowEliminationTimeUnit;
        private System.Windows.Forms.Label label_GradualTransitionOptimizationUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_G;
        private System.Windows.Forms.Label label_Gfractional;
    }
}
