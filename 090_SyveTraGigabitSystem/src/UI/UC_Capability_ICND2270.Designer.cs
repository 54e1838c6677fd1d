namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ICND2270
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
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.comboBox_GrayClockN = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GrayClockP = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GrayClockM = new System.Windows.Forms.NumericUpDown();
            this.label_N = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.label_P = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_SettingMySelf = new System.Windows.Forms.Label();
            this.checkBox_SettingMySelf = new System.Windows.Forms.CheckBox();
            this.numericUpDown_SettingMyself = new System.Windows.Forms.NumericUpDown();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.ComboBox();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_GrayClockP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_GrayClockM)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingMyself)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockN);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockM);
            this.groupBox_GrayClock.Controls.Add(this.label_N);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.label_P);
            this.groupBox_GrayClock.Controls.Add(this.label4);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(336, 9);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(334, 121);
            this.groupBox_GrayClock.TabIndex = 162;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(153, 13);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new System.Drawing.Size(81, 21);
            this.textBox_GclkFreq.TabIndex = 273;
            // 
            // comboBox_GrayClockN
            // 
            this.comboBox_GrayClockN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockN.FormattingEnabled = true;
            this.comboBox_GrayClockN.Location = new System.Drawing.Point(153, 92);
            this.comboBox_GrayClockN.Name = "comboBox_GrayClockN";
            this.comboBox_GrayClockN.Size = new System.Drawing.Size(81, 20);
            this.comboBox_GrayClockN.TabIndex = 272;
            this.comboBox_GrayClockN.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayClockN_SelectedIndexChanged);
            // 
            // comboBox_GrayClockP
            // 
            this.comboBox_GrayClockP.Location = new System.Drawing.Point(154, 40);
            this.comboBox_GrayClockP.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.comboBox_GrayClockP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comboBox_GrayClockP.Name = "comboBox_GrayClockP";
            this.comboBox_GrayClockP.Size = new System.Drawing.Size(81, 21);
            this.comboBox_GrayClockP.TabIndex = 272;
            this.comboBox_GrayClockP.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.comboBox_GrayClockP.ValueChanged += new System.EventHandler(this.comboBox_GrayClockP_ValueChanged);
            // 
            // comboBox_GrayClockM
            // 
            this.comboBox_GrayClockM.Location = new System.Drawing.Point(153, 66);
            this.comboBox_GrayClockM.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.comboBox_GrayClockM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comboBox_GrayClockM.Name = "comboBox_GrayClockM";
            this.comboBox_GrayClockM.Size = new System.Drawing.Size(81, 21);
            this.comboBox_GrayClockM.TabIndex = 270;
            this.comboBox_GrayClockM.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.comboBox_GrayClockM.ValueChanged += new System.EventHandler(this.comboBox_GrayClockM_ValueChanged);
            // 
            // label_N
            // 
            this.label_N.AutoEllipsis = true;
            this.label_N.Location = new System.Drawing.Point(9, 93);
            this.label_N.Name = "label_N";
            this.label_N.Size = new System.Drawing.Size(83, 20);
            this.label_N.TabIndex = 156;
            this.label_N.Text = "N:";
            // 
            // label_M
            // 
            this.label_M.AutoEllipsis = true;
            this.label_M.Location = new System.Drawing.Point(9, 67);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(83, 20);
            this.label_M.TabIndex = 154;
            this.label_M.Text = "M:";
            // 
            // label_P
            // 
            this.label_P.AutoEllipsis = true;
            this.label_P.Location = new System.Drawing.Point(10, 41);
            this.label_P.Name = "label_P";
            this.label_P.Size = new System.Drawing.Size(83, 20);
            this.label_P.TabIndex = 148;
            this.label_P.Text = "P:";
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
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_SettingMySelf);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_SettingMySelf);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_SettingMyself);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(20, 113);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(311, 144);
            this.groupBox_PerformanceParameter.TabIndex = 161;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_SettingMySelf
            // 
            this.label_SettingMySelf.AutoEllipsis = true;
            this.label_SettingMySelf.Location = new System.Drawing.Point(10, 114);
            this.label_SettingMySelf.Name = "label_SettingMySelf";
            this.label_SettingMySelf.Size = new System.Drawing.Size(89, 20);
            this.label_SettingMySelf.TabIndex = 270;
            this.label_SettingMySelf.Text = "自定义:";
            this.label_SettingMySelf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_SettingMySelf
            // 
            this.checkBox_SettingMySelf.AutoEllipsis = true;
            this.checkBox_SettingMySelf.Location = new System.Drawing.Point(207, 92);
            this.checkBox_SettingMySelf.Name = "checkBox_SettingMySelf";
            this.checkBox_SettingMySelf.Size = new System.Drawing.Size(80, 16);
            this.checkBox_SettingMySelf.TabIndex = 161;
            this.checkBox_SettingMySelf.Text = "手动设置";
            this.checkBox_SettingMySelf.UseVisualStyleBackColor = true;
            this.checkBox_SettingMySelf.CheckedChanged += new System.EventHandler(this.checkBox_SettingMySelf_CheckedChanged);
            // 
            // numericUpDown_SettingMyself
            // 
            this.numericUpDown_SettingMyself.Location = new System.Drawing.Point(116, 113);
            this.numericUpDown_SettingMyself.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SettingMyself.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SettingMyself.Name = "numericUpDown_SettingMyself";
            this.numericUpDown_SettingMyself.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_SettingMyself.TabIndex = 269;
            this.numericUpDown_SettingMyself.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_SettingMyself.ValueChanged += new System.EventHandler(this.numericUpDown_SettingMyself_ValueChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(9, 88);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.FormattingEnabled = true;
            this.numTextBox_GrayScale.Items.AddRange(new object[] {
            "预设A",
            "预设B",
            "预设C",
            "预设D",
            "预设E",
            "自定义"});
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(115, 41);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(81, 20);
            this.numTextBox_GrayScale.TabIndex = 150;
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
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 87);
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
            this.label_GrayScale.Location = new System.Drawing.Point(9, 40);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(113, 67);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.AutoEllipsis = true;
            this.label_BrightEfficiency.Location = new System.Drawing.Point(10, 63);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(20, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(310, 100);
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
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(115, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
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
            // UC_Capability_ICND2270
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ICND2270";
            this.Size = new System.Drawing.Size(739, 267);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_GrayClockP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_GrayClockM)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingMyself)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.CheckBox checkBox_SettingMySelf;
        private System.Windows.Forms.NumericUpDown numericUpDown_SettingMyself;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.ComboBox numTextBox_GrayScale;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.Label label_P;
        private System.Windows.Forms.Label label_N;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.NumericUpDown comboBox_GrayClockP;
        private System.Windows.Forms.NumericUpDown comboBox_GrayClockM;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockN;
        private System.Windows.Forms.TextBox textBox_GclkFreq;
        private System.Windows.Forms.Label label_SettingMySelf;
    }
}
