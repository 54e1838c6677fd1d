namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipNT27002S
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
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_FrameStartTime = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            this.label_SystemScanType = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_FrameStartTime = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_ShiftClock = new System.Windows.Forms.TextBox();
            this.numericUpDown_GraySteps = new System.Windows.Forms.NumericUpDown();
            this.textBox_ScanType = new System.Windows.Forms.TextBox();
            this.label_BlankTimeValue = new System.Windows.Forms.Label();
            this.label_FrameBlankTimeValue = new System.Windows.Forms.Label();
            this.comboBox_ScanBetweenTime = new Nova.Control.ComboBoxWithTooltip();
            this.label_ScanBetweenTime = new System.Windows.Forms.Label();
            this.comboBox_ShadowEliminationTime = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.comboBox_PrechargeTime = new Nova.Control.ComboBoxWithTooltip();
            this.label_PrechargeTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_grayScale = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GraySteps)).BeginInit();
            this.SuspendLayout();
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(11, 62);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(102, 20);
            this.label_gclkFreq50.TabIndex = 246;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FrameStartTime
            // 
            this.label_FrameStartTime.AutoEllipsis = true;
            this.label_FrameStartTime.Location = new System.Drawing.Point(321, 60);
            this.label_FrameStartTime.Name = "label_FrameStartTime";
            this.label_FrameStartTime.Size = new System.Drawing.Size(110, 20);
            this.label_FrameStartTime.TabIndex = 242;
            this.label_FrameStartTime.Text = "帧起始时间:";
            this.label_FrameStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(216, 36);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(70, 20);
            this.label_MHZ50.TabIndex = 235;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 36);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(103, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(321, 9);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 230;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(216, 11);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 229;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            this.label_LEDRefreshRate.AutoEllipsis = true;
            this.label_LEDRefreshRate.Location = new System.Drawing.Point(10, 13);
            this.label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            this.label_LEDRefreshRate.Size = new System.Drawing.Size(103, 20);
            this.label_LEDRefreshRate.TabIndex = 228;
            this.label_LEDRefreshRate.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(118, 151);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(9, 150);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 21);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(119, 9);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(82, 20);
            this.comboBox_RefreshRate.TabIndex = 335;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged);
            // 
            // label_SystemScanType
            // 
            this.label_SystemScanType.AutoEllipsis = true;
            this.label_SystemScanType.Location = new System.Drawing.Point(321, 36);
            this.label_SystemScanType.Name = "label_SystemScanType";
            this.label_SystemScanType.Size = new System.Drawing.Size(110, 20);
            this.label_SystemScanType.TabIndex = 365;
            this.label_SystemScanType.Text = "系统扫数:";
            this.label_SystemScanType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(119, 63);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(83, 20);
            this.comboBox_gclkFreq.TabIndex = 366;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // comboBox_FrameStartTime
            // 
            this.comboBox_FrameStartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FrameStartTime.FormattingEnabled = true;
            this.comboBox_FrameStartTime.Location = new System.Drawing.Point(439, 62);
            this.comboBox_FrameStartTime.Name = "comboBox_FrameStartTime";
            this.comboBox_FrameStartTime.Size = new System.Drawing.Size(83, 20);
            this.comboBox_FrameStartTime.TabIndex = 367;
            this.comboBox_FrameStartTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_FrameStartTime_SelectedIndexChanged);
            // 
            // textBox_ShiftClock
            // 
            this.textBox_ShiftClock.Enabled = false;
            this.textBox_ShiftClock.Location = new System.Drawing.Point(119, 35);
            this.textBox_ShiftClock.Name = "textBox_ShiftClock";
            this.textBox_ShiftClock.ReadOnly = true;
            this.textBox_ShiftClock.Size = new System.Drawing.Size(82, 21);
            this.textBox_ShiftClock.TabIndex = 369;
            // 
            // numericUpDown_GraySteps
            // 
            this.numericUpDown_GraySteps.Location = new System.Drawing.Point(439, 9);
            this.numericUpDown_GraySteps.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GraySteps.Minimum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_GraySteps.Name = "numericUpDown_GraySteps";
            this.numericUpDown_GraySteps.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GraySteps.TabIndex = 395;
            this.numericUpDown_GraySteps.Value = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_GraySteps.ValueChanged += new System.EventHandler(this.numericUpDown_GraySteps_ValueChanged);
            // 
            // textBox_ScanType
            // 
            this.textBox_ScanType.Enabled = false;
            this.textBox_ScanType.Location = new System.Drawing.Point(439, 35);
            this.textBox_ScanType.Name = "textBox_ScanType";
            this.textBox_ScanType.ReadOnly = true;
            this.textBox_ScanType.Size = new System.Drawing.Size(82, 21);
            this.textBox_ScanType.TabIndex = 396;
            // 
            // label_BlankTimeValue
            // 
            this.label_BlankTimeValue.AutoSize = true;
            this.label_BlankTimeValue.Location = new System.Drawing.Point(117, 128);
            this.label_BlankTimeValue.Name = "label_BlankTimeValue";
            this.label_BlankTimeValue.Size = new System.Drawing.Size(47, 12);
            this.label_BlankTimeValue.TabIndex = 398;
            this.label_BlankTimeValue.Text = "label12";
            // 
            // label_FrameBlankTimeValue
            // 
            this.label_FrameBlankTimeValue.AutoEllipsis = true;
            this.label_FrameBlankTimeValue.Location = new System.Drawing.Point(8, 127);
            this.label_FrameBlankTimeValue.Name = "label_FrameBlankTimeValue";
            this.label_FrameBlankTimeValue.Size = new System.Drawing.Size(84, 21);
            this.label_FrameBlankTimeValue.TabIndex = 397;
            this.label_FrameBlankTimeValue.Text = "帧黑场时间:";
            // 
            // comboBox_ScanBetweenTime
            // 
            this.comboBox_ScanBetweenTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScanBetweenTime.FormattingEnabled = true;
            this.comboBox_ScanBetweenTime.Location = new System.Drawing.Point(439, 90);
            this.comboBox_ScanBetweenTime.Name = "comboBox_ScanBetweenTime";
            this.comboBox_ScanBetweenTime.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ScanBetweenTime.TabIndex = 400;
            this.comboBox_ScanBetweenTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_ScanBetweenTime_SelectedIndexChanged);
            // 
            // label_ScanBetweenTime
            // 
            this.label_ScanBetweenTime.AutoEllipsis = true;
            this.label_ScanBetweenTime.Location = new System.Drawing.Point(321, 88);
            this.label_ScanBetweenTime.Name = "label_ScanBetweenTime";
            this.label_ScanBetweenTime.Size = new System.Drawing.Size(110, 20);
            this.label_ScanBetweenTime.TabIndex = 399;
            this.label_ScanBetweenTime.Text = "扫描间隔时间:";
            this.label_ScanBetweenTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShadowEliminationTime
            // 
            this.comboBox_ShadowEliminationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShadowEliminationTime.FormattingEnabled = true;
            this.comboBox_ShadowEliminationTime.Location = new System.Drawing.Point(439, 117);
            this.comboBox_ShadowEliminationTime.Name = "comboBox_ShadowEliminationTime";
            this.comboBox_ShadowEliminationTime.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShadowEliminationTime.TabIndex = 402;
            this.comboBox_ShadowEliminationTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShadowEliminationTime_SelectedIndexChanged);
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(321, 115);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(110, 20);
            this.label_ShadowEliminationTime.TabIndex = 401;
            this.label_ShadowEliminationTime.Text = "消影时间:";
            this.label_ShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_PrechargeTime
            // 
            this.comboBox_PrechargeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PrechargeTime.FormattingEnabled = true;
            this.comboBox_PrechargeTime.Location = new System.Drawing.Point(119, 91);
            this.comboBox_PrechargeTime.Name = "comboBox_PrechargeTime";
            this.comboBox_PrechargeTime.Size = new System.Drawing.Size(83, 20);
            this.comboBox_PrechargeTime.TabIndex = 404;
            this.comboBox_PrechargeTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrechargeTime_SelectedIndexChanged);
            // 
            // label_PrechargeTime
            // 
            this.label_PrechargeTime.AutoEllipsis = true;
            this.label_PrechargeTime.Location = new System.Drawing.Point(11, 90);
            this.label_PrechargeTime.Name = "label_PrechargeTime";
            this.label_PrechargeTime.Size = new System.Drawing.Size(102, 20);
            this.label_PrechargeTime.TabIndex = 403;
            this.label_PrechargeTime.Text = "预充电时间:";
            this.label_PrechargeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(216, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.TabIndex = 405;
            this.label1.Text = "MHz";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(216, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 20);
            this.label6.TabIndex = 406;
            this.label6.Text = "ns";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Location = new System.Drawing.Point(528, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 20);
            this.label7.TabIndex = 407;
            this.label7.Text = "us";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Location = new System.Drawing.Point(528, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 20);
            this.label8.TabIndex = 408;
            this.label8.Text = "ns";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.Location = new System.Drawing.Point(528, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 20);
            this.label9.TabIndex = 409;
            this.label9.Text = "ns";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_grayScale
            // 
            this.textBox_grayScale.Enabled = false;
            this.textBox_grayScale.Location = new System.Drawing.Point(440, 9);
            this.textBox_grayScale.Name = "textBox_grayScale";
            this.textBox_grayScale.ReadOnly = true;
            this.textBox_grayScale.Size = new System.Drawing.Size(82, 21);
            this.textBox_grayScale.TabIndex = 410;
            // 
            // UC_Capability_ChipNT27002S
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_PrechargeTime);
            this.Controls.Add(this.label_PrechargeTime);
            this.Controls.Add(this.comboBox_ShadowEliminationTime);
            this.Controls.Add(this.label_ShadowEliminationTime);
            this.Controls.Add(this.comboBox_ScanBetweenTime);
            this.Controls.Add(this.label_ScanBetweenTime);
            this.Controls.Add(this.label_BlankTimeValue);
            this.Controls.Add(this.label_FrameBlankTimeValue);
            this.Controls.Add(this.textBox_ScanType);
            this.Controls.Add(this.numericUpDown_GraySteps);
            this.Controls.Add(this.textBox_ShiftClock);
            this.Controls.Add(this.comboBox_FrameStartTime);
            this.Controls.Add(this.comboBox_gclkFreq);
            this.Controls.Add(this.label_SystemScanType);
            this.Controls.Add(this.comboBox_RefreshRate);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency50);
            this.Controls.Add(this.label_gclkFreq50);
            this.Controls.Add(this.label_FrameStartTime);
            this.Controls.Add(this.label_MHZ50);
            this.Controls.Add(this.label_ShiftClock50);
            this.Controls.Add(this.label_GrayScale50);
            this.Controls.Add(this.label_HZ50);
            this.Controls.Add(this.label_LEDRefreshRate);
            this.Controls.Add(this.textBox_grayScale);
            this.Name = "UC_Capability_ChipNT27002S";
            this.Size = new System.Drawing.Size(606, 180);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GraySteps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_FrameStartTime;
        private System.Windows.Forms.Label label_MHZ50;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private Nova.Control.ComboBoxWithTooltip comboBox_RefreshRate;
        private System.Windows.Forms.Label label_SystemScanType;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private Nova.Control.ComboBoxWithTooltip comboBox_FrameStartTime;
        private System.Windows.Forms.TextBox textBox_ShiftClock;
        private System.Windows.Forms.NumericUpDown numericUpDown_GraySteps;
        private System.Windows.Forms.TextBox textBox_ScanType;
        private System.Windows.Forms.Label label_BlankTimeValue;
        private System.Windows.Forms.Label label_FrameBlankTimeValue;
        private Nova.Control.ComboBoxWithTooltip comboBox_ScanBetweenTime;
        private System.Windows.Forms.Label label_ScanBetweenTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_PrechargeTime;
        private System.Windows.Forms.Label label_PrechargeTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_grayScale;
    }
}
