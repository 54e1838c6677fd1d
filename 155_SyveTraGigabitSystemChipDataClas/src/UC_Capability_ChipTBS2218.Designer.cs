namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipTBS2218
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
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.textBox_OpenMGSubField = new System.Windows.Forms.TextBox();
            this.textBox_OpenMGGrayDepth = new System.Windows.Forms.TextBox();
            this.label_BrightMode = new System.Windows.Forms.CheckBox();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.comBox_GrayDepth = new System.Windows.Forms.ComboBox();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ37 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_SubField = new Nova.Control.ComboBoxWithTooltip();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.numericUpDown_GclkExpect = new System.Windows.Forms.NumericUpDown();
            this.checkBox_MGEn = new System.Windows.Forms.CheckBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.label_MG = new System.Windows.Forms.Label();
            this.label_GCLKMHZ42 = new System.Windows.Forms.Label();
            this.textBox_suggestGclk = new System.Windows.Forms.TextBox();
            this.label_suggestGclk = new System.Windows.Forms.Label();
            this.label_GclkExpect = new System.Windows.Forms.Label();
            this.numericUpDown_GrayTimeChoice = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.label_CouplingOptimizationS2etting = new System.Windows.Forms.Label();
            this.label_dclkActual = new System.Windows.Forms.Label();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkExpect)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_OpenMGSubField);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_OpenMGGrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ37);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_SubField);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 126);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(340, 151);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // textBox_OpenMGSubField
            // 
            this.textBox_OpenMGSubField.Enabled = false;
            this.textBox_OpenMGSubField.Location = new System.Drawing.Point(169, 64);
            this.textBox_OpenMGSubField.Name = "textBox_OpenMGSubField";
            this.textBox_OpenMGSubField.Size = new System.Drawing.Size(82, 21);
            this.textBox_OpenMGSubField.TabIndex = 623;
            // 
            // textBox_OpenMGGrayDepth
            // 
            this.textBox_OpenMGGrayDepth.Enabled = false;
            this.textBox_OpenMGGrayDepth.Location = new System.Drawing.Point(169, 40);
            this.textBox_OpenMGGrayDepth.Name = "textBox_OpenMGGrayDepth";
            this.textBox_OpenMGGrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_OpenMGGrayDepth.TabIndex = 622;
            // 
            // label_BrightMode
            // 
            this.label_BrightMode.AutoSize = true;
            this.label_BrightMode.Location = new System.Drawing.Point(16, 92);
            this.label_BrightMode.Name = "label_BrightMode";
            this.label_BrightMode.Size = new System.Drawing.Size(120, 16);
            this.label_BrightMode.TabIndex = 620;
            this.label_BrightMode.Text = "高亮度有效率模式";
            this.label_BrightMode.UseVisualStyleBackColor = true;
            this.label_BrightMode.CheckedChanged += new System.EventHandler(this.label_BrightMode_CheckedChanged);
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(171, 116);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 289;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(14, 116);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(120, 16);
            this.label_BrightEfficiency50.TabIndex = 288;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comBox_GrayDepth
            // 
            this.comBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBox_GrayDepth.FormattingEnabled = true;
            this.comBox_GrayDepth.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.comBox_GrayDepth.Location = new System.Drawing.Point(169, 40);
            this.comBox_GrayDepth.Name = "comBox_GrayDepth";
            this.comBox_GrayDepth.Size = new System.Drawing.Size(81, 20);
            this.comBox_GrayDepth.TabIndex = 285;
            this.comBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comBox_GrayDepth_SelectedIndexChanged);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(168, 14);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 282;
            // 
            // label_HZ37
            // 
            this.label_HZ37.AutoEllipsis = true;
            this.label_HZ37.Location = new System.Drawing.Point(256, 15);
            this.label_HZ37.Name = "label_HZ37";
            this.label_HZ37.Size = new System.Drawing.Size(51, 20);
            this.label_HZ37.TabIndex = 284;
            this.label_HZ37.Text = "Hz";
            this.label_HZ37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(12, 20);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(120, 16);
            this.label_LEDRefreshRate50.TabIndex = 283;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(12, 68);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(120, 16);
            this.label_lineMultiple50.TabIndex = 156;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_SubField
            // 
            this.comboBox_SubField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SubField.FormattingEnabled = true;
            this.comboBox_SubField.Location = new System.Drawing.Point(169, 64);
            this.comboBox_SubField.Name = "comboBox_SubField";
            this.comboBox_SubField.Size = new System.Drawing.Size(82, 20);
            this.comboBox_SubField.TabIndex = 155;
            this.comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(12, 44);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(120, 16);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GclkExpect);
            this.groupBox_GrayClock.Controls.Add(this.checkBox_MGEn);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_GrayClock.Controls.Add(this.label_MG);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ42);
            this.groupBox_GrayClock.Controls.Add(this.textBox_suggestGclk);
            this.groupBox_GrayClock.Controls.Add(this.label_suggestGclk);
            this.groupBox_GrayClock.Controls.Add(this.label_GclkExpect);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GrayTimeChoice);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_CouplingOptimizationS2etting);
            this.groupBox_GrayClock.Controls.Add(this.label_dclkActual);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(368, 7);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(353, 155);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // numericUpDown_GclkExpect
            // 
            this.numericUpDown_GclkExpect.Location = new System.Drawing.Point(156, 104);
            this.numericUpDown_GclkExpect.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_GclkExpect.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GclkExpect.Name = "numericUpDown_GclkExpect";
            this.numericUpDown_GclkExpect.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GclkExpect.TabIndex = 691;
            this.numericUpDown_GclkExpect.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDown_GclkExpect.ValueChanged += new System.EventHandler(this.numericUpDown_GclkExpect_ValueChanged);
            // 
            // checkBox_MGEn
            // 
            this.checkBox_MGEn.AutoSize = true;
            this.checkBox_MGEn.Location = new System.Drawing.Point(156, 131);
            this.checkBox_MGEn.Name = "checkBox_MGEn";
            this.checkBox_MGEn.Size = new System.Drawing.Size(15, 14);
            this.checkBox_MGEn.TabIndex = 623;
            this.checkBox_MGEn.UseVisualStyleBackColor = true;
            this.checkBox_MGEn.CheckedChanged += new System.EventHandler(this.checkBox_MGEn_CheckedChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoSize = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(245, 51);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(23, 12);
            this.label_GCLKMHZ50.TabIndex = 690;
            this.label_GCLKMHZ50.Text = "MHz";
            // 
            // label_MG
            // 
            this.label_MG.AutoEllipsis = true;
            this.label_MG.Location = new System.Drawing.Point(9, 132);
            this.label_MG.Name = "label_MG";
            this.label_MG.Size = new System.Drawing.Size(32, 20);
            this.label_MG.TabIndex = 622;
            this.label_MG.Text = "MG";
            // 
            // label_GCLKMHZ42
            // 
            this.label_GCLKMHZ42.AutoSize = true;
            this.label_GCLKMHZ42.Location = new System.Drawing.Point(246, 24);
            this.label_GCLKMHZ42.Name = "label_GCLKMHZ42";
            this.label_GCLKMHZ42.Size = new System.Drawing.Size(23, 12);
            this.label_GCLKMHZ42.TabIndex = 689;
            this.label_GCLKMHZ42.Text = "MHz";
            // 
            // textBox_suggestGclk
            // 
            this.textBox_suggestGclk.Enabled = false;
            this.textBox_suggestGclk.Location = new System.Drawing.Point(156, 45);
            this.textBox_suggestGclk.Name = "textBox_suggestGclk";
            this.textBox_suggestGclk.Size = new System.Drawing.Size(82, 21);
            this.textBox_suggestGclk.TabIndex = 359;
            // 
            // label_suggestGclk
            // 
            this.label_suggestGclk.AutoEllipsis = true;
            this.label_suggestGclk.Location = new System.Drawing.Point(9, 49);
            this.label_suggestGclk.Name = "label_suggestGclk";
            this.label_suggestGclk.Size = new System.Drawing.Size(47, 12);
            this.label_suggestGclk.TabIndex = 688;
            this.label_suggestGclk.Text = "建议值:";
            // 
            // label_GclkExpect
            // 
            this.label_GclkExpect.AutoEllipsis = true;
            this.label_GclkExpect.Location = new System.Drawing.Point(9, 100);
            this.label_GclkExpect.Name = "label_GclkExpect";
            this.label_GclkExpect.Size = new System.Drawing.Size(80, 20);
            this.label_GclkExpect.TabIndex = 287;
            this.label_GclkExpect.Text = "GCLK期望值:";
            this.label_GclkExpect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GrayTimeChoice
            // 
            this.numericUpDown_GrayTimeChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numericUpDown_GrayTimeChoice.FormattingEnabled = true;
            this.numericUpDown_GrayTimeChoice.Location = new System.Drawing.Point(156, 76);
            this.numericUpDown_GrayTimeChoice.Name = "numericUpDown_GrayTimeChoice";
            this.numericUpDown_GrayTimeChoice.Size = new System.Drawing.Size(83, 20);
            this.numericUpDown_GrayTimeChoice.TabIndex = 686;
            this.numericUpDown_GrayTimeChoice.SelectedIndexChanged += new System.EventHandler(this.numericUpDown_GrayTimeChoice_SelectedIndexChanged);
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(156, 18);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_GclkFreq.TabIndex = 147;
            // 
            // label_CouplingOptimizationS2etting
            // 
            this.label_CouplingOptimizationS2etting.AutoEllipsis = true;
            this.label_CouplingOptimizationS2etting.Location = new System.Drawing.Point(9, 72);
            this.label_CouplingOptimizationS2etting.Name = "label_CouplingOptimizationS2etting";
            this.label_CouplingOptimizationS2etting.Size = new System.Drawing.Size(104, 23);
            this.label_CouplingOptimizationS2etting.TabIndex = 685;
            this.label_CouplingOptimizationS2etting.Text = "灰度时钟选择:";
            this.label_CouplingOptimizationS2etting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_dclkActual
            // 
            this.label_dclkActual.AutoEllipsis = true;
            this.label_dclkActual.Location = new System.Drawing.Point(9, 18);
            this.label_dclkActual.Name = "label_dclkActual";
            this.label_dclkActual.Size = new System.Drawing.Size(80, 20);
            this.label_dclkActual.TabIndex = 133;
            this.label_dclkActual.Text = "实际值:";
            this.label_dclkActual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent
            // 
            this.label_OccupyPercent.AutoEllipsis = true;
            this.label_OccupyPercent.Location = new System.Drawing.Point(256, 74);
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(168, 74);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(168, 47);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(168, 21);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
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
            this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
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
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(11, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(340, 100);
            this.groupBox_DataClock.TabIndex = 345;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoSize = true;
            this.label_MHZ.Location = new System.Drawing.Point(256, 22);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(23, 12);
            this.label_MHZ.TabIndex = 692;
            this.label_MHZ.Text = "MHz";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(357, 163);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(364, 117);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // UC_Capability_ChipTBS2218
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipTBS2218";
            this.Size = new System.Drawing.Size(730, 284);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkExpect)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_DataClock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Nova.Control.ComboBoxWithTooltip numericUpDown_GrayTimeChoice;

        /// <summary>
        /// 性能参数
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;

        #region Label
        /// <summary>
        /// 灰度
        /// </summary>
        private System.Windows.Forms.Label label_GrayScale50;

        /// <summary>
        /// 灰度时钟
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_GrayClock;

        /// <summary>
        /// Label 占空比
        /// </summary>
        private System.Windows.Forms.Label label_OccupyPercent;

        /// <summary>
        /// 数据时钟
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_DataClock;

        /// <summary>
        /// ComboBox 占空比
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;

        /// <summary>
        /// ComBox 相位
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;

        /// <summary>
        /// ComBox 移位时钟
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;

        /// <summary>
        /// Label移位时钟
        /// </summary>
        private System.Windows.Forms.Label label_ShiftClock50;

        /// <summary>
        /// Label 占空比
        /// </summary>
        private System.Windows.Forms.Label label_Occupy50;

        /// <summary>
        /// Label 相位
        /// </summary>
        private System.Windows.Forms.Label label_Phase50;

        /// <summary>
        /// 编译译码配置
        /// </summary>

        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;

        /// <summary>
        /// Label 刷新倍率
        /// </summary>
        private System.Windows.Forms.Label label_lineMultiple50;

        /// <summary>
        /// Combox 子场
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_SubField;

        private System.Windows.Forms.TextBox textBox_RefreshRate;

        private System.Windows.Forms.Label label_HZ37;

        private System.Windows.Forms.Label label_LEDRefreshRate50;

        private System.Windows.Forms.ComboBox comBox_GrayDepth;

        private System.Windows.Forms.Label label_dclkActual;

        private System.Windows.Forms.Label label_CouplingOptimizationS2etting;

        private System.Windows.Forms.Label label_GclkExpect;

        private System.Windows.Forms.TextBox textBox_GclkFreq;

        private System.Windows.Forms.Label label_BrightEfficiency50;

        private System.Windows.Forms.Label lb_BrightEcyValue;

        private System.Windows.Forms.TextBox textBox_suggestGclk;

        private System.Windows.Forms.Label label_suggestGclk;

        private System.Windows.Forms.Label label_GCLKMHZ50;

        private System.Windows.Forms.Label label_GCLKMHZ42;

        private System.Windows.Forms.CheckBox label_BrightMode;

        private System.Windows.Forms.CheckBox checkBox_MGEn;

        private System.Windows.Forms.Label label_MG;
        private System.Windows.Forms.TextBox textBox_OpenMGGrayDepth;
        private System.Windows.Forms.TextBox textBox_OpenMGSubField;
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkExpect;
        private System.Windows.Forms.Label label_MHZ;

        #endregion
    }
}
