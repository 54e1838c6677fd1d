namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipSM16289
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_LineGclkTo4 = new System.Windows.Forms.Label();
            this.label_lineGrayLeve = new System.Windows.Forms.Label();
            this.numericUpDown_SettingMyself = new System.Windows.Forms.NumericUpDown();
            this.checkBox_SettingMySelf = new System.Windows.Forms.CheckBox();
            this.checkBox_LowGrayHigh = new System.Windows.Forms.CheckBox();
            this.label_LowGrayHighRefs = new System.Windows.Forms.Label();
            this.comboBox_LowGrayHighRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.comboBox_SubField = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.textBox_CustomGclkRreqP = new System.Windows.Forms.TextBox();
            this.label_CustomGclkRreqP = new System.Windows.Forms.Label();
            this.checkBox_GclkRreqP = new System.Windows.Forms.CheckBox();
            this.comboBox_GclkRreqR = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICLKDIVNum = new System.Windows.Forms.Label();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingMyself)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LineGclkTo4);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineGrayLeve);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_SettingMyself);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_SettingMySelf);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_LowGrayHigh);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LowGrayHighRefs);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_LowGrayHighRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_SubField);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 119);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(330, 184);
            this.groupBox_PerformanceParameter.TabIndex = 348;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_LineGclkTo4
            // 
            this.label_LineGclkTo4.AutoEllipsis = true;
            this.label_LineGclkTo4.Location = new System.Drawing.Point(244, 152);
            this.label_LineGclkTo4.Name = "label_LineGclkTo4";
            this.label_LineGclkTo4.Size = new System.Drawing.Size(40, 20);
            this.label_LineGclkTo4.TabIndex = 286;
            this.label_LineGclkTo4.Text = "*4";
            this.label_LineGclkTo4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineGclkTo4.Visible = false;
            // 
            // label_lineGrayLeve
            // 
            this.label_lineGrayLeve.AutoEllipsis = true;
            this.label_lineGrayLeve.Location = new System.Drawing.Point(9, 150);
            this.label_lineGrayLeve.Name = "label_lineGrayLeve";
            this.label_lineGrayLeve.Size = new System.Drawing.Size(89, 20);
            this.label_lineGrayLeve.TabIndex = 285;
            this.label_lineGrayLeve.Text = "行扫灰阶:";
            this.label_lineGrayLeve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lineGrayLeve.Visible = false;
            // 
            // numericUpDown_SettingMyself
            // 
            this.numericUpDown_SettingMyself.Location = new System.Drawing.Point(157, 152);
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
            this.numericUpDown_SettingMyself.TabIndex = 284;
            this.numericUpDown_SettingMyself.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_SettingMyself.Visible = false;
            this.numericUpDown_SettingMyself.ValueChanged += new System.EventHandler(this.numericUpDown_SettingMyself_ValueChanged);
            // 
            // checkBox_SettingMySelf
            // 
            this.checkBox_SettingMySelf.AutoSize = true;
            this.checkBox_SettingMySelf.Location = new System.Drawing.Point(250, 126);
            this.checkBox_SettingMySelf.Name = "checkBox_SettingMySelf";
            this.checkBox_SettingMySelf.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SettingMySelf.TabIndex = 153;
            this.checkBox_SettingMySelf.Text = "手动设置";
            this.checkBox_SettingMySelf.UseVisualStyleBackColor = true;
            this.checkBox_SettingMySelf.CheckedChanged += new System.EventHandler(this.checkBox_SettingMySelf_CheckedChanged);
            // 
            // checkBox_LowGrayHigh
            // 
            this.checkBox_LowGrayHigh.AutoSize = true;
            this.checkBox_LowGrayHigh.Location = new System.Drawing.Point(246, 95);
            this.checkBox_LowGrayHigh.Name = "checkBox_LowGrayHigh";
            this.checkBox_LowGrayHigh.Size = new System.Drawing.Size(15, 14);
            this.checkBox_LowGrayHigh.TabIndex = 153;
            this.checkBox_LowGrayHigh.UseVisualStyleBackColor = true;
            this.checkBox_LowGrayHigh.CheckedChanged += new System.EventHandler(this.checkBox_LowGrayHigh_CheckedChanged);
            // 
            // label_LowGrayHighRefs
            // 
            this.label_LowGrayHighRefs.AutoEllipsis = true;
            this.label_LowGrayHighRefs.Location = new System.Drawing.Point(9, 91);
            this.label_LowGrayHighRefs.Name = "label_LowGrayHighRefs";
            this.label_LowGrayHighRefs.Size = new System.Drawing.Size(89, 20);
            this.label_LowGrayHighRefs.TabIndex = 283;
            this.label_LowGrayHighRefs.Text = "低灰高刷:";
            this.label_LowGrayHighRefs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LowGrayHighRef
            // 
            this.comboBox_LowGrayHighRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayHighRef.FormattingEnabled = true;
            this.comboBox_LowGrayHighRef.Location = new System.Drawing.Point(157, 94);
            this.comboBox_LowGrayHighRef.Name = "comboBox_LowGrayHighRef";
            this.comboBox_LowGrayHighRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_LowGrayHighRef.TabIndex = 282;
            this.comboBox_LowGrayHighRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_LowGrayHighRef_SelectedIndexChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(9, 121);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 156;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(158, 45);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayDepth.TabIndex = 146;
            // 
            // comboBox_SubField
            // 
            this.comboBox_SubField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SubField.FormattingEnabled = true;
            this.comboBox_SubField.Location = new System.Drawing.Point(157, 124);
            this.comboBox_SubField.Name = "comboBox_SubField";
            this.comboBox_SubField.Size = new System.Drawing.Size(82, 20);
            this.comboBox_SubField.TabIndex = 155;
            this.comboBox_SubField.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubField_SelectedIndexChanged);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(158, 18);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.textBox_RefreshRate.TabIndex = 146;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(161, 74);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(249, 18);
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
            this.label_GrayScale50.Location = new System.Drawing.Point(9, 42);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 68);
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
            this.groupBox_GrayClock.Controls.Add(this.textBox_CustomGclkRreqP);
            this.groupBox_GrayClock.Controls.Add(this.label_CustomGclkRreqP);
            this.groupBox_GrayClock.Controls.Add(this.checkBox_GclkRreqP);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GclkRreqR);
            this.groupBox_GrayClock.Controls.Add(this.label_ICLKDIVNum);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(356, 8);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(329, 99);
            this.groupBox_GrayClock.TabIndex = 346;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // textBox_CustomGclkRreqP
            // 
            this.textBox_CustomGclkRreqP.Location = new System.Drawing.Point(157, 70);
            this.textBox_CustomGclkRreqP.Name = "textBox_CustomGclkRreqP";
            this.textBox_CustomGclkRreqP.Size = new System.Drawing.Size(82, 21);
            this.textBox_CustomGclkRreqP.TabIndex = 152;
            // 
            // label_CustomGclkRreqP
            // 
            this.label_CustomGclkRreqP.AutoEllipsis = true;
            this.label_CustomGclkRreqP.Location = new System.Drawing.Point(9, 76);
            this.label_CustomGclkRreqP.Name = "label_CustomGclkRreqP";
            this.label_CustomGclkRreqP.Size = new System.Drawing.Size(95, 12);
            this.label_CustomGclkRreqP.TabIndex = 151;
            this.label_CustomGclkRreqP.Text = "自定义分频系数:";
            // 
            // checkBox_GclkRreqP
            // 
            this.checkBox_GclkRreqP.AutoSize = true;
            this.checkBox_GclkRreqP.Location = new System.Drawing.Point(245, 48);
            this.checkBox_GclkRreqP.Name = "checkBox_GclkRreqP";
            this.checkBox_GclkRreqP.Size = new System.Drawing.Size(60, 16);
            this.checkBox_GclkRreqP.TabIndex = 150;
            this.checkBox_GclkRreqP.Text = "自定义";
            this.checkBox_GclkRreqP.UseVisualStyleBackColor = true;
            this.checkBox_GclkRreqP.CheckedChanged += new System.EventHandler(this.checkBox_GclkRreqP_CheckedChanged);
            // 
            // comboBox_GclkRreqR
            // 
            this.comboBox_GclkRreqR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GclkRreqR.FormattingEnabled = true;
            this.comboBox_GclkRreqR.Location = new System.Drawing.Point(157, 44);
            this.comboBox_GclkRreqR.Name = "comboBox_GclkRreqR";
            this.comboBox_GclkRreqR.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GclkRreqR.TabIndex = 149;
            this.comboBox_GclkRreqR.SelectedIndexChanged += new System.EventHandler(this.comboBox_GclkRreqR_SelectedIndexChanged);
            // 
            // label_ICLKDIVNum
            // 
            this.label_ICLKDIVNum.AutoEllipsis = true;
            this.label_ICLKDIVNum.Location = new System.Drawing.Point(9, 45);
            this.label_ICLKDIVNum.Name = "label_ICLKDIVNum";
            this.label_ICLKDIVNum.Size = new System.Drawing.Size(84, 20);
            this.label_ICLKDIVNum.TabIndex = 148;
            this.label_ICLKDIVNum.Text = "分频系数:";
            this.label_ICLKDIVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(157, 17);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.Size = new System.Drawing.Size(82, 21);
            this.textBox_GclkFreq.TabIndex = 147;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(252, 21);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(65, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(248, 74);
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(158, 74);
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
            this.comboBox_Phase.Location = new System.Drawing.Point(158, 47);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(250, 21);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(158, 19);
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
            this.groupBox_DataClock.Size = new System.Drawing.Size(330, 100);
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
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(350, 110);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 128);
            this.uC_CapabilityDecode1.TabIndex = 358;
            // 
            // UC_Capability_ChipSM16289
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipSM16289";
            this.Size = new System.Drawing.Size(708, 319);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SettingMyself)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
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
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.TextBox textBox_GclkFreq;
        private System.Windows.Forms.TextBox textBox_GrayDepth;
        private Nova.Control.ComboBoxWithTooltip comboBox_GclkRreqR;
        private System.Windows.Forms.Label label_ICLKDIVNum;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_SubField;
        private System.Windows.Forms.TextBox textBox_CustomGclkRreqP;
        private System.Windows.Forms.Label label_CustomGclkRreqP;
        private System.Windows.Forms.CheckBox checkBox_GclkRreqP;
        private System.Windows.Forms.CheckBox checkBox_LowGrayHigh;
        private System.Windows.Forms.Label label_LowGrayHighRefs;
        private Nova.Control.ComboBoxWithTooltip comboBox_LowGrayHighRef;
        private System.Windows.Forms.CheckBox checkBox_SettingMySelf;
        private System.Windows.Forms.Label label_LineGclkTo4;
        private System.Windows.Forms.Label label_lineGrayLeve;
        private System.Windows.Forms.NumericUpDown numericUpDown_SettingMyself;
    }
}
