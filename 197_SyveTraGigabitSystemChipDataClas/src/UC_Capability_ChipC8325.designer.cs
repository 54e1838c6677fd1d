namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipC8325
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
            label_GrayScale36 = new System.Windows.Forms.Label();
            label_BrightEcyValue = new System.Windows.Forms.Label();
            label_BrightEfficiency = new System.Windows.Forms.Label();
            comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            label_MHZ = new System.Windows.Forms.Label();
            comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            label_Occupy = new System.Windows.Forms.Label();
            label_Phase = new System.Windows.Forms.Label();
            label_ShiftClock = new System.Windows.Forms.Label();
            label_OccupyPercent = new System.Windows.Forms.Label();
            groupBox_DataClock = new System.Windows.Forms.GroupBox();
            toolTip1 = new System.Windows.Forms.ToolTip();
            groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            textBox_GrayScale = new System.Windows.Forms.TextBox();
            label_lineMultiple50 = new System.Windows.Forms.Label();
            comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            numTextBox_GrayScale = new System.Windows.Forms.ComboBox();
            numTextBox_RefreshRate1 = new System.Windows.Forms.TextBox();
            label_HZ = new System.Windows.Forms.Label();
            label_LEDRefreshRate = new System.Windows.Forms.Label();
            label_gclkFreq = new System.Windows.Forms.Label();
            label_GCLKMHZ = new System.Windows.Forms.Label();
            groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            numericUpDown_CouplingOptimizationSettingR = new System.Windows.Forms.ComboBox();
            label_CouplingOptimizationS2etting = new System.Windows.Forms.Label();
            uC_CapabilityDecode1 = new UI.NewChip.UC_CapabilityDecode();
            checkBox_lowGrayOptimize = new System.Windows.Forms.CheckBox();
            groupBox_DataClock.SuspendLayout();
            groupBox_PerformanceParameter.SuspendLayout();
            groupBox_GrayClock.SuspendLayout();
            SuspendLayout();
            // 
            // label_GrayScale36
            // 
            label_GrayScale36.AutoEllipsis = true;
            label_GrayScale36.Location = new System.Drawing.Point(10, 68);
            label_GrayScale36.Name = "label_GrayScale36";
            label_GrayScale36.Size = new System.Drawing.Size(77, 20);
            label_GrayScale36.TabIndex = 145;
            label_GrayScale36.Text = "灰度级数:";
            label_GrayScale36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            label_BrightEcyValue.AutoSize = true;
            label_BrightEcyValue.Location = new System.Drawing.Point(121, 97);
            label_BrightEcyValue.Name = "label_BrightEcyValue";
            label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            label_BrightEcyValue.TabIndex = 111;
            label_BrightEcyValue.Text = "5";
            label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            label_BrightEfficiency.AutoEllipsis = true;
            label_BrightEfficiency.Location = new System.Drawing.Point(10, 92);
            label_BrightEfficiency.Name = "label_BrightEfficiency";
            label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            label_BrightEfficiency.TabIndex = 110;
            label_BrightEfficiency.Text = "亮度有效率:";
            label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            comboBox_Occupy.FormattingEnabled = true;
            comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
            comboBox_Occupy.Location = new System.Drawing.Point(119, 71);
            comboBox_Occupy.Name = "comboBox_Occupy";
            comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            comboBox_Occupy.TabIndex = 97;
            comboBox_Occupy.SelectedIndexChanged += ComboBox_Occupy_SelectedIndexChanged;
            comboBox_Occupy.TextChanged += ComboBox_Occupy_TextChanged;
            comboBox_Occupy.Validating += ComboBox_Occupy_Validating;
            // 
            // comboBox_Phase
            // 
            comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Phase.FormattingEnabled = true;
            comboBox_Phase.Location = new System.Drawing.Point(119, 44);
            comboBox_Phase.Name = "comboBox_Phase";
            comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            comboBox_Phase.TabIndex = 96;
            comboBox_Phase.SelectedIndexChanged += comboBox_Phase_SelectedIndexChanged;
            // 
            // label_MHZ
            // 
            label_MHZ.AutoEllipsis = true;
            label_MHZ.Location = new System.Drawing.Point(211, 20);
            label_MHZ.Name = "label_MHZ";
            label_MHZ.Size = new System.Drawing.Size(56, 20);
            label_MHZ.TabIndex = 95;
            label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_ShiftClock.FormattingEnabled = true;
            comboBox_ShiftClock.Location = new System.Drawing.Point(119, 18);
            comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            comboBox_ShiftClock.TabIndex = 94;
            comboBox_ShiftClock.SelectedIndexChanged += comboBox_ShiftClock_SelectedIndexChanged;
            // 
            // label_Occupy
            // 
            label_Occupy.AutoEllipsis = true;
            label_Occupy.Location = new System.Drawing.Point(10, 72);
            label_Occupy.Name = "label_Occupy";
            label_Occupy.Size = new System.Drawing.Size(81, 20);
            label_Occupy.TabIndex = 91;
            label_Occupy.Text = "DCLK占空比:";
            label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            label_Phase.AutoEllipsis = true;
            label_Phase.Location = new System.Drawing.Point(10, 46);
            label_Phase.Name = "label_Phase";
            label_Phase.Size = new System.Drawing.Size(84, 20);
            label_Phase.TabIndex = 92;
            label_Phase.Text = "DCLK相位:";
            label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock
            // 
            label_ShiftClock.AutoEllipsis = true;
            label_ShiftClock.Location = new System.Drawing.Point(10, 20);
            label_ShiftClock.Name = "label_ShiftClock";
            label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            label_ShiftClock.TabIndex = 90;
            label_ShiftClock.Text = "DCLK频率:";
            label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent
            // 
            label_OccupyPercent.AutoEllipsis = true;
            label_OccupyPercent.Location = new System.Drawing.Point(209, 71);
            label_OccupyPercent.Name = "label_OccupyPercent";
            label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            label_OccupyPercent.TabIndex = 98;
            label_OccupyPercent.Text = "(25~75) %";
            label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            groupBox_DataClock.Controls.Add(label_OccupyPercent);
            groupBox_DataClock.Controls.Add(comboBox_Occupy);
            groupBox_DataClock.Controls.Add(comboBox_Phase);
            groupBox_DataClock.Controls.Add(label_MHZ);
            groupBox_DataClock.Controls.Add(comboBox_ShiftClock);
            groupBox_DataClock.Controls.Add(label_ShiftClock);
            groupBox_DataClock.Controls.Add(label_Occupy);
            groupBox_DataClock.Controls.Add(label_Phase);
            groupBox_DataClock.Location = new System.Drawing.Point(12, 7);
            groupBox_DataClock.Name = "groupBox_DataClock";
            groupBox_DataClock.Size = new System.Drawing.Size(291, 100);
            groupBox_DataClock.TabIndex = 58;
            groupBox_DataClock.TabStop = false;
            groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_PerformanceParameter
            // 
            groupBox_PerformanceParameter.Controls.Add(checkBox_lowGrayOptimize);
            groupBox_PerformanceParameter.Controls.Add(textBox_GrayScale);
            groupBox_PerformanceParameter.Controls.Add(label_lineMultiple50);
            groupBox_PerformanceParameter.Controls.Add(comboBox_partNumPerRef);
            groupBox_PerformanceParameter.Controls.Add(numTextBox_GrayScale);
            groupBox_PerformanceParameter.Controls.Add(numTextBox_RefreshRate1);
            groupBox_PerformanceParameter.Controls.Add(label_HZ);
            groupBox_PerformanceParameter.Controls.Add(label_LEDRefreshRate);
            groupBox_PerformanceParameter.Controls.Add(label_GrayScale36);
            groupBox_PerformanceParameter.Controls.Add(label_BrightEcyValue);
            groupBox_PerformanceParameter.Controls.Add(label_BrightEfficiency);
            groupBox_PerformanceParameter.Location = new System.Drawing.Point(12, 127);
            groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            groupBox_PerformanceParameter.Size = new System.Drawing.Size(291, 150);
            groupBox_PerformanceParameter.TabIndex = 62;
            groupBox_PerformanceParameter.TabStop = false;
            groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // textBox_GrayScale
            // 
            textBox_GrayScale.Enabled = false;
            textBox_GrayScale.Location = new System.Drawing.Point(115, 69);
            textBox_GrayScale.Name = "textBox_GrayScale";
            textBox_GrayScale.Size = new System.Drawing.Size(82, 21);
            textBox_GrayScale.TabIndex = 155;
            // 
            // label_lineMultiple50
            // 
            label_lineMultiple50.AutoEllipsis = true;
            label_lineMultiple50.Location = new System.Drawing.Point(10, 44);
            label_lineMultiple50.Name = "label_lineMultiple50";
            label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            label_lineMultiple50.TabIndex = 154;
            label_lineMultiple50.Text = "刷新倍率:";
            label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_partNumPerRef.FormattingEnabled = true;
            comboBox_partNumPerRef.Location = new System.Drawing.Point(116, 44);
            comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            comboBox_partNumPerRef.TabIndex = 153;
            comboBox_partNumPerRef.SelectedIndexChanged += ComboBox_partNumPerRef_SelectedIndexChanged;
            // 
            // numTextBox_GrayScale
            // 
            numTextBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            numTextBox_GrayScale.Enabled = false;
            numTextBox_GrayScale.FormattingEnabled = true;
            numTextBox_GrayScale.Items.AddRange(new object[] { "预设A", "预设B", "预设C", "预设D", "预设E", "自定义" });
            numTextBox_GrayScale.Location = new System.Drawing.Point(116, 70);
            numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            numTextBox_GrayScale.Size = new System.Drawing.Size(81, 20);
            numTextBox_GrayScale.TabIndex = 150;
            // 
            // numTextBox_RefreshRate1
            // 
            numTextBox_RefreshRate1.Enabled = false;
            numTextBox_RefreshRate1.Location = new System.Drawing.Point(116, 17);
            numTextBox_RefreshRate1.Name = "numTextBox_RefreshRate1";
            numTextBox_RefreshRate1.Size = new System.Drawing.Size(82, 21);
            numTextBox_RefreshRate1.TabIndex = 146;
            // 
            // label_HZ
            // 
            label_HZ.AutoEllipsis = true;
            label_HZ.Location = new System.Drawing.Point(207, 18);
            label_HZ.Name = "label_HZ";
            label_HZ.Size = new System.Drawing.Size(51, 20);
            label_HZ.TabIndex = 149;
            label_HZ.Text = "Hz";
            label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            label_LEDRefreshRate.AutoEllipsis = true;
            label_LEDRefreshRate.Location = new System.Drawing.Point(8, 18);
            label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            label_LEDRefreshRate.TabIndex = 148;
            label_LEDRefreshRate.Text = "视觉刷新频率:";
            label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq
            // 
            label_gclkFreq.AutoEllipsis = true;
            label_gclkFreq.Location = new System.Drawing.Point(9, 18);
            label_gclkFreq.Name = "label_gclkFreq";
            label_gclkFreq.Size = new System.Drawing.Size(80, 20);
            label_gclkFreq.TabIndex = 133;
            label_gclkFreq.Text = "GCLK频率:";
            label_gclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKMHZ
            // 
            label_GCLKMHZ.AutoEllipsis = true;
            label_GCLKMHZ.Location = new System.Drawing.Point(268, 19);
            label_GCLKMHZ.Name = "label_GCLKMHZ";
            label_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            label_GCLKMHZ.TabIndex = 134;
            label_GCLKMHZ.Text = "MHz";
            // 
            // groupBox_GrayClock
            // 
            groupBox_GrayClock.Controls.Add(comboBox_gclkFreq);
            groupBox_GrayClock.Controls.Add(numericUpDown_CouplingOptimizationSettingR);
            groupBox_GrayClock.Controls.Add(label_CouplingOptimizationS2etting);
            groupBox_GrayClock.Controls.Add(label_GCLKMHZ);
            groupBox_GrayClock.Controls.Add(label_gclkFreq);
            groupBox_GrayClock.Location = new System.Drawing.Point(323, 9);
            groupBox_GrayClock.Name = "groupBox_GrayClock";
            groupBox_GrayClock.Size = new System.Drawing.Size(323, 89);
            groupBox_GrayClock.TabIndex = 59;
            groupBox_GrayClock.TabStop = false;
            groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_gclkFreq
            // 
            comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_gclkFreq.FormattingEnabled = true;
            comboBox_gclkFreq.Location = new System.Drawing.Point(173, 15);
            comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            comboBox_gclkFreq.Size = new System.Drawing.Size(83, 20);
            comboBox_gclkFreq.TabIndex = 685;
            comboBox_gclkFreq.SelectedIndexChanged += comboBox_gclkFreq_SelectedIndexChanged;
            // 
            // numericUpDown_CouplingOptimizationSettingR
            // 
            numericUpDown_CouplingOptimizationSettingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            numericUpDown_CouplingOptimizationSettingR.FormattingEnabled = true;
            numericUpDown_CouplingOptimizationSettingR.Location = new System.Drawing.Point(173, 49);
            numericUpDown_CouplingOptimizationSettingR.Name = "numericUpDown_CouplingOptimizationSettingR";
            numericUpDown_CouplingOptimizationSettingR.Size = new System.Drawing.Size(83, 20);
            numericUpDown_CouplingOptimizationSettingR.TabIndex = 684;
            numericUpDown_CouplingOptimizationSettingR.SelectedIndexChanged += numericUpDown_CouplingOptimizationSettingR_ValueChanged;
            // 
            // label_CouplingOptimizationS2etting
            // 
            label_CouplingOptimizationS2etting.AutoEllipsis = true;
            label_CouplingOptimizationS2etting.Location = new System.Drawing.Point(10, 46);
            label_CouplingOptimizationS2etting.Name = "label_CouplingOptimizationS2etting";
            label_CouplingOptimizationS2etting.Size = new System.Drawing.Size(127, 23);
            label_CouplingOptimizationS2etting.TabIndex = 682;
            label_CouplingOptimizationS2etting.Text = "灰度时钟选择:";
            label_CouplingOptimizationS2etting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            uC_CapabilityDecode1.AutoSize = true;
            uC_CapabilityDecode1.DecodeChipType = null;
            uC_CapabilityDecode1.IsDclkOrGclk = false;
            uC_CapabilityDecode1.IsPWMChip = false;
            uC_CapabilityDecode1.Location = new System.Drawing.Point(316, 106);
            uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            uC_CapabilityDecode1.ScanBdProperty = null;
            uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 117);
            uC_CapabilityDecode1.TabIndex = 369;
            // 
            // checkBox_lowGrayOptimize
            // 
            checkBox_lowGrayOptimize.AutoEllipsis = true;
            checkBox_lowGrayOptimize.Location = new System.Drawing.Point(12, 121);
            checkBox_lowGrayOptimize.Name = "checkBox_lowGrayOptimize";
            checkBox_lowGrayOptimize.Size = new System.Drawing.Size(96, 23);
            checkBox_lowGrayOptimize.TabIndex = 694;
            checkBox_lowGrayOptimize.Text = "低灰刷新优化";
            checkBox_lowGrayOptimize.UseVisualStyleBackColor = true;
            checkBox_lowGrayOptimize.CheckedChanged += checkBox_lowGrayOptimize_CheckedChanged;
            // 
            // UC_Capability_ChipC8325
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            Controls.Add(uC_CapabilityDecode1);
            Controls.Add(groupBox_GrayClock);
            Controls.Add(groupBox_DataClock);
            Controls.Add(groupBox_PerformanceParameter);
            Name = "UC_Capability_ChipC8325";
            Size = new System.Drawing.Size(704, 290);
            Load += UC_Capability_ChipsCFD555A_Load;
            groupBox_DataClock.ResumeLayout(false);
            groupBox_PerformanceParameter.ResumeLayout(false);
            groupBox_PerformanceParameter.PerformLayout();
            groupBox_GrayClock.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion


        private System.Windows.Forms.Label label_GrayScale36;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate1;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.Label label_GCLKMHZ;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.ComboBox numTextBox_GrayScale;
        private UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.Label label_CouplingOptimizationS2etting;
        private System.Windows.Forms.ComboBox numericUpDown_CouplingOptimizationSettingR;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.TextBox textBox_GrayScale;
        private System.Windows.Forms.CheckBox checkBox_lowGrayOptimize;
    }
}
