namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_Capability_ChipSM16017DS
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
            this.components = new System.ComponentModel.Container();
            this.label_EliminationMode = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.cb_GrayScale = new System.Windows.Forms.ComboBox();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new System.Windows.Forms.ComboBox();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.numericUpDown_lowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.label_MinOE36 = new System.Windows.Forms.Label();
            this.cb_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            this.numUD_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.lb_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.numUD_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.lb_lineCPCount = new System.Windows.Forms.Label();
            this.label_lineCP50 = new System.Windows.Forms.Label();
            this.lb_blankTimeUnit = new System.Windows.Forms.Label();
            this.numUD_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.numUD_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numUD_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.numUD_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_SatrtScan2 = new System.Windows.Forms.Label();
            this.numUD_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.panel_5958Decode = new System.Windows.Forms.Panel();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.numUD_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numUD_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numUD_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.panel_Decode2019 = new System.Windows.Forms.Panel();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_TDelay = new System.Windows.Forms.Label();
            this.numUD_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numUD_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.panel_Decode2012 = new System.Windows.Forms.Panel();
            this.cb_EliminationMode = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TDelayNum)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan1)).BeginInit();
            this.panel_5958Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).BeginInit();
            this.panel_Decode2019.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminateMode)).BeginInit();
            this.panel_Decode2012.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_EliminationMode
            // 
            this.label_EliminationMode.AutoEllipsis = true;
            this.label_EliminationMode.Location = new System.Drawing.Point(10, 210);
            this.label_EliminationMode.Name = "label_EliminationMode";
            this.label_EliminationMode.Size = new System.Drawing.Size(84, 20);
            this.label_EliminationMode.TabIndex = 365;
            this.label_EliminationMode.Text = "消隐模式:";
            this.label_EliminationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_EliminationMode.Visible = false;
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
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_grayRealType);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_grayRealizeType);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MinOEVaue);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lowGrayCompensation);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MinOE36);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(337, 3);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(325, 204);
            this.groupBox_PerformanceParameter.TabIndex = 360;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.Enabled = false;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(137, 99);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(101, 20);
            this.comboBox_grayRealType.TabIndex = 358;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged);
            // 
            // cb_GrayScale
            // 
            this.cb_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GrayScale.FormattingEnabled = true;
            this.cb_GrayScale.Location = new System.Drawing.Point(137, 71);
            this.cb_GrayScale.Name = "cb_GrayScale";
            this.cb_GrayScale.Size = new System.Drawing.Size(101, 20);
            this.cb_GrayScale.TabIndex = 362;
            this.cb_GrayScale.SelectedIndexChanged += new System.EventHandler(this.cb_GrayScale_SelectedIndexChanged);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(11, 101);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(79, 18);
            this.label_grayRealizeType.TabIndex = 359;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.Enabled = false;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(137, 15);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(101, 20);
            this.comboBox_RefreshRate.TabIndex = 361;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged);
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.Location = new System.Drawing.Point(138, 183);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(83, 12);
            this.label_MinOEVaue.TabIndex = 359;
            this.label_MinOEVaue.Text = "label13";
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(137, 126);
            this.numericUpDown_lowGrayCompensation.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 359;
            this.numericUpDown_lowGrayCompensation.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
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
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoEllipsis = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(10, 127);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(112, 20);
            this.label_lowGrayCompensation.TabIndex = 360;
            this.label_lowGrayCompensation.Text = "低灰度补偿:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MinOE36
            // 
            this.label_MinOE36.AutoEllipsis = true;
            this.label_MinOE36.Location = new System.Drawing.Point(11, 182);
            this.label_MinOE36.Name = "label_MinOE36";
            this.label_MinOE36.Size = new System.Drawing.Size(84, 17);
            this.label_MinOE36.TabIndex = 358;
            this.label_MinOE36.Text = "最小OE宽度:";
            // 
            // cb_partNumPerRef
            // 
            this.cb_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_partNumPerRef.FormattingEnabled = true;
            this.cb_partNumPerRef.Location = new System.Drawing.Point(137, 44);
            this.cb_partNumPerRef.Name = "cb_partNumPerRef";
            this.cb_partNumPerRef.Size = new System.Drawing.Size(101, 20);
            this.cb_partNumPerRef.TabIndex = 153;
            this.cb_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.cb_partNumPerRef_SelectedIndexChanged);
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(244, 17);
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
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 71);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(138, 157);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 153);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.numUD_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.lb_ctrlEndPointMax);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.numUD_lineOccation);
            this.groupBox_RowDecoding.Controls.Add(this.lb_lineCPCount);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCP50);
            this.groupBox_RowDecoding.Controls.Add(this.lb_blankTimeUnit);
            this.groupBox_RowDecoding.Controls.Add(this.numUD_lineBlank);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineBlanking50);
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(3, 106);
            this.groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            this.groupBox_RowDecoding.Size = new System.Drawing.Size(328, 101);
            this.groupBox_RowDecoding.TabIndex = 359;
            this.groupBox_RowDecoding.TabStop = false;
            this.groupBox_RowDecoding.Text = "行译码";
            // 
            // numUD_ctrlEndPoint
            // 
            this.numUD_ctrlEndPoint.Location = new System.Drawing.Point(151, 71);
            this.numUD_ctrlEndPoint.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint.Name = "numUD_ctrlEndPoint";
            this.numUD_ctrlEndPoint.Size = new System.Drawing.Size(82, 21);
            this.numUD_ctrlEndPoint.TabIndex = 147;
            this.numUD_ctrlEndPoint.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numUD_ctrlEndPoint_ValueChanged);
            // 
            // lb_ctrlEndPointMax
            // 
            this.lb_ctrlEndPointMax.AutoEllipsis = true;
            this.lb_ctrlEndPointMax.Location = new System.Drawing.Point(237, 72);
            this.lb_ctrlEndPointMax.Name = "lb_ctrlEndPointMax";
            this.lb_ctrlEndPointMax.Size = new System.Drawing.Size(50, 20);
            this.lb_ctrlEndPointMax.TabIndex = 149;
            this.lb_ctrlEndPointMax.Text = "(1~9)";
            this.lb_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(8, 71);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 148;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineOccation
            // 
            this.numUD_lineOccation.Location = new System.Drawing.Point(151, 45);
            this.numUD_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_lineOccation.Name = "numUD_lineOccation";
            this.numUD_lineOccation.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineOccation.TabIndex = 143;
            this.numUD_lineOccation.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUD_lineOccation.ValueChanged += new System.EventHandler(this.numUD_lineOccation_ValueChanged);
            // 
            // lb_lineCPCount
            // 
            this.lb_lineCPCount.AutoEllipsis = true;
            this.lb_lineCPCount.Location = new System.Drawing.Point(237, 45);
            this.lb_lineCPCount.Name = "lb_lineCPCount";
            this.lb_lineCPCount.Size = new System.Drawing.Size(50, 20);
            this.lb_lineCPCount.TabIndex = 145;
            this.lb_lineCPCount.Text = "(0~9)";
            this.lb_lineCPCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(7, 44);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP50.TabIndex = 144;
            this.label_lineCP50.Text = "换行时刻:";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_blankTimeUnit
            // 
            this.lb_blankTimeUnit.AutoEllipsis = true;
            this.lb_blankTimeUnit.Location = new System.Drawing.Point(242, 22);
            this.lb_blankTimeUnit.Name = "lb_blankTimeUnit";
            this.lb_blankTimeUnit.Size = new System.Drawing.Size(64, 18);
            this.lb_blankTimeUnit.TabIndex = 142;
            this.lb_blankTimeUnit.Text = "ms";
            // 
            // numUD_lineBlank
            // 
            this.numUD_lineBlank.Location = new System.Drawing.Point(151, 19);
            this.numUD_lineBlank.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numUD_lineBlank.Name = "numUD_lineBlank";
            this.numUD_lineBlank.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineBlank.TabIndex = 140;
            this.numUD_lineBlank.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUD_lineBlank.ValueChanged += new System.EventHandler(this.numUD_lineBlank_ValueChanged);
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(7, 19);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking50.TabIndex = 141;
            this.label_LineBlanking50.Text = "行消隐时间:";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_TDelayNum
            // 
            this.numUD_TDelayNum.Location = new System.Drawing.Point(473, 209);
            this.numUD_TDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_TDelayNum.Name = "numUD_TDelayNum";
            this.numUD_TDelayNum.Size = new System.Drawing.Size(82, 21);
            this.numUD_TDelayNum.TabIndex = 366;
            this.numUD_TDelayNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_TDelayNum.Visible = false;
            this.numUD_TDelayNum.ValueChanged += new System.EventHandler(this.numUD_TDelayNum_ValueChanged);
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(243, 71);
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(150, 70);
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
            this.comboBox_Phase.Location = new System.Drawing.Point(150, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(245, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(150, 17);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 3);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(328, 100);
            this.groupBox_DataClock.TabIndex = 358;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(9, 53);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(80, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numUD_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.numUD_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_SatrtScan2);
            this.panel_9739Decode.Controls.Add(this.numUD_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Location = new System.Drawing.Point(337, 299);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(328, 84);
            this.panel_9739Decode.TabIndex = 362;
            this.panel_9739Decode.Visible = false;
            // 
            // numUD_LineBlankVoltage
            // 
            this.numUD_LineBlankVoltage.Location = new System.Drawing.Point(151, 53);
            this.numUD_LineBlankVoltage.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_LineBlankVoltage.Name = "numUD_LineBlankVoltage";
            this.numUD_LineBlankVoltage.Size = new System.Drawing.Size(84, 21);
            this.numUD_LineBlankVoltage.TabIndex = 211;
            this.numUD_LineBlankVoltage.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numUD_LineBlankVoltage_ValueChanged);
            // 
            // numUD_StartScan2
            // 
            this.numUD_StartScan2.Location = new System.Drawing.Point(151, 27);
            this.numUD_StartScan2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan2.Name = "numUD_StartScan2";
            this.numUD_StartScan2.Size = new System.Drawing.Size(84, 21);
            this.numUD_StartScan2.TabIndex = 216;
            this.numUD_StartScan2.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan2.ValueChanged += new System.EventHandler(this.numUD_StartScan2_ValueChanged);
            // 
            // label_SatrtScan2
            // 
            this.label_SatrtScan2.AutoEllipsis = true;
            this.label_SatrtScan2.Location = new System.Drawing.Point(10, 28);
            this.label_SatrtScan2.Name = "label_SatrtScan2";
            this.label_SatrtScan2.Size = new System.Drawing.Size(78, 20);
            this.label_SatrtScan2.TabIndex = 215;
            this.label_SatrtScan2.Text = "起始扫描2:";
            this.label_SatrtScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_StartScan1
            // 
            this.numUD_StartScan1.Location = new System.Drawing.Point(151, 3);
            this.numUD_StartScan1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan1.Name = "numUD_StartScan1";
            this.numUD_StartScan1.Size = new System.Drawing.Size(84, 21);
            this.numUD_StartScan1.TabIndex = 212;
            this.numUD_StartScan1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_StartScan1.ValueChanged += new System.EventHandler(this.numUD_StartScan1_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(9, 2);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(76, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_5958Decode
            // 
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPointMax1);
            this.panel_5958Decode.Controls.Add(this.numUD_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_lineCP51);
            this.panel_5958Decode.Controls.Add(this.numUD_lineOccation1);
            this.panel_5958Decode.Controls.Add(this.label_lineCPCount501);
            this.panel_5958Decode.Location = new System.Drawing.Point(334, 235);
            this.panel_5958Decode.Name = "panel_5958Decode";
            this.panel_5958Decode.Size = new System.Drawing.Size(328, 59);
            this.panel_5958Decode.TabIndex = 361;
            this.panel_5958Decode.Visible = false;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(8, 7);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 246;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(236, 4);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(48, 20);
            this.label_ctrlEndPointMax1.TabIndex = 247;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_ctrlEndPoint1
            // 
            this.numUD_ctrlEndPoint1.Location = new System.Drawing.Point(151, 4);
            this.numUD_ctrlEndPoint1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.Name = "numUD_ctrlEndPoint1";
            this.numUD_ctrlEndPoint1.Size = new System.Drawing.Size(82, 21);
            this.numUD_ctrlEndPoint1.TabIndex = 245;
            this.numUD_ctrlEndPoint1.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numUD_ctrlEndPoint1_ValueChanged);
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(10, 29);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 249;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineOccation1
            // 
            this.numUD_lineOccation1.Location = new System.Drawing.Point(151, 33);
            this.numUD_lineOccation1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_lineOccation1.Name = "numUD_lineOccation1";
            this.numUD_lineOccation1.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineOccation1.TabIndex = 248;
            this.numUD_lineOccation1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUD_lineOccation1.ValueChanged += new System.EventHandler(this.numUD_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(238, 33);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(46, 20);
            this.label_lineCPCount501.TabIndex = 250;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(9, 11);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 238;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(154, 11);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 240;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.checkBox_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numUD_ShadowEliminationPotentialLevel
            // 
            this.numUD_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(153, 37);
            this.numUD_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ShadowEliminationPotentialLevel.Name = "numUD_ShadowEliminationPotentialLevel";
            this.numUD_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(82, 21);
            this.numUD_ShadowEliminationPotentialLevel.TabIndex = 239;
            this.numUD_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numUD_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // panel_Decode2019
            // 
            this.panel_Decode2019.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.panel_Decode2019.Controls.Add(this.numUD_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.panel_Decode2019.Location = new System.Drawing.Point(3, 312);
            this.panel_Decode2019.Name = "panel_Decode2019";
            this.panel_Decode2019.Size = new System.Drawing.Size(328, 64);
            this.panel_Decode2019.TabIndex = 338;
            this.panel_Decode2019.Visible = false;
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(7, 38);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 237;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            this.label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(13, 233);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 369;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.Visible = false;
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(561, 212);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 368;
            this.label_TDelayNum.Text = "(1~9)";
            this.label_TDelayNum.Visible = false;
            // 
            // label_TDelay
            // 
            this.label_TDelay.AutoEllipsis = true;
            this.label_TDelay.Location = new System.Drawing.Point(328, 212);
            this.label_TDelay.Name = "label_TDelay";
            this.label_TDelay.Size = new System.Drawing.Size(83, 12);
            this.label_TDelay.TabIndex = 367;
            this.label_TDelay.Text = "换行时刻微调:";
            this.label_TDelay.Visible = false;
            // 
            // numUD_EliminatePotential
            // 
            this.numUD_EliminatePotential.Location = new System.Drawing.Point(153, 30);
            this.numUD_EliminatePotential.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_EliminatePotential.Name = "numUD_EliminatePotential";
            this.numUD_EliminatePotential.Size = new System.Drawing.Size(82, 21);
            this.numUD_EliminatePotential.TabIndex = 245;
            this.numUD_EliminatePotential.ValueChanged += new System.EventHandler(this.numUD_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(5, 30);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(69, 20);
            this.label_EliminatePotential.TabIndex = 244;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_EliminateMode
            // 
            this.numUD_EliminateMode.Location = new System.Drawing.Point(153, 3);
            this.numUD_EliminateMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_EliminateMode.Name = "numUD_EliminateMode";
            this.numUD_EliminateMode.Size = new System.Drawing.Size(82, 21);
            this.numUD_EliminateMode.TabIndex = 243;
            this.numUD_EliminateMode.ValueChanged += new System.EventHandler(this.numUD_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(7, 5);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(80, 20);
            this.label_EliminateMode.TabIndex = 242;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Decode2012
            // 
            this.panel_Decode2012.Controls.Add(this.numUD_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.label_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.numUD_EliminateMode);
            this.panel_Decode2012.Controls.Add(this.label_EliminateMode);
            this.panel_Decode2012.Location = new System.Drawing.Point(3, 250);
            this.panel_Decode2012.Name = "panel_Decode2012";
            this.panel_Decode2012.Size = new System.Drawing.Size(328, 56);
            this.panel_Decode2012.TabIndex = 363;
            this.panel_Decode2012.Visible = false;
            // 
            // cb_EliminationMode
            // 
            this.cb_EliminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_EliminationMode.FormattingEnabled = true;
            this.cb_EliminationMode.Location = new System.Drawing.Point(154, 210);
            this.cb_EliminationMode.Name = "cb_EliminationMode";
            this.cb_EliminationMode.Size = new System.Drawing.Size(82, 20);
            this.cb_EliminationMode.TabIndex = 364;
            this.cb_EliminationMode.Visible = false;
            this.cb_EliminationMode.SelectedIndexChanged += new System.EventHandler(this.cb_EliminationMode_SelectedIndexChanged);
            // 
            // UC_Capability_ChipSM16017DS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.label_EliminationMode);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_RowDecoding);
            this.Controls.Add(this.numUD_TDelayNum);
            this.Controls.Add(this.panel_Decode2019);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.panel_5958Decode);
            this.Controls.Add(this.checkBox_GclkMutiplier);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.label_TDelay);
            this.Controls.Add(this.panel_Decode2012);
            this.Controls.Add(this.cb_EliminationMode);
            this.Name = "UC_Capability_ChipSM16017DS";
            this.Size = new System.Drawing.Size(677, 386);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TDelayNum)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan1)).EndInit();
            this.panel_5958Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).EndInit();
            this.panel_Decode2019.ResumeLayout(false);
            this.panel_Decode2019.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminateMode)).EndInit();
            this.panel_Decode2012.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private System.Windows.Forms.Label label_LineBlanking50;
        private System.Windows.Forms.Label label_lineCP50;
        private System.Windows.Forms.Label lb_lineCPCount;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lb_blankTimeUnit;
        private System.Windows.Forms.NumericUpDown numUD_lineOccation;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.NumericUpDown numUD_lineBlank;
        private System.Windows.Forms.Label lb_MHZ;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.NumericUpDown numUD_ctrlEndPoint;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.GroupBox groupBox_RowDecoding;
        private System.Windows.Forms.Label lb_ctrlEndPointMax;
        private System.Windows.Forms.ComboBox comboBox_RefreshRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_lowGrayCompensation;
        private System.Windows.Forms.Label label_lowGrayCompensation;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_EliminationMode;
        private System.Windows.Forms.NumericUpDown numUD_TDelayNum;
        private Nova.Control.ComboBoxWithTooltip cb_EliminationMode;

        private Nova.Control.ComboBoxWithTooltip cb_partNumPerRef;

        private System.Windows.Forms.Label label_MinOE36;
        private System.Windows.Forms.Label label_MinOEVaue;
        private System.Windows.Forms.ComboBox cb_GrayScale;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private System.Windows.Forms.Label label_grayRealizeType;
        private System.Windows.Forms.NumericUpDown numUD_lineOccation1;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.NumericUpDown numUD_ctrlEndPoint1;
        private System.Windows.Forms.Label label_lineCPCount501;
        private System.Windows.Forms.NumericUpDown numUD_LineBlankVoltage;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private System.Windows.Forms.NumericUpDown numUD_StartScan2;
        private System.Windows.Forms.Label label_SatrtScan2;
        private System.Windows.Forms.NumericUpDown numUD_StartScan1;
        private System.Windows.Forms.Label label_StartScan1;
        private System.Windows.Forms.Label label_TDelayNum;
        private System.Windows.Forms.Label label_TDelay;
        private System.Windows.Forms.Panel panel_Decode2012;
        private System.Windows.Forms.NumericUpDown numUD_EliminatePotential;
        private System.Windows.Forms.Label label_EliminatePotential;
        private System.Windows.Forms.NumericUpDown numUD_EliminateMode;
        private System.Windows.Forms.Label label_EliminateMode;
        private System.Windows.Forms.Panel panel_5958Decode;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.Panel panel_Decode2019;
        private System.Windows.Forms.NumericUpDown numUD_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;
    }
}
