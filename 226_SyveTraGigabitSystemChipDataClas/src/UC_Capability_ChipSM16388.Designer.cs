namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipSM16388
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.GrayScaleFrequencyDoubling = new System.Windows.Forms.Label();
            this.checkBox_GrayScaleFrequencyDoubling = new System.Windows.Forms.CheckBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 12);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(325, 100);
            this.groupBox_DataClock.TabIndex = 160;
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
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 119);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(325, 126);
            this.groupBox_PerformanceParameter.TabIndex = 161;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 70);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(83, 20);
            this.comboBox_partNumPerRef.TabIndex = 243;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(9, 70);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(88, 20);
            this.label_lineMultiple50.TabIndex = 244;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(115, 44);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.numTextBox_GrayScale.TabIndex = 147;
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
            // label_GrayScale
            // 
            this.label_GrayScale.AutoEllipsis = true;
            this.label_GrayScale.Location = new System.Drawing.Point(9, 44);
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
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.GrayScaleFrequencyDoubling);
            this.groupBox_GrayClock.Controls.Add(this.checkBox_GrayScaleFrequencyDoubling);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(339, 12);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(325, 71);
            this.groupBox_GrayClock.TabIndex = 163;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // GrayScaleFrequencyDoubling
            // 
            this.GrayScaleFrequencyDoubling.AutoEllipsis = true;
            this.GrayScaleFrequencyDoubling.Location = new System.Drawing.Point(10, 42);
            this.GrayScaleFrequencyDoubling.Name = "GrayScaleFrequencyDoubling";
            this.GrayScaleFrequencyDoubling.Size = new System.Drawing.Size(130, 22);
            this.GrayScaleFrequencyDoubling.TabIndex = 356;
            this.GrayScaleFrequencyDoubling.Text = "灰阶倍频：";
            this.GrayScaleFrequencyDoubling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GrayScaleFrequencyDoubling
            // 
            this.checkBox_GrayScaleFrequencyDoubling.AutoEllipsis = true;
            this.checkBox_GrayScaleFrequencyDoubling.Location = new System.Drawing.Point(153, 42);
            this.checkBox_GrayScaleFrequencyDoubling.Name = "checkBox_GrayScaleFrequencyDoubling";
            this.checkBox_GrayScaleFrequencyDoubling.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GrayScaleFrequencyDoubling.TabIndex = 355;
            this.checkBox_GrayScaleFrequencyDoubling.UseVisualStyleBackColor = true;
            this.checkBox_GrayScaleFrequencyDoubling.Click += new System.EventHandler(this.checkBox_GrayScaleFrequencyDoubling_Click);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(251, 17);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(68, 20);
            this.label_GCLKMHZ50.TabIndex = 249;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(153, 17);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(82, 20);
            this.comboBox_gclkFreq.TabIndex = 248;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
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
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_CommonBase;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(334, 84);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 111);
            this.uC_CapabilityDecode1.TabIndex = 164;
            // 
            // UC_Capability_ChipSM16388
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipSM16388";
            this.Size = new System.Drawing.Size(677, 263);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox numTextBox_GrayScale;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label GrayScaleFrequencyDoubling;
        private System.Windows.Forms.CheckBox checkBox_GrayScaleFrequencyDoubling;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
    }
}
