namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChipGALVITRA2200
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
        ///  设计器支持所需的方法 - 不要
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_DriverChipGALVITRA2200));
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GclkNumLines = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.numericUpDown_GclkNumLines = new System.Windows.Forms.NumericUpDown();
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
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.numericUpDown_PllPostDiv = new System.Windows.Forms.NumericUpDown();
            this.label_PllPostDiv = new System.Windows.Forms.Label();
            this.numericUpDown_PllPreDiv = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PllLoopDiv = new System.Windows.Forms.NumericUpDown();
            this.label_PllPreDiv = new System.Windows.Forms.Label();
            this.label_PllLoopDiv = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkNumLines)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PllPostDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PllPreDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PllLoopDiv)).BeginInit();
            this.SuspendLayout();
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.Location = new System.Drawing.Point(8, 101);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label1);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GclkNumLines);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(17, 115);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(287, 130);
            this.groupBox_PerformanceParameter.TabIndex = 150;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(207, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 20);
            this.label1.TabIndex = 286;
            this.label1.Text = "*4";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(115, 47);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.numTextBox_GrayScale.TabIndex = 155;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 17);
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
            // label_GclkNumLines
            // 
            this.label_GclkNumLines.AutoEllipsis = true;
            this.label_GclkNumLines.Location = new System.Drawing.Point(8, 80);
            this.label_GclkNumLines.Name = "label_GclkNumLines";
            this.label_GclkNumLines.Size = new System.Drawing.Size(83, 12);
            this.label_GclkNumLines.TabIndex = 285;
            this.label_GclkNumLines.Text = "行Gclk个数:";
            // 
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(8, 47);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GclkNumLines
            // 
            this.numericUpDown_GclkNumLines.Location = new System.Drawing.Point(115, 76);
            this.numericUpDown_GclkNumLines.Maximum = new decimal(new int[] {
            255,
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
            this.numericUpDown_GclkNumLines.TabIndex = 284;
            this.numericUpDown_GclkNumLines.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GclkNumLines.ValueChanged += new System.EventHandler(this.numericUpDown_GclkNumLines_ValueChanged);
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(115, 105);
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
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_PllPostDiv);
            this.groupBox_GrayClock.Controls.Add(this.label_PllPostDiv);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_PllPreDiv);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_PllLoopDiv);
            this.groupBox_GrayClock.Controls.Add(this.label_PllPreDiv);
            this.groupBox_GrayClock.Controls.Add(this.label_PllLoopDiv);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(311, 9);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(334, 120);
            this.groupBox_GrayClock.TabIndex = 158;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // numericUpDown_PllPostDiv
            // 
            this.numericUpDown_PllPostDiv.Location = new System.Drawing.Point(153, 95);
            this.numericUpDown_PllPostDiv.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_PllPostDiv.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PllPostDiv.Name = "numericUpDown_PllPostDiv";
            this.numericUpDown_PllPostDiv.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_PllPostDiv.TabIndex = 304;
            this.numericUpDown_PllPostDiv.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PllPostDiv.ValueChanged += new System.EventHandler(this.numericUpDown_PllPostDiv_ValueChanged);
            // 
            // label_PllPostDiv
            // 
            this.label_PllPostDiv.Location = new System.Drawing.Point(10, 95);
            this.label_PllPostDiv.Name = "label_PllPostDiv";
            this.label_PllPostDiv.Size = new System.Drawing.Size(126, 20);
            this.label_PllPostDiv.TabIndex = 303;
            this.label_PllPostDiv.Text = "PLL_POST_DIV:";
            this.label_PllPostDiv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_PllPreDiv
            // 
            this.numericUpDown_PllPreDiv.Location = new System.Drawing.Point(153, 67);
            this.numericUpDown_PllPreDiv.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_PllPreDiv.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PllPreDiv.Name = "numericUpDown_PllPreDiv";
            this.numericUpDown_PllPreDiv.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_PllPreDiv.TabIndex = 300;
            this.numericUpDown_PllPreDiv.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PllPreDiv.ValueChanged += new System.EventHandler(this.numericUpDown_PllPreDiv_ValueChanged);
            // 
            // numericUpDown_PllLoopDiv
            // 
            this.numericUpDown_PllLoopDiv.Location = new System.Drawing.Point(153, 40);
            this.numericUpDown_PllLoopDiv.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_PllLoopDiv.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PllLoopDiv.Name = "numericUpDown_PllLoopDiv";
            this.numericUpDown_PllLoopDiv.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_PllLoopDiv.TabIndex = 302;
            this.numericUpDown_PllLoopDiv.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PllLoopDiv.ValueChanged += new System.EventHandler(this.numericUpDown_PllLoopDiv_ValueChanged);
            // 
            // label_PllPreDiv
            // 
            this.label_PllPreDiv.Location = new System.Drawing.Point(10, 67);
            this.label_PllPreDiv.Name = "label_PllPreDiv";
            this.label_PllPreDiv.Size = new System.Drawing.Size(126, 20);
            this.label_PllPreDiv.TabIndex = 299;
            this.label_PllPreDiv.Text = "PLL_PRE_DIV:";
            this.label_PllPreDiv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PllLoopDiv
            // 
            this.label_PllLoopDiv.Location = new System.Drawing.Point(10, 40);
            this.label_PllLoopDiv.Name = "label_PllLoopDiv";
            this.label_PllLoopDiv.Size = new System.Drawing.Size(126, 20);
            this.label_PllLoopDiv.TabIndex = 301;
            this.label_PllLoopDiv.Text = "PLL_LOOP_DIV:";
            this.label_PllLoopDiv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(307, 131);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 117);
            this.uC_CapabilityDecode1.TabIndex = 159;
            // 
            // UC_Capability_DriverChipGALVITRA2200
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_DriverChipGALVITRA2200";
            this.Size = new System.Drawing.Size(665, 249);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GclkNumLines)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PllPostDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PllPreDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PllLoopDiv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //---------------
        // Controls
        //---------------
        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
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
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox numTextBox_GrayScale;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_GclkNumLines;
        private System.Windows.Forms.NumericUpDown numericUpDown_GclkNumLines;
        private System.Windows.Forms.NumericUpDown numericUpDown_PllPreDiv;
        private System.Windows.Forms.NumericUpDown numericUpDown_PllLoopDiv;
        private System.Windows.Forms.Label label_PllPreDiv;
        private System.Windows.Forms.Label label_PllLoopDiv;
        private System.Windows.Forms.NumericUpDown numericUpDown_PllPostDiv;
        private System.Windows.Forms.Label label_PllPostDiv;
    }
}
