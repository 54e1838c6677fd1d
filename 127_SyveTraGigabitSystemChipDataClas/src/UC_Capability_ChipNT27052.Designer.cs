namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipNT27052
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.numericUpDown_SUB_ADD = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCLK_ADD = new System.Windows.Forms.NumericUpDown();
            this.label_SUB_ADD = new System.Windows.Forms.Label();
            this.label_GCLK_ADD = new System.Windows.Forms.Label();
            this.comboBox_TB1R = new System.Windows.Forms.ComboBox();
            this.label_TB1 = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.label_RefreshFrequency = new System.Windows.Forms.Label();
            this.comboBox_SubField = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.label_PLLP = new System.Windows.Forms.Label();
            this.numericUpDown_PLLN = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PLLM = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PLLP = new System.Windows.Forms.NumericUpDown();
            this.label_PLLN = new System.Windows.Forms.Label();
            this.numTextBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label_PLLM = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SUB_ADD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLK_ADD)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLLN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLLM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLLP)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_SUB_ADD);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GCLK_ADD);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_SUB_ADD);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GCLK_ADD);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_TB1R);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_TB1);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshFrequency);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_SubField);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 130);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(303, 213);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // numericUpDown_SUB_ADD
            // 
            this.numericUpDown_SUB_ADD.Location = new System.Drawing.Point(134, 183);
            this.numericUpDown_SUB_ADD.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_SUB_ADD.Name = "numericUpDown_SUB_ADD";
            this.numericUpDown_SUB_ADD.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_SUB_ADD.TabIndex = 336;
            this.numericUpDown_SUB_ADD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_SUB_ADD.ValueChanged += new System.EventHandler(this.numericUpDown_SUB_ADD_ValueChanged);
            // 
            // numericUpDown_GCLK_ADD
            // 
            this.numericUpDown_GCLK_ADD.Location = new System.Drawing.Point(134, 156);
            this.numericUpDown_GCLK_ADD.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_GCLK_ADD.Name = "numericUpDown_GCLK_ADD";
            this.numericUpDown_GCLK_ADD.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_GCLK_ADD.TabIndex = 288;
            this.numericUpDown_GCLK_ADD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GCLK_ADD.ValueChanged += new System.EventHandler(this.numericUpDown_GCLK_ADD_ValueChanged);
            // 
            // label_SUB_ADD
            // 
            this.label_SUB_ADD.AutoEllipsis = true;
            this.label_SUB_ADD.Location = new System.Drawing.Point(11, 184);
            this.label_SUB_ADD.Name = "label_SUB_ADD";
            this.label_SUB_ADD.Size = new System.Drawing.Size(89, 20);
            this.label_SUB_ADD.TabIndex = 335;
            this.label_SUB_ADD.Text = "SUB_ADD:";
            this.label_SUB_ADD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLK_ADD
            // 
            this.label_GCLK_ADD.AutoEllipsis = true;
            this.label_GCLK_ADD.Location = new System.Drawing.Point(10, 152);
            this.label_GCLK_ADD.Name = "label_GCLK_ADD";
            this.label_GCLK_ADD.Size = new System.Drawing.Size(89, 20);
            this.label_GCLK_ADD.TabIndex = 333;
            this.label_GCLK_ADD.Text = "GCLK_ADD:";
            this.label_GCLK_ADD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_TB1R
            // 
            this.comboBox_TB1R.FormattingEnabled = true;
            this.comboBox_TB1R.Location = new System.Drawing.Point(134, 125);
            this.comboBox_TB1R.Name = "comboBox_TB1R";
            this.comboBox_TB1R.Size = new System.Drawing.Size(83, 20);
            this.comboBox_TB1R.TabIndex = 331;
            this.comboBox_TB1R.SelectedIndexChanged += new System.EventHandler(this.comboBox_TB3R_SelectedIndexChanged);
            // 
            // label_TB1
            // 
            this.label_TB1.AutoEllipsis = true;
            this.label_TB1.Location = new System.Drawing.Point(12, 128);
            this.label_TB1.Name = "label_TB1";
            this.label_TB1.Size = new System.Drawing.Size(127, 20);
            this.label_TB1.TabIndex = 292;
            this.label_TB1.Text = "TB1：";
            // 
            // comboBoxWithTooltip_GrayDepth
            // 
            this.comboBoxWithTooltip_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_GrayDepth.FormattingEnabled = true;
            this.comboBoxWithTooltip_GrayDepth.Location = new System.Drawing.Point(134, 45);
            this.comboBoxWithTooltip_GrayDepth.Name = "comboBoxWithTooltip_GrayDepth";
            this.comboBoxWithTooltip_GrayDepth.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_GrayDepth.TabIndex = 157;
            this.comboBoxWithTooltip_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GrayDepth_SelectedIndexChanged);
            // 
            // label_RefreshFrequency
            // 
            this.label_RefreshFrequency.AutoEllipsis = true;
            this.label_RefreshFrequency.Location = new System.Drawing.Point(10, 69);
            this.label_RefreshFrequency.Name = "label_RefreshFrequency";
            this.label_RefreshFrequency.Size = new System.Drawing.Size(89, 20);
            this.label_RefreshFrequency.TabIndex = 156;
            this.label_RefreshFrequency.Text = "刷新次数:";
            this.label_RefreshFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_SubField
            // 
            this.comboBox_SubField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SubField.FormattingEnabled = true;
            this.comboBox_SubField.Location = new System.Drawing.Point(135, 72);
            this.comboBox_SubField.Name = "comboBox_SubField";
            this.comboBox_SubField.Size = new System.Drawing.Size(82, 20);
            this.comboBox_SubField.TabIndex = 155;
            this.comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(135, 18);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 146;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(133, 105);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(230, 18);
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
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(127, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(9, 42);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 99);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(134, 43);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 337;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(9, 18);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.label_PLLP);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_PLLN);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_PLLM);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_PLLP);
            this.groupBox_GrayClock.Controls.Add(this.label_PLLN);
            this.groupBox_GrayClock.Controls.Add(this.numTextBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_PLLM);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(330, 8);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(329, 136);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // label_PLLP
            // 
            this.label_PLLP.AutoEllipsis = true;
            this.label_PLLP.Location = new System.Drawing.Point(15, 103);
            this.label_PLLP.Name = "label_PLLP";
            this.label_PLLP.Size = new System.Drawing.Size(80, 20);
            this.label_PLLP.TabIndex = 287;
            this.label_PLLP.Text = "PLL_P:";
            this.label_PLLP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_PLLN
            // 
            this.numericUpDown_PLLN.Location = new System.Drawing.Point(147, 73);
            this.numericUpDown_PLLN.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_PLLN.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PLLN.Name = "numericUpDown_PLLN";
            this.numericUpDown_PLLN.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_PLLN.TabIndex = 283;
            this.numericUpDown_PLLN.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PLLN.ValueChanged += new System.EventHandler(this.numericUpDown_PLLN_ValueChanged);
            // 
            // numericUpDown_PLLM
            // 
            this.numericUpDown_PLLM.Location = new System.Drawing.Point(147, 45);
            this.numericUpDown_PLLM.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_PLLM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PLLM.Name = "numericUpDown_PLLM";
            this.numericUpDown_PLLM.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_PLLM.TabIndex = 282;
            this.numericUpDown_PLLM.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PLLM.ValueChanged += new System.EventHandler(this.numericUpDown_PLLM_ValueChanged);
            // 
            // numericUpDown_PLLP
            // 
            this.numericUpDown_PLLP.Location = new System.Drawing.Point(147, 102);
            this.numericUpDown_PLLP.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_PLLP.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PLLP.Name = "numericUpDown_PLLP";
            this.numericUpDown_PLLP.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_PLLP.TabIndex = 284;
            this.numericUpDown_PLLP.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PLLP.ValueChanged += new System.EventHandler(this.numericUpDown_PLLP_ValueChanged);
            // 
            // label_PLLN
            // 
            this.label_PLLN.AutoEllipsis = true;
            this.label_PLLN.Location = new System.Drawing.Point(14, 75);
            this.label_PLLN.Name = "label_PLLN";
            this.label_PLLN.Size = new System.Drawing.Size(80, 20);
            this.label_PLLN.TabIndex = 286;
            this.label_PLLN.Text = "PLL_N:";
            this.label_PLLN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_gclkFreq
            // 
            this.numTextBox_gclkFreq.Enabled = false;
            this.numTextBox_gclkFreq.Location = new System.Drawing.Point(147, 17);
            this.numTextBox_gclkFreq.Name = "numTextBox_gclkFreq";
            this.numTextBox_gclkFreq.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_gclkFreq.TabIndex = 147;
            // 
            // label_PLLM
            // 
            this.label_PLLM.AutoEllipsis = true;
            this.label_PLLM.Location = new System.Drawing.Point(13, 46);
            this.label_PLLM.Name = "label_PLLM";
            this.label_PLLM.Size = new System.Drawing.Size(80, 20);
            this.label_PLLM.TabIndex = 285;
            this.label_PLLM.Text = "PLL_M:";
            this.label_PLLM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(242, 21);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(65, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(224, 71);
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(134, 71);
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
            this.comboBox_Phase.Location = new System.Drawing.Point(134, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(226, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(134, 18);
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(11, 8);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(303, 110);
            this.groupBox_DataClock.TabIndex = 345;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(323, 150);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 117);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // UC_Capability_ChipNT27052
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipNT27052";
            this.Size = new System.Drawing.Size(680, 362);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SUB_ADD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLK_ADD)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLLN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLLM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLLP)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox textBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox numTextBox_gclkFreq;
        private System.Windows.Forms.Label label_RefreshFrequency;
        private Nova.Control.ComboBoxWithTooltip comboBox_SubField;
        private System.Windows.Forms.Label label_PLLP;
        private System.Windows.Forms.Label label_PLLN;
        private System.Windows.Forms.Label label_PLLM;
        private System.Windows.Forms.NumericUpDown numericUpDown_PLLN;
        private System.Windows.Forms.NumericUpDown numericUpDown_PLLM;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_GrayDepth;
        private System.Windows.Forms.Label label_TB1;
        private System.Windows.Forms.ComboBox comboBox_TB1R;
        private System.Windows.Forms.Label label_SUB_ADD;
        private System.Windows.Forms.Label label_GCLK_ADD;
        private System.Windows.Forms.NumericUpDown numericUpDown_SUB_ADD;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLK_ADD;
        private System.Windows.Forms.NumericUpDown numericUpDown_PLLP;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
    }
}
