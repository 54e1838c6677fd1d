namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipSM16318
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipSM16318));
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.GrayScaleFrequencyDoubling = new System.Windows.Forms.Label();
            this.checkBox_GrayScaleFrequencyDoubling = new System.Windows.Forms.CheckBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBoxWithTooltip_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.GrayScaleFrequencyDoubling);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayScaleFrequencyDoubling);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(6, 78);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(298, 140);
            this.groupBox_PerformanceParameter.TabIndex = 161;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // GrayScaleFrequencyDoubling
            // 
            this.GrayScaleFrequencyDoubling.AutoEllipsis = true;
            this.GrayScaleFrequencyDoubling.Location = new System.Drawing.Point(8, 65);
            this.GrayScaleFrequencyDoubling.Name = "GrayScaleFrequencyDoubling";
            this.GrayScaleFrequencyDoubling.Size = new System.Drawing.Size(89, 20);
            this.GrayScaleFrequencyDoubling.TabIndex = 358;
            this.GrayScaleFrequencyDoubling.Text = "灰阶倍频：";
            this.GrayScaleFrequencyDoubling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GrayScaleFrequencyDoubling
            // 
            this.checkBox_GrayScaleFrequencyDoubling.AutoEllipsis = true;
            this.checkBox_GrayScaleFrequencyDoubling.Location = new System.Drawing.Point(112, 65);
            this.checkBox_GrayScaleFrequencyDoubling.Name = "checkBox_GrayScaleFrequencyDoubling";
            this.checkBox_GrayScaleFrequencyDoubling.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GrayScaleFrequencyDoubling.TabIndex = 357;
            this.checkBox_GrayScaleFrequencyDoubling.UseVisualStyleBackColor = true;
            this.checkBox_GrayScaleFrequencyDoubling.CheckedChanged += new System.EventHandler(this.checkBox_GrayScaleFrequencyDoubling_CheckedChanged);
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(112, 89);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(88, 20);
            this.comboBox_partNumPerRef.TabIndex = 243;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 89);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 244;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(112, 41);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(88, 21);
            this.numTextBox_GrayScale.TabIndex = 147;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(112, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(88, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // label_HZ
            // 
            this.label_HZ.AutoEllipsis = true;
            this.label_HZ.Location = new System.Drawing.Point(207, 15);
            this.label_HZ.Name = "label_HZ";
            this.label_HZ.Size = new System.Drawing.Size(70, 20);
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
            this.label_GrayScale.Location = new System.Drawing.Point(8, 41);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(89, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(117, 117);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.AutoEllipsis = true;
            this.label_BrightEfficiency.Location = new System.Drawing.Point(8, 113);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(89, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(307, -1);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 128);
            this.uC_CapabilityDecode1.TabIndex = 164;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupyLable);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhaseLable);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(6, 3);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(302, 69);
            this.groupBox_GrayClock.TabIndex = 282;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(112, 72);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(88, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 266;
            this.comboBoxWithTooltip_GCLKOccupy.Visible = false;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_TextChanged);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(207, 72);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(70, 20);
            this.label_GCLKOccupyLable.TabIndex = 268;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GCLKOccupyLable.Visible = false;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(112, 47);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(88, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 264;
            this.numericUpDown_GCLKPhase.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GCLKPhase_ValueChanged);
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(5, 71);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(84, 20);
            this.label_GCLKOccupy.TabIndex = 267;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GCLKOccupy.Visible = false;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(5, 46);
            this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
            this.label__GCLKPhaseLable.Size = new System.Drawing.Size(84, 20);
            this.label__GCLKPhaseLable.TabIndex = 263;
            this.label__GCLKPhaseLable.Text = "GCLK相位:";
            this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhase
            // 
            this.label__GCLKPhase.AutoEllipsis = true;
            this.label__GCLKPhase.Location = new System.Drawing.Point(207, 47);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(70, 20);
            this.label__GCLKPhase.TabIndex = 265;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(112, 21);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(88, 20);
            this.comboBox_gclkFreq.TabIndex = 226;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(207, 21);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(70, 20);
            this.label_GCLKMHZ50.TabIndex = 247;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(5, 21);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(84, 20);
            this.label_gclkFreq50.TabIndex = 246;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipSM16318
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Name = "UC_Capability_ChipSM16318";
            this.Size = new System.Drawing.Size(668, 229);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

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
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupyLable;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseLable;
        private System.Windows.Forms.Label label__GCLKPhase;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label GrayScaleFrequencyDoubling;
        private System.Windows.Forms.CheckBox checkBox_GrayScaleFrequencyDoubling;
    }
}
