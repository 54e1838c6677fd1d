namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipDP3263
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipDP3263));
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBoxWithTooltip_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_GCLKMutiRateEn = new System.Windows.Forms.CheckBox();
            this.label_GCLKMutiRateEn = new System.Windows.Forms.Label();
            this.checkBox_DoubleEdgeMode = new System.Windows.Forms.CheckBox();
            this.label_DoubleEdgeMode = new System.Windows.Forms.Label();
            this.numTextBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(327, 7);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(326, 64);
            this.groupBox_GrayClock.TabIndex = 71;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // textBox_gclkFreq
            // 
            this.textBox_gclkFreq.Enabled = false;
            this.textBox_gclkFreq.Location = new System.Drawing.Point(152, 17);
            this.textBox_gclkFreq.Name = "textBox_gclkFreq";
            this.textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.textBox_gclkFreq.TabIndex = 228;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(245, 21);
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
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 21);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GCLKMutiRateEn);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GCLKMutiRateEn);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_DoubleEdgeMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_DoubleEdgeMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(4, 120);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(310, 154);
            this.groupBox_PerformanceParameter.TabIndex = 70;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBoxWithTooltip_RefreshRate
            // 
            this.comboBoxWithTooltip_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_RefreshRate.FormattingEnabled = true;
            this.comboBoxWithTooltip_RefreshRate.Location = new System.Drawing.Point(141, 18);
            this.comboBoxWithTooltip_RefreshRate.Name = "comboBoxWithTooltip_RefreshRate";
            this.comboBoxWithTooltip_RefreshRate.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_RefreshRate.TabIndex = 99;
            this.comboBoxWithTooltip_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_RefreshRate_SelectedIndexChanged);
            // 
            // checkBox_GCLKMutiRateEn
            // 
            this.checkBox_GCLKMutiRateEn.AutoSize = true;
            this.checkBox_GCLKMutiRateEn.Location = new System.Drawing.Point(141, 71);
            this.checkBox_GCLKMutiRateEn.Name = "checkBox_GCLKMutiRateEn";
            this.checkBox_GCLKMutiRateEn.Size = new System.Drawing.Size(15, 14);
            this.checkBox_GCLKMutiRateEn.TabIndex = 383;
            this.checkBox_GCLKMutiRateEn.UseVisualStyleBackColor = true;
            this.checkBox_GCLKMutiRateEn.CheckedChanged += new System.EventHandler(this.checkBox_GCLKMutiRateEn_CheckedChanged);
            // 
            // label_GCLKMutiRateEn
            // 
            this.label_GCLKMutiRateEn.AutoEllipsis = true;
            this.label_GCLKMutiRateEn.Location = new System.Drawing.Point(8, 71);
            this.label_GCLKMutiRateEn.Name = "label_GCLKMutiRateEn";
            this.label_GCLKMutiRateEn.Size = new System.Drawing.Size(118, 20);
            this.label_GCLKMutiRateEn.TabIndex = 382;
            this.label_GCLKMutiRateEn.Text = "Gclk倍频";
            this.label_GCLKMutiRateEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_DoubleEdgeMode
            // 
            this.checkBox_DoubleEdgeMode.AutoSize = true;
            this.checkBox_DoubleEdgeMode.Location = new System.Drawing.Point(143, 100);
            this.checkBox_DoubleEdgeMode.Name = "checkBox_DoubleEdgeMode";
            this.checkBox_DoubleEdgeMode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_DoubleEdgeMode.TabIndex = 380;
            this.checkBox_DoubleEdgeMode.UseVisualStyleBackColor = true;
            this.checkBox_DoubleEdgeMode.CheckedChanged += new System.EventHandler(this.checkBox_DoubleEdgeMode_CheckedChanged);
            // 
            // label_DoubleEdgeMode
            // 
            this.label_DoubleEdgeMode.AutoEllipsis = true;
            this.label_DoubleEdgeMode.Location = new System.Drawing.Point(8, 98);
            this.label_DoubleEdgeMode.Name = "label_DoubleEdgeMode";
            this.label_DoubleEdgeMode.Size = new System.Drawing.Size(118, 20);
            this.label_DoubleEdgeMode.TabIndex = 379;
            this.label_DoubleEdgeMode.Text = "双沿模式";
            this.label_DoubleEdgeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayDepth
            // 
            this.numTextBox_GrayDepth.Enabled = false;
            this.numTextBox_GrayDepth.Location = new System.Drawing.Point(141, 43);
            this.numTextBox_GrayDepth.Name = "numTextBox_GrayDepth";
            this.numTextBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_GrayDepth.TabIndex = 146;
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
            this.label_GrayScale50.Location = new System.Drawing.Point(8, 44);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(118, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(143, 128);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(8, 125);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(118, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(4, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(310, 100);
            this.groupBox_DataClock.TabIndex = 69;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(230, 71);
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
            this.lb_MHZ.Location = new System.Drawing.Point(232, 20);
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
            this.label_ShiftClock50.Size = new System.Drawing.Size(116, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(116, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(116, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(322, 78);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 196);
            this.uC_CapabilityDecode1.TabIndex = 368;
            // 
            // UC_Capability_ChipDP3263
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipDP3263";
            this.Size = new System.Drawing.Size(671, 277);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox numTextBox_GrayDepth;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.CheckBox checkBox_DoubleEdgeMode;
        private System.Windows.Forms.Label label_DoubleEdgeMode;
        private System.Windows.Forms.CheckBox checkBox_GCLKMutiRateEn;
        private System.Windows.Forms.Label label_GCLKMutiRateEn;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_RefreshRate;
    }
}
