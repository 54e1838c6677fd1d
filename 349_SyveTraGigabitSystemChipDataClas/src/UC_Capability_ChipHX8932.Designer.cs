namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipHX8932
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
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.label_MinOE36 = new System.Windows.Forms.Label();
            this.comboBox_GrayScale = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.cb_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.textBox_GrayScale = new System.Windows.Forms.TextBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.cb_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.cb_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.cb_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.numericUpDown_lowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.label_BlankOptimizationLevel = new System.Windows.Forms.Label();
            this.numericUpDown_BlankOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankOptimizationLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MinOEVaue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MinOE36);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayScale);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(5, 108);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(301, 165);
            this.groupBox_PerformanceParameter.TabIndex = 66;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.AutoEllipsis = true;
            this.label_MinOEVaue.Location = new System.Drawing.Point(134, 122);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(89, 20);
            this.label_MinOEVaue.TabIndex = 503;
            this.label_MinOEVaue.Text = "最小OE宽度";
            this.label_MinOEVaue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MinOE36
            // 
            this.label_MinOE36.AutoEllipsis = true;
            this.label_MinOE36.Location = new System.Drawing.Point(10, 123);
            this.label_MinOE36.Name = "label_MinOE36";
            this.label_MinOE36.Size = new System.Drawing.Size(89, 20);
            this.label_MinOE36.TabIndex = 502;
            this.label_MinOE36.Text = "最小OE宽度:";
            this.label_MinOE36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayScale
            // 
            this.comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayScale.FormattingEnabled = true;
            this.comboBox_GrayScale.Location = new System.Drawing.Point(137, 71);
            this.comboBox_GrayScale.Name = "comboBox_GrayScale";
            this.comboBox_GrayScale.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GrayScale.TabIndex = 157;
            this.comboBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayScale_SelectedIndexChanged);
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(137, 17);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(82, 20);
            this.comboBox_RefreshRate.TabIndex = 156;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged_2);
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
            // cb_partNumPerRef
            // 
            this.cb_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_partNumPerRef.FormattingEnabled = true;
            this.cb_partNumPerRef.Location = new System.Drawing.Point(137, 44);
            this.cb_partNumPerRef.Name = "cb_partNumPerRef";
            this.cb_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.cb_partNumPerRef.TabIndex = 153;
            this.cb_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.cb_partNumPerRef_SelectedIndexChanged);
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
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 70);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(138, 100);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 97);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GrayScale
            // 
            this.textBox_GrayScale.Location = new System.Drawing.Point(137, 71);
            this.textBox_GrayScale.Name = "textBox_GrayScale";
            this.textBox_GrayScale.Size = new System.Drawing.Size(82, 21);
            this.textBox_GrayScale.TabIndex = 504;
            this.textBox_GrayScale.Visible = false;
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
            this.cb_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.cb_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.cb_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // cb_Phase
            // 
            this.cb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase.FormattingEnabled = true;
            this.cb_Phase.Location = new System.Drawing.Point(141, 44);
            this.cb_Phase.Name = "cb_Phase";
            this.cb_Phase.Size = new System.Drawing.Size(82, 20);
            this.cb_Phase.TabIndex = 96;
            this.cb_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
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
            this.cb_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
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
            this.groupBox_DataClock.Controls.Add(this.cb_Occupy);
            this.groupBox_DataClock.Controls.Add(this.cb_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.cb_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(5, 5);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(301, 100);
            this.groupBox_DataClock.TabIndex = 63;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(321, 94);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 126);
            this.uC_CapabilityDecode1.TabIndex = 399;
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(486, 16);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(82, 20);
            this.comboBox_grayRealType.TabIndex = 400;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged_1);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(335, 19);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(89, 20);
            this.label_grayRealizeType.TabIndex = 401;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(486, 41);
            this.numericUpDown_lowGrayCompensation.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 500;
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoEllipsis = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(335, 42);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(89, 20);
            this.label_lowGrayCompensation.TabIndex = 501;
            this.label_lowGrayCompensation.Text = "低灰度补偿:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlankOptimizationLevel
            // 
            this.label_BlankOptimizationLevel.AutoEllipsis = true;
            this.label_BlankOptimizationLevel.Location = new System.Drawing.Point(335, 69);
            this.label_BlankOptimizationLevel.Name = "label_BlankOptimizationLevel";
            this.label_BlankOptimizationLevel.Size = new System.Drawing.Size(111, 20);
            this.label_BlankOptimizationLevel.TabIndex = 508;
            this.label_BlankOptimizationLevel.Text = "拍照黑场优化等级:";
            this.label_BlankOptimizationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BlankOptimizationLevel
            // 
            this.numericUpDown_BlankOptimizationLevel.Location = new System.Drawing.Point(485, 69);
            this.numericUpDown_BlankOptimizationLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BlankOptimizationLevel.Name = "numericUpDown_BlankOptimizationLevel";
            this.numericUpDown_BlankOptimizationLevel.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_BlankOptimizationLevel.TabIndex = 509;
            this.numericUpDown_BlankOptimizationLevel.ValueChanged += new System.EventHandler(this.numericUpDown_BlankOptimizationLevel_ValueChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // UC_Capability_ChipHX8932
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.numericUpDown_BlankOptimizationLevel);
            this.Controls.Add(this.label_BlankOptimizationLevel);
            this.Controls.Add(this.label_grayRealizeType);
            this.Controls.Add(this.comboBox_grayRealType);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.label_lowGrayCompensation);
            this.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.Name = "UC_Capability_ChipHX8932";
            this.Size = new System.Drawing.Size(706, 289);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankOptimizationLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip cb_partNumPerRef;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip cb_Occupy;
        private Nova.Control.ComboBoxWithTooltip cb_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip cb_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.ToolTip toolTip1;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private Nova.Control.ComboBoxWithTooltip comboBox_RefreshRate;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private System.Windows.Forms.Label label_grayRealizeType;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayScale;
        private System.Windows.Forms.NumericUpDown numericUpDown_lowGrayCompensation;
        private System.Windows.Forms.Label label_lowGrayCompensation;
        private System.Windows.Forms.Label label_MinOE36;
        private System.Windows.Forms.Label label_MinOEVaue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_BlankOptimizationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankOptimizationLevel;
        private System.Windows.Forms.TextBox textBox_GrayScale;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
