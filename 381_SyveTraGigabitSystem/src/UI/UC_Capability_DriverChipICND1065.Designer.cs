namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChipICND1065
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_DriverChipICND1065));
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.comboBox_RefershNum = new System.Windows.Forms.ComboBox();
            this.label_RefreshFrequency = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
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
            this.comboBox_GrayClockPMN = new Nova.Control.ComboBoxWithTooltip();
            this.label_GrayClockR = new System.Windows.Forms.Label();
            this.textBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.label_GrayClockP = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.AutoEllipsis = true;
            this.label_BrightEfficiency.Location = new System.Drawing.Point(9, 125);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_RefershNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshFrequency);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(17, 115);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(287, 149);
            this.groupBox_PerformanceParameter.TabIndex = 150;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(114, 72);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 157;
            // 
            // comboBox_RefershNum
            // 
            this.comboBox_RefershNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefershNum.FormattingEnabled = true;
            this.comboBox_RefershNum.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.comboBox_RefershNum.Location = new System.Drawing.Point(115, 43);
            this.comboBox_RefershNum.Name = "comboBox_RefershNum";
            this.comboBox_RefershNum.Size = new System.Drawing.Size(81, 20);
            this.comboBox_RefershNum.TabIndex = 156;
            this.comboBox_RefershNum.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefershNum_SelectedIndexChanged);
            // 
            // label_RefreshFrequency
            // 
            this.label_RefreshFrequency.AutoEllipsis = true;
            this.label_RefreshFrequency.Location = new System.Drawing.Point(9, 42);
            this.label_RefreshFrequency.Name = "label_RefreshFrequency";
            this.label_RefreshFrequency.Size = new System.Drawing.Size(77, 20);
            this.label_RefreshFrequency.TabIndex = 155;
            this.label_RefreshFrequency.Text = "刷新次数:";
            this.label_RefreshFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 98);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 13);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 99);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(81, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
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
            this.label_GrayScale.Location = new System.Drawing.Point(9, 70);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(117, 131);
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
            // comboBox_GrayClockPMN
            // 
            this.comboBox_GrayClockPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockPMN.FormattingEnabled = true;
            this.comboBox_GrayClockPMN.Location = new System.Drawing.Point(154, 41);
            this.comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            this.comboBox_GrayClockPMN.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GrayClockPMN.TabIndex = 153;
            this.comboBox_GrayClockPMN.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayClockPMN_SelectedIndexChanged);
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
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockR);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.textBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockPMN);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(311, 13);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(334, 65);
            this.groupBox_GrayClock.TabIndex = 158;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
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
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(306, 78);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 111);
            this.uC_CapabilityDecode1.TabIndex = 159;
            // 
            // UC_Capability_DriverChipICND1065
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_DriverChipICND1065";
            this.Size = new System.Drawing.Size(665, 349);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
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
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockPMN;
        private System.Windows.Forms.Label label_GrayClockR;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_GrayClockP;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.ComboBox comboBox_RefershNum;
        private System.Windows.Forms.Label label_RefreshFrequency;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
    }
}
