namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipCX5720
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipCX5720));
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.comboBoxWithTooltip_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_SPWMGrayMode = new System.Windows.Forms.CheckBox();
            this.label_SPWMGrayMode = new System.Windows.Forms.Label();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.checkBox_MultiFrequent = new System.Windows.Forms.CheckBox();
            this.label_GclkMultipler = new System.Windows.Forms.Label();
            this.checkBox_DoubleMultiRefresh = new System.Windows.Forms.CheckBox();
            this.label_DoubleRefresh = new System.Windows.Forms.Label();
            this.checkBox_GrayScaleEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GrayEhanced = new System.Windows.Forms.Label();
            this.TB_RefreshRate1 = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.cb_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.cb_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.cb_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(329, 119);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 185);
            this.uC_CapabilityDecode1.TabIndex = 369;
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
            this.groupBox_GrayClock.Location = new System.Drawing.Point(332, 13);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(312, 98);
            this.groupBox_GrayClock.TabIndex = 370;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(150, 15);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(83, 20);
            this.comboBox_gclkFreq.TabIndex = 272;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.ComboBox_gclkFreq_SelectedIndexChanged);
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(150, 69);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(83, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 269;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.ComboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.ComboBoxWithTooltip_GCLKOccupy_TextChanged);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(238, 69);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(64, 20);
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
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(150, 42);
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
            this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.NumericUpDown_GCLKPhase_ValueChanged);
            // 
            // label__GCLKPhase
            // 
            this.label__GCLKPhase.AutoEllipsis = true;
            this.label__GCLKPhase.Location = new System.Drawing.Point(239, 44);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(39, 20);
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
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(245, 19);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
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
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_SPWMGrayMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_SPWMGrayMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_MultiFrequent);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkMultipler);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_DoubleMultiRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_DoubleRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayScaleEn);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayEhanced);
            this.groupBox_PerformanceParameter.Controls.Add(this.TB_RefreshRate1);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(13, 124);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(301, 201);
            this.groupBox_PerformanceParameter.TabIndex = 371;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // checkBox_SPWMGrayMode
            // 
            this.checkBox_SPWMGrayMode.AutoEllipsis = true;
            this.checkBox_SPWMGrayMode.Location = new System.Drawing.Point(135, 100);
            this.checkBox_SPWMGrayMode.Name = "checkBox_SPWMGrayMode";
            this.checkBox_SPWMGrayMode.Size = new System.Drawing.Size(53, 20);
            this.checkBox_SPWMGrayMode.TabIndex = 383;
            this.checkBox_SPWMGrayMode.UseVisualStyleBackColor = true;
            this.checkBox_SPWMGrayMode.CheckedChanged += new System.EventHandler(this.CheckBox_SPWMGrayMode_CheckedChanged);
            // 
            // label_SPWMGrayMode
            // 
            this.label_SPWMGrayMode.AutoEllipsis = true;
            this.label_SPWMGrayMode.Location = new System.Drawing.Point(7, 100);
            this.label_SPWMGrayMode.Name = "label_SPWMGrayMode";
            this.label_SPWMGrayMode.Size = new System.Drawing.Size(97, 18);
            this.label_SPWMGrayMode.TabIndex = 382;
            this.label_SPWMGrayMode.Text = "SPWM灰阶模式:";
            this.label_SPWMGrayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(136, 49);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 381;
            // 
            // checkBox_MultiFrequent
            // 
            this.checkBox_MultiFrequent.AutoEllipsis = true;
            this.checkBox_MultiFrequent.Location = new System.Drawing.Point(135, 148);
            this.checkBox_MultiFrequent.Name = "checkBox_MultiFrequent";
            this.checkBox_MultiFrequent.Size = new System.Drawing.Size(53, 20);
            this.checkBox_MultiFrequent.TabIndex = 380;
            this.checkBox_MultiFrequent.UseVisualStyleBackColor = true;
            this.checkBox_MultiFrequent.CheckedChanged += new System.EventHandler(this.CheckBox_MultiFrequent_CheckedChanged_1);
            // 
            // label_GclkMultipler
            // 
            this.label_GclkMultipler.AutoEllipsis = true;
            this.label_GclkMultipler.Location = new System.Drawing.Point(7, 147);
            this.label_GclkMultipler.Name = "label_GclkMultipler";
            this.label_GclkMultipler.Size = new System.Drawing.Size(97, 18);
            this.label_GclkMultipler.TabIndex = 379;
            this.label_GclkMultipler.Text = "GCLK倍频:";
            this.label_GclkMultipler.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_DoubleMultiRefresh
            // 
            this.checkBox_DoubleMultiRefresh.AutoEllipsis = true;
            this.checkBox_DoubleMultiRefresh.Location = new System.Drawing.Point(135, 123);
            this.checkBox_DoubleMultiRefresh.Name = "checkBox_DoubleMultiRefresh";
            this.checkBox_DoubleMultiRefresh.Size = new System.Drawing.Size(53, 20);
            this.checkBox_DoubleMultiRefresh.TabIndex = 378;
            this.checkBox_DoubleMultiRefresh.UseVisualStyleBackColor = true;
            this.checkBox_DoubleMultiRefresh.CheckedChanged += new System.EventHandler(this.CheckBox_DoubleMultiRefresh_CheckedChanged_1);
            // 
            // label_DoubleRefresh
            // 
            this.label_DoubleRefresh.AutoEllipsis = true;
            this.label_DoubleRefresh.Location = new System.Drawing.Point(6, 123);
            this.label_DoubleRefresh.Name = "label_DoubleRefresh";
            this.label_DoubleRefresh.Size = new System.Drawing.Size(97, 18);
            this.label_DoubleRefresh.TabIndex = 377;
            this.label_DoubleRefresh.Text = "双倍刷新倍率:";
            this.label_DoubleRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GrayScaleEn
            // 
            this.checkBox_GrayScaleEn.AutoEllipsis = true;
            this.checkBox_GrayScaleEn.Location = new System.Drawing.Point(136, 78);
            this.checkBox_GrayScaleEn.Name = "checkBox_GrayScaleEn";
            this.checkBox_GrayScaleEn.Size = new System.Drawing.Size(53, 20);
            this.checkBox_GrayScaleEn.TabIndex = 375;
            this.checkBox_GrayScaleEn.UseVisualStyleBackColor = true;
            this.checkBox_GrayScaleEn.CheckedChanged += new System.EventHandler(this.CheckBox_GrayScaleEn_CheckedChanged);
            // 
            // checkBox_GrayEhanced
            // 
            this.checkBox_GrayEhanced.AutoEllipsis = true;
            this.checkBox_GrayEhanced.Location = new System.Drawing.Point(7, 77);
            this.checkBox_GrayEhanced.Name = "checkBox_GrayEhanced";
            this.checkBox_GrayEhanced.Size = new System.Drawing.Size(97, 18);
            this.checkBox_GrayEhanced.TabIndex = 374;
            this.checkBox_GrayEhanced.Text = "超低灰模式:";
            this.checkBox_GrayEhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_RefreshRate1
            // 
            this.TB_RefreshRate1.Enabled = false;
            this.TB_RefreshRate1.Location = new System.Drawing.Point(137, 17);
            this.TB_RefreshRate1.Name = "TB_RefreshRate1";
            this.TB_RefreshRate1.Size = new System.Drawing.Size(82, 21);
            this.TB_RefreshRate1.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(228, 17);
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
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(8, 48);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰阶:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(135, 177);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(7, 171);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.cb_Occupy);
            this.groupBox_DataClock.Controls.Add(this.cb_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.cb_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(13, 13);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(301, 100);
            this.groupBox_DataClock.TabIndex = 346;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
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
            // cb_Occupy
            // 
            this.cb_Occupy.FormattingEnabled = true;
            this.cb_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.cb_Occupy.Location = new System.Drawing.Point(141, 71);
            this.cb_Occupy.Name = "cb_Occupy";
            this.cb_Occupy.Size = new System.Drawing.Size(83, 20);
            this.cb_Occupy.TabIndex = 97;
            this.cb_Occupy.SelectedIndexChanged += new System.EventHandler(this.Cb_Occupy_SelectedIndexChanged);
            this.cb_Occupy.TextChanged += new System.EventHandler(this.Cb_Occupy_TextChanged);
            this.cb_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.Cb_Occupy_Validating);
            // 
            // cb_Phase
            // 
            this.cb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase.FormattingEnabled = true;
            this.cb_Phase.Location = new System.Drawing.Point(141, 44);
            this.cb_Phase.Name = "cb_Phase";
            this.cb_Phase.Size = new System.Drawing.Size(82, 20);
            this.cb_Phase.TabIndex = 96;
            this.cb_Phase.SelectedIndexChanged += new System.EventHandler(this.Cb_Phase_SelectedIndexChanged);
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
            // cb_ShiftClock
            // 
            this.cb_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ShiftClock.FormattingEnabled = true;
            this.cb_ShiftClock.Location = new System.Drawing.Point(141, 18);
            this.cb_ShiftClock.Name = "cb_ShiftClock";
            this.cb_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.cb_ShiftClock.TabIndex = 94;
            this.cb_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.Cb_ShiftClock_SelectedIndexChanged);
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
            // UC_Capability_ChipCX5720
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Name = "UC_Capability_ChipCX5720";
            this.Size = new System.Drawing.Size(651, 324);
            this.groupBox_GrayClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupyLable;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseLable;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox TB_RefreshRate1;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip cb_Occupy;
        private Nova.Control.ComboBoxWithTooltip cb_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip cb_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.CheckBox checkBox_GrayScaleEn;
        private System.Windows.Forms.Label checkBox_GrayEhanced;
        private System.Windows.Forms.Label label_DoubleRefresh;
        private System.Windows.Forms.CheckBox checkBox_DoubleMultiRefresh;
        private System.Windows.Forms.CheckBox checkBox_MultiFrequent;
        private System.Windows.Forms.Label label_GclkMultipler;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private System.Windows.Forms.CheckBox checkBox_SPWMGrayMode;
        private System.Windows.Forms.Label label_SPWMGrayMode;
    }
}
