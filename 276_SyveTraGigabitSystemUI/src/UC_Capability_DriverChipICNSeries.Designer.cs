namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChipICNSeries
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
            this.label_2055WarningMessage = new System.Windows.Forms.Label();
            this.groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.panel_5958Decode = new System.Windows.Forms.Panel();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numericUpDown_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.comboBox_EliminationMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_EliminationMode = new System.Windows.Forms.Label();
            this.numericUpDown_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.label_LineScanTime1 = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount = new System.Windows.Forms.Label();
            this.label_lineCP = new System.Windows.Forms.Label();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlanking = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_GrayScale = new System.Windows.Forms.ComboBox();
            this.numTextBox_RefreshRate1 = new System.Windows.Forms.TextBox();
            this.numTextBox_GrayScale1 = new System.Windows.Forms.TextBox();
            this.label_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate = new System.Windows.Forms.Label();
            this.label_GrayScale = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency = new System.Windows.Forms.Label();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.label_GrayClockR = new System.Windows.Forms.Label();
            this.label_GrayClockP = new System.Windows.Forms.Label();
            this.comboBox_GrayClockPMN = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_GrayClockN = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GrayClockM = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GrayClockP = new System.Windows.Forms.NumericUpDown();
            this.label_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_GrayClockN = new System.Windows.Forms.Label();
            this.label_gclkFreq = new System.Windows.Forms.Label();
            this.label_GrayClockM = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Phase = new System.Windows.Forms.Label();
            this.groupBox_ChipProprietaryFunction = new System.Windows.Forms.GroupBox();
            this.textBox_DclkNumPerScan1 = new System.Windows.Forms.TextBox();
            this.label_DclkNum = new System.Windows.Forms.Label();
            this.textBox_DclkNumPerScan = new System.Windows.Forms.TextBox();
            this.numericUpDown_StartScan4 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan4 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan3 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan3 = new System.Windows.Forms.Label();
            this.groupBox_RowDecoding.SuspendLayout();
            this.panel_9739Decode.SuspendLayout();
            this.panel_5958Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayClockN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayClockM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayClockP)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_ChipProprietaryFunction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).BeginInit();
            this.SuspendLayout();
            // 
            // label_2055WarningMessage
            // 
            this.label_2055WarningMessage.AutoEllipsis = true;
            this.label_2055WarningMessage.ForeColor = System.Drawing.Color.Red;
            this.label_2055WarningMessage.Location = new System.Drawing.Point(8, 3);
            this.label_2055WarningMessage.Name = "label_2055WarningMessage";
            this.label_2055WarningMessage.Size = new System.Drawing.Size(604, 10);
            this.label_2055WarningMessage.TabIndex = 57;
            this.label_2055WarningMessage.Text = "LCT 5.2版本版本配合AXS-4.6.0.0(2019.3月)以前的固件程序，可能会出现黑屏或者花屏的问题；请将固件程序升级到AxS-4.6.0.0(2019.3月)之后版本或降级使用LCT 5.1版本.";
            this.label_2055WarningMessage.Visible = false;
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.panel_5958Decode);
            this.groupBox_RowDecoding.Controls.Add(this.panel_9739Decode);
            this.groupBox_RowDecoding.Controls.Add(this.comboBox_EliminationMode);
            this.groupBox_RowDecoding.Controls.Add(this.label_EliminationMode);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_EliminatePotential);
            this.groupBox_RowDecoding.Controls.Add(this.label_TDelayNum);
            this.groupBox_RowDecoding.Controls.Add(this.label_EliminatePotential);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineScanTime1);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_ShadowEliminationPotentialLevel);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_TDelayNum);
            this.groupBox_RowDecoding.Controls.Add(this.label6);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_EliminateMode);
            this.groupBox_RowDecoding.Controls.Add(this.label_EliminateMode);
            this.groupBox_RowDecoding.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.groupBox_RowDecoding.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.groupBox_RowDecoding.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPointMax);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_lineOccation);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCPCount);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCP);
            this.groupBox_RowDecoding.Controls.Add(this.label_blankTimeUnit);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_lineBlank);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineBlanking);
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(306, 87);
            this.groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            this.groupBox_RowDecoding.Size = new System.Drawing.Size(324, 241);
            this.groupBox_RowDecoding.TabIndex = 4;
            this.groupBox_RowDecoding.TabStop = false;
            this.groupBox_RowDecoding.Text = "行译码";
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan4);
            this.panel_9739Decode.Controls.Add(this.label_StartScan4);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan3);
            this.panel_9739Decode.Controls.Add(this.label_StartScan3);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_StartScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Location = new System.Drawing.Point(8, 94);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(301, 137);
            this.panel_9739Decode.TabIndex = 244;
            this.panel_9739Decode.Visible = false;
            // 
            // panel_5958Decode
            // 
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPointMax1);
            this.panel_5958Decode.Controls.Add(this.numericUpDown_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_lineCP51);
            this.panel_5958Decode.Controls.Add(this.numericUpDown_lineOccation1);
            this.panel_5958Decode.Controls.Add(this.label_lineCPCount501);
            this.panel_5958Decode.Location = new System.Drawing.Point(7, 92);
            this.panel_5958Decode.Name = "panel_5958Decode";
            this.panel_5958Decode.Size = new System.Drawing.Size(311, 61);
            this.panel_5958Decode.TabIndex = 254;
            this.panel_5958Decode.Visible = false;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(2, 9);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 246;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(240, 7);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(50, 20);
            this.label_ctrlEndPointMax1.TabIndex = 247;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            this.numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(151, 7);
            this.numericUpDown_ctrlEndPoint1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.Name = "numericUpDown_ctrlEndPoint1";
            this.numericUpDown_ctrlEndPoint1.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_ctrlEndPoint1.TabIndex = 245;
            this.numericUpDown_ctrlEndPoint1.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint1_ValueChanged);
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(3, 36);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 249;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation1
            // 
            this.numericUpDown_lineOccation1.Location = new System.Drawing.Point(152, 35);
            this.numericUpDown_lineOccation1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation1.Name = "numericUpDown_lineOccation1";
            this.numericUpDown_lineOccation1.Size = new System.Drawing.Size(81, 21);
            this.numericUpDown_lineOccation1.TabIndex = 248;
            this.numericUpDown_lineOccation1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation1.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(242, 33);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(56, 20);
            this.label_lineCPCount501.TabIndex = 250;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan2
            // 
            this.numericUpDown_StartScan2.Location = new System.Drawing.Point(150, 28);
            this.numericUpDown_StartScan2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan2.Name = "numericUpDown_StartScan2";
            this.numericUpDown_StartScan2.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_StartScan2.TabIndex = 216;
            this.numericUpDown_StartScan2.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan2.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan2_ValueChanged);
            // 
            // label_StartScan2
            // 
            this.label_StartScan2.AutoEllipsis = true;
            this.label_StartScan2.Location = new System.Drawing.Point(3, 30);
            this.label_StartScan2.Name = "label_StartScan2";
            this.label_StartScan2.Size = new System.Drawing.Size(70, 20);
            this.label_StartScan2.TabIndex = 215;
            this.label_StartScan2.Text = "起始扫描2:";
            this.label_StartScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan1
            // 
            this.numericUpDown_StartScan1.Location = new System.Drawing.Point(150, 3);
            this.numericUpDown_StartScan1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            this.numericUpDown_StartScan1.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_StartScan1.TabIndex = 212;
            this.numericUpDown_StartScan1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan1_ValueChanged);
            // 
            // numericUpDown_LineBlankVoltage
            // 
            this.numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(150, 110);
            this.numericUpDown_LineBlankVoltage.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            this.numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LineBlankVoltage.TabIndex = 211;
            this.numericUpDown_LineBlankVoltage.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlankVoltage_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(4, 5);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(71, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(3, 110);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_EliminationMode
            // 
            this.comboBox_EliminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EliminationMode.FormattingEnabled = true;
            this.comboBox_EliminationMode.Location = new System.Drawing.Point(156, 121);
            this.comboBox_EliminationMode.Name = "comboBox_EliminationMode";
            this.comboBox_EliminationMode.Size = new System.Drawing.Size(93, 20);
            this.comboBox_EliminationMode.TabIndex = 246;
            this.comboBox_EliminationMode.Visible = false;
            this.comboBox_EliminationMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EliminationMode_SelectedIndexChanged);
            // 
            // label_EliminationMode
            // 
            this.label_EliminationMode.AutoEllipsis = true;
            this.label_EliminationMode.Location = new System.Drawing.Point(8, 121);
            this.label_EliminationMode.Name = "label_EliminationMode";
            this.label_EliminationMode.Size = new System.Drawing.Size(84, 20);
            this.label_EliminationMode.TabIndex = 247;
            this.label_EliminationMode.Text = "消隐模式:";
            this.label_EliminationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_EliminationMode.Visible = false;
            // 
            // numericUpDown_EliminatePotential
            // 
            this.numericUpDown_EliminatePotential.Location = new System.Drawing.Point(158, 121);
            this.numericUpDown_EliminatePotential.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EliminatePotential.Name = "numericUpDown_EliminatePotential";
            this.numericUpDown_EliminatePotential.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_EliminatePotential.TabIndex = 26;
            this.numericUpDown_EliminatePotential.ValueChanged += new System.EventHandler(this.numericUpDown_EliminatePotential_ValueChanged);
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(247, 100);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 253;
            this.label_TDelayNum.Text = "(1~9)";
            this.label_TDelayNum.Visible = false;
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(8, 119);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(110, 20);
            this.label_EliminatePotential.TabIndex = 25;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineScanTime1
            // 
            this.label_LineScanTime1.AutoEllipsis = true;
            this.label_LineScanTime1.Location = new System.Drawing.Point(6, 96);
            this.label_LineScanTime1.Name = "label_LineScanTime1";
            this.label_LineScanTime1.Size = new System.Drawing.Size(83, 20);
            this.label_LineScanTime1.TabIndex = 252;
            this.label_LineScanTime1.Text = "换行时刻微调:";
            // 
            // numericUpDown_ShadowEliminationPotentialLevel
            // 
            this.numericUpDown_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(156, 95);
            this.numericUpDown_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationPotentialLevel.Name = "numericUpDown_ShadowEliminationPotentialLevel";
            this.numericUpDown_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_ShadowEliminationPotentialLevel.TabIndex = 143;
            this.numericUpDown_ShadowEliminationPotentialLevel.Visible = false;
            this.numericUpDown_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // numericUpDown_TDelayNum
            // 
            this.numericUpDown_TDelayNum.Location = new System.Drawing.Point(157, 95);
            this.numericUpDown_TDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TDelayNum.Name = "numericUpDown_TDelayNum";
            this.numericUpDown_TDelayNum.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_TDelayNum.TabIndex = 251;
            this.numericUpDown_TDelayNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TDelayNum.Visible = false;
            this.numericUpDown_TDelayNum.ValueChanged += new System.EventHandler(this.numericUpDown_TDelayNum_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(246, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 145;
            this.label6.Text = "(0~7)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Visible = false;
            // 
            // numericUpDown_EliminateMode
            // 
            this.numericUpDown_EliminateMode.Location = new System.Drawing.Point(156, 94);
            this.numericUpDown_EliminateMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EliminateMode.Name = "numericUpDown_EliminateMode";
            this.numericUpDown_EliminateMode.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_EliminateMode.TabIndex = 24;
            this.numericUpDown_EliminateMode.Visible = false;
            this.numericUpDown_EliminateMode.ValueChanged += new System.EventHandler(this.numericUpDown_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(8, 92);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(105, 20);
            this.label_EliminateMode.TabIndex = 23;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_EliminateMode.Visible = false;
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(8, 96);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 141;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            this.label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShadowEliminationPotentialLevel.Visible = false;
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(158, 125);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 146;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.checkBox_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(5, 119);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 141;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(157, 68);
            this.numericUpDown_ctrlEndPoint.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_ctrlEndPoint.TabIndex = 147;
            this.numericUpDown_ctrlEndPoint.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint_ValueChanged);
            // 
            // label_ctrlEndPointMax
            // 
            this.label_ctrlEndPointMax.AutoEllipsis = true;
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(245, 69);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(66, 20);
            this.label_ctrlEndPointMax.TabIndex = 149;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(7, 68);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 148;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(157, 42);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_lineOccation.TabIndex = 143;
            this.numericUpDown_lineOccation.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            // 
            // label_lineCPCount
            // 
            this.label_lineCPCount.AutoEllipsis = true;
            this.label_lineCPCount.Location = new System.Drawing.Point(247, 41);
            this.label_lineCPCount.Name = "label_lineCPCount";
            this.label_lineCPCount.Size = new System.Drawing.Size(64, 20);
            this.label_lineCPCount.TabIndex = 145;
            this.label_lineCPCount.Text = "(0~9)";
            this.label_lineCPCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP
            // 
            this.label_lineCP.AutoEllipsis = true;
            this.label_lineCP.Location = new System.Drawing.Point(6, 41);
            this.label_lineCP.Name = "label_lineCP";
            this.label_lineCP.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP.TabIndex = 144;
            this.label_lineCP.Text = "换行时刻:";
            this.label_lineCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(248, 16);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(70, 20);
            this.label_blankTimeUnit.TabIndex = 142;
            this.label_blankTimeUnit.Text = "ms";
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(157, 16);
            this.numericUpDown_lineBlank.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_lineBlank.TabIndex = 140;
            this.numericUpDown_lineBlank.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // label_LineBlanking
            // 
            this.label_LineBlanking.AutoEllipsis = true;
            this.label_LineBlanking.Location = new System.Drawing.Point(6, 16);
            this.label_LineBlanking.Name = "label_LineBlanking";
            this.label_LineBlanking.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking.TabIndex = 141;
            this.label_LineBlanking.Text = "行消隐时间:";
            this.label_LineBlanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate1);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale1);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(8, 118);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(291, 153);
            this.groupBox_PerformanceParameter.TabIndex = 4;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 39);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(116, 40);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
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
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(116, 67);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(81, 20);
            this.numTextBox_GrayScale.TabIndex = 150;
            // 
            // numTextBox_RefreshRate1
            // 
            this.numTextBox_RefreshRate1.Enabled = false;
            this.numTextBox_RefreshRate1.Location = new System.Drawing.Point(116, 14);
            this.numTextBox_RefreshRate1.Name = "numTextBox_RefreshRate1";
            this.numTextBox_RefreshRate1.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate1.TabIndex = 146;
            // 
            // numTextBox_GrayScale1
            // 
            this.numTextBox_GrayScale1.Enabled = false;
            this.numTextBox_GrayScale1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numTextBox_GrayScale1.Location = new System.Drawing.Point(208, 66);
            this.numTextBox_GrayScale1.Name = "numTextBox_GrayScale1";
            this.numTextBox_GrayScale1.Size = new System.Drawing.Size(75, 21);
            this.numTextBox_GrayScale1.TabIndex = 146;
            this.numTextBox_GrayScale1.Visible = false;
            this.numTextBox_GrayScale1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numTextBox_GrayScale1_KeyPress);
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
            this.label_GrayScale.Location = new System.Drawing.Point(10, 62);
            this.label_GrayScale.Name = "label_GrayScale";
            this.label_GrayScale.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale.TabIndex = 145;
            this.label_GrayScale.Text = "灰度级数:";
            this.label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(121, 93);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency
            // 
            this.label_BrightEfficiency.Location = new System.Drawing.Point(10, 86);
            this.label_BrightEfficiency.Name = "label_BrightEfficiency";
            this.label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency.TabIndex = 110;
            this.label_BrightEfficiency.Text = "亮度有效率:";
            this.label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockR);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_GrayClockPMN);
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label3);
            this.groupBox_GrayClock.Controls.Add(this.label2);
            this.groupBox_GrayClock.Controls.Add(this.label1);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GrayClockN);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GrayClockM);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GrayClockP);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockN);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GrayClockM);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(306, 16);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(323, 68);
            this.groupBox_GrayClock.TabIndex = 2;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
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
            // comboBox_GrayClockPMN
            // 
            this.comboBox_GrayClockPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayClockPMN.FormattingEnabled = true;
            this.comboBox_GrayClockPMN.Location = new System.Drawing.Point(157, 39);
            this.comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            this.comboBox_GrayClockPMN.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GrayClockPMN.TabIndex = 99;
            this.comboBox_GrayClockPMN.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayClockPMN_SelectedIndexChanged);
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.Enabled = false;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(157, 13);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            this.comboBox_gclkFreq.TabIndex = 147;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(201, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 20);
            this.label3.TabIndex = 98;
            this.label3.Text = "(1~3)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(201, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 20);
            this.label2.TabIndex = 98;
            this.label2.Text = "(1~31)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(250, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 98;
            this.label1.Text = "(1~31)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // numericUpDown_GrayClockN
            // 
            this.numericUpDown_GrayClockN.Location = new System.Drawing.Point(107, 109);
            this.numericUpDown_GrayClockN.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GrayClockN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GrayClockN.Name = "numericUpDown_GrayClockN";
            this.numericUpDown_GrayClockN.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GrayClockN.TabIndex = 135;
            this.numericUpDown_GrayClockN.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GrayClockN.Visible = false;
            this.numericUpDown_GrayClockN.ValueChanged += new System.EventHandler(this.numericUpDown_GrayClockN_ValueChanged);
            // 
            // numericUpDown_GrayClockM
            // 
            this.numericUpDown_GrayClockM.Location = new System.Drawing.Point(107, 86);
            this.numericUpDown_GrayClockM.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GrayClockM.Name = "numericUpDown_GrayClockM";
            this.numericUpDown_GrayClockM.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GrayClockM.TabIndex = 135;
            this.numericUpDown_GrayClockM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GrayClockM.Visible = false;
            this.numericUpDown_GrayClockM.ValueChanged += new System.EventHandler(this.numericUpDown_GrayClockM_ValueChanged);
            // 
            // numericUpDown_GrayClockP
            // 
            this.numericUpDown_GrayClockP.Location = new System.Drawing.Point(160, 38);
            this.numericUpDown_GrayClockP.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GrayClockP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GrayClockP.Name = "numericUpDown_GrayClockP";
            this.numericUpDown_GrayClockP.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_GrayClockP.TabIndex = 135;
            this.numericUpDown_GrayClockP.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GrayClockP.Visible = false;
            this.numericUpDown_GrayClockP.ValueChanged += new System.EventHandler(this.numericUpDown_GrayClockP_ValueChanged);
            // 
            // label_GCLKMHZ
            // 
            this.label_GCLKMHZ.AutoEllipsis = true;
            this.label_GCLKMHZ.Location = new System.Drawing.Point(252, 13);
            this.label_GCLKMHZ.Name = "label_GCLKMHZ";
            this.label_GCLKMHZ.Size = new System.Drawing.Size(52, 18);
            this.label_GCLKMHZ.TabIndex = 134;
            this.label_GCLKMHZ.Text = "MHz";
            // 
            // label_GrayClockN
            // 
            this.label_GrayClockN.AutoSize = true;
            this.label_GrayClockN.Location = new System.Drawing.Point(6, 112);
            this.label_GrayClockN.Name = "label_GrayClockN";
            this.label_GrayClockN.Size = new System.Drawing.Size(17, 12);
            this.label_GrayClockN.TabIndex = 0;
            this.label_GrayClockN.Text = "N:";
            this.label_GrayClockN.Visible = false;
            // 
            // label_gclkFreq
            // 
            this.label_gclkFreq.AutoEllipsis = true;
            this.label_gclkFreq.Location = new System.Drawing.Point(7, 18);
            this.label_gclkFreq.Name = "label_gclkFreq";
            this.label_gclkFreq.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq.TabIndex = 133;
            this.label_gclkFreq.Text = "GCLK频率:";
            this.label_gclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayClockM
            // 
            this.label_GrayClockM.AutoSize = true;
            this.label_GrayClockM.Location = new System.Drawing.Point(7, 89);
            this.label_GrayClockM.Name = "label_GrayClockM";
            this.label_GrayClockM.Size = new System.Drawing.Size(17, 12);
            this.label_GrayClockM.TabIndex = 0;
            this.label_GrayClockM.Text = "M:";
            this.label_GrayClockM.Visible = false;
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
            this.groupBox_DataClock.Location = new System.Drawing.Point(8, 14);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(291, 100);
            this.groupBox_DataClock.TabIndex = 1;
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
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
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
            // groupBox_ChipProprietaryFunction
            // 
            this.groupBox_ChipProprietaryFunction.Controls.Add(this.textBox_DclkNumPerScan1);
            this.groupBox_ChipProprietaryFunction.Controls.Add(this.label_DclkNum);
            this.groupBox_ChipProprietaryFunction.Controls.Add(this.textBox_DclkNumPerScan);
            this.groupBox_ChipProprietaryFunction.Location = new System.Drawing.Point(2, 40);
            this.groupBox_ChipProprietaryFunction.Name = "groupBox_ChipProprietaryFunction";
            this.groupBox_ChipProprietaryFunction.Size = new System.Drawing.Size(223, 39);
            this.groupBox_ChipProprietaryFunction.TabIndex = 3;
            this.groupBox_ChipProprietaryFunction.TabStop = false;
            this.groupBox_ChipProprietaryFunction.Text = "芯片专有属性";
            this.groupBox_ChipProprietaryFunction.Visible = false;
            // 
            // textBox_DclkNumPerScan1
            // 
            this.textBox_DclkNumPerScan1.Enabled = false;
            this.textBox_DclkNumPerScan1.Location = new System.Drawing.Point(143, 12);
            this.textBox_DclkNumPerScan1.Name = "textBox_DclkNumPerScan1";
            this.textBox_DclkNumPerScan1.Size = new System.Drawing.Size(76, 21);
            this.textBox_DclkNumPerScan1.TabIndex = 147;
            this.textBox_DclkNumPerScan1.Visible = false;
            // 
            // label_DclkNum
            // 
            this.label_DclkNum.Location = new System.Drawing.Point(6, 18);
            this.label_DclkNum.Name = "label_DclkNum";
            this.label_DclkNum.Size = new System.Drawing.Size(123, 12);
            this.label_DclkNum.TabIndex = 0;
            this.label_DclkNum.Text = "每扫DCLK个数";
            this.label_DclkNum.Visible = false;
            // 
            // textBox_DclkNumPerScan
            // 
            this.textBox_DclkNumPerScan.Enabled = false;
            this.textBox_DclkNumPerScan.Location = new System.Drawing.Point(143, 12);
            this.textBox_DclkNumPerScan.Name = "textBox_DclkNumPerScan";
            this.textBox_DclkNumPerScan.Size = new System.Drawing.Size(76, 21);
            this.textBox_DclkNumPerScan.TabIndex = 146;
            this.textBox_DclkNumPerScan.Visible = false;
            this.textBox_DclkNumPerScan.TextChanged += new System.EventHandler(this.textBox_DclkNum_TextChanged);
            // 
            // numericUpDown_StartScan4
            // 
            this.numericUpDown_StartScan4.Location = new System.Drawing.Point(150, 82);
            this.numericUpDown_StartScan4.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_StartScan4.Name = "numericUpDown_StartScan4";
            this.numericUpDown_StartScan4.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_StartScan4.TabIndex = 224;
            this.numericUpDown_StartScan4.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan4.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan4_ValueChanged);
            // 
            // label_StartScan4
            // 
            this.label_StartScan4.AutoEllipsis = true;
            this.label_StartScan4.Location = new System.Drawing.Point(3, 83);
            this.label_StartScan4.Name = "label_StartScan4";
            this.label_StartScan4.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan4.TabIndex = 223;
            this.label_StartScan4.Text = "起始扫描4:";
            this.label_StartScan4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan3
            // 
            this.numericUpDown_StartScan3.Location = new System.Drawing.Point(150, 56);
            this.numericUpDown_StartScan3.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_StartScan3.Name = "numericUpDown_StartScan3";
            this.numericUpDown_StartScan3.Size = new System.Drawing.Size(86, 21);
            this.numericUpDown_StartScan3.TabIndex = 221;
            this.numericUpDown_StartScan3.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_StartScan3.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan3_ValueChanged);
            // 
            // label_StartScan3
            // 
            this.label_StartScan3.AutoEllipsis = true;
            this.label_StartScan3.Location = new System.Drawing.Point(4, 58);
            this.label_StartScan3.Name = "label_StartScan3";
            this.label_StartScan3.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan3.TabIndex = 222;
            this.label_StartScan3.Text = "起始扫描3:";
            this.label_StartScan3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_DriverChipICNSeries
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label_2055WarningMessage);
            this.Controls.Add(this.groupBox_RowDecoding);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_ChipProprietaryFunction);
            this.Name = "UC_Capability_DriverChipICNSeries";
            this.Size = new System.Drawing.Size(643, 333);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChipICNSeries_Load);
            this.groupBox_RowDecoding.ResumeLayout(false);
            this.groupBox_RowDecoding.PerformLayout();
            this.panel_9739Decode.ResumeLayout(false);
            this.panel_5958Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayClockN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayClockM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayClockP)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_ChipProprietaryFunction.ResumeLayout(false);
            this.groupBox_ChipProprietaryFunction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_GrayClockN;
        private System.Windows.Forms.Label label_GrayClockP;
        private System.Windows.Forms.Label label_GrayClockM;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayClockN;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayClockM;
        private System.Windows.Forms.NumericUpDown numericUpDown_GrayClockP;
        private System.Windows.Forms.GroupBox groupBox_ChipProprietaryFunction;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.GroupBox groupBox_RowDecoding;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.TextBox numTextBox_GrayScale1;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_DclkNum;
        private System.Windows.Forms.TextBox textBox_DclkNumPerScan;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlank;
        private System.Windows.Forms.Label label_LineBlanking;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation;
        private System.Windows.Forms.Label label_lineCPCount;
        private System.Windows.Forms.Label label_lineCP;
        private System.Windows.Forms.Label label_OccupyPercent;
        private System.Windows.Forms.TextBox textBox_DclkNumPerScan1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox comboBox_gclkFreq;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate1;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint;
        private System.Windows.Forms.Label label_ctrlEndPointMax;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.ComboBox numTextBox_GrayScale;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockPMN;
        private System.Windows.Forms.Label label_GrayClockR;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminatePotential;
        private System.Windows.Forms.Label label_EliminatePotential;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateMode;
        private System.Windows.Forms.Label label_EliminateMode;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan2;
        private System.Windows.Forms.Label label_StartScan2;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankVoltage;
        private System.Windows.Forms.Label label_StartScan1;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private System.Windows.Forms.Label label_2055WarningMessage;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint1;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation1;
        private System.Windows.Forms.Label label_lineCPCount501;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.NumericUpDown numericUpDown_TDelayNum;
        private System.Windows.Forms.Label label_LineScanTime1;
        private System.Windows.Forms.Label label_TDelayNum;
        private System.Windows.Forms.Panel panel_5958Decode;
        private Nova.Control.ComboBoxWithTooltip comboBox_EliminationMode;
        private System.Windows.Forms.Label label_EliminationMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan4;
        private System.Windows.Forms.Label label_StartScan4;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan3;
        private System.Windows.Forms.Label label_StartScan3;
    }
}
