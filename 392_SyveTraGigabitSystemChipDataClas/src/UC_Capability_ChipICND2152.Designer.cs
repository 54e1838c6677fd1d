using System.Windows.Forms;

using Nova.Control;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipICND2152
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_SubField = new ComboBoxWithTooltip();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_gclkFreq = new ComboBoxWithTooltip();
            this.comboBoxWithTooltip_GCLKOccupy = new ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new ComboBoxWithTooltip();
            this.comboBox_Phase = new ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new UC_CapabilityDecode();
            this.comboBox_RefNumPerVs = new ComboBoxWithTooltip();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label1);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_RefNumPerVs);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_SubField);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 112);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(310, 149);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(140, 95);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(83, 21);
            this.textBox_GrayDepth.TabIndex = 156;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 44);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_SubField
            // 
            this.comboBox_SubField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SubField.FormattingEnabled = true;
            this.comboBox_SubField.Location = new System.Drawing.Point(141, 43);
            this.comboBox_SubField.Name = "comboBox_SubField";
            this.comboBox_SubField.Size = new System.Drawing.Size(82, 20);
            this.comboBox_SubField.TabIndex = 153;
            this.comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.cb_partNumPerRef_SelectedIndexChanged);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(141, 16);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(232, 16);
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
            this.label_GrayScale50.Location = new System.Drawing.Point(9, 95);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(141, 124);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(9, 121);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupyLable);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhaseLable);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(332, 8);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(334, 98);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(153, 16);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(83, 20);
            this.comboBox_gclkFreq.TabIndex = 272;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(153, 70);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(83, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 269;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_TextChanged);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(241, 70);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(84, 20);
            this.label_GCLKOccupyLable.TabIndex = 271;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(9, 69);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(110, 20);
            this.label_GCLKOccupy.TabIndex = 270;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(153, 43);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 267;
            this.numericUpDown_GCLKPhase.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GCLKPhase_ValueChanged);
            // 
            // label__GCLKPhase
            // 
            this.label__GCLKPhase.AutoEllipsis = true;
            this.label__GCLKPhase.Location = new System.Drawing.Point(242, 45);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(83, 20);
            this.label__GCLKPhase.TabIndex = 268;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(9, 42);
            this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
            this.label__GCLKPhaseLable.Size = new System.Drawing.Size(84, 20);
            this.label__GCLKPhaseLable.TabIndex = 266;
            this.label__GCLKPhaseLable.Text = "GCLK相位:";
            this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(248, 20);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(77, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(231, 71);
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
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(141, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(233, 20);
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(11, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(310, 100);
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
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(327, 106);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(339, 111);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // comboBox_RefNumPerVs
            // 
            this.comboBox_RefNumPerVs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefNumPerVs.FormattingEnabled = true;
            this.comboBox_RefNumPerVs.Location = new System.Drawing.Point(141, 69);
            this.comboBox_RefNumPerVs.Name = "comboBox_RefNumPerVs";
            this.comboBox_RefNumPerVs.Size = new System.Drawing.Size(82, 20);
            this.comboBox_RefNumPerVs.TabIndex = 153;
            this.comboBox_RefNumPerVs.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefNumPerVs_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(10, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 20);
            this.label1.TabIndex = 154;
            this.label1.Text = "刷新次数:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipICND2152
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipICND2152";
            this.Size = new System.Drawing.Size(687, 273);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private ComboBoxWithTooltip comboBox_SubField;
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
        private ComboBoxWithTooltip comboBox_Occupy;
        private ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseLable;
        private ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupyLable;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private ComboBoxWithTooltip comboBox_gclkFreq;
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private System.Windows.Forms.Label label1;
        private ComboBoxWithTooltip comboBox_RefNumPerVs;
    }
}
