namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChip5759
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
            this.panel_LowAshCompensation = new System.Windows.Forms.Panel();
            this.checkBox_IsOpenLowAshCompensation = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.label_DHTValue = new System.Windows.Forms.Label();
            this.numericUpDown_DHT = new System.Windows.Forms.NumericUpDown();
            this.label_DHT = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount50 = new System.Windows.Forms.Label();
            this.label_lineCP50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.comboBox_partNumPerRef = new System.Windows.Forms.ComboBox();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numericUpDown_StartScan4 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan4 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan3 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan3 = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_SatrtScan2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.panel_LowAshCompensation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_LowAshCompensation
            // 
            this.panel_LowAshCompensation.Controls.Add(this.checkBox_IsOpenLowAshCompensation);
            this.panel_LowAshCompensation.Controls.Add(this.label11);
            this.panel_LowAshCompensation.Controls.Add(this.label10);
            this.panel_LowAshCompensation.Controls.Add(this.numericUpDown_LowAshCompensationOne);
            this.panel_LowAshCompensation.Controls.Add(this.numericUpDown_LowAshCompensationTwo);
            this.panel_LowAshCompensation.Controls.Add(this.label_LowAshCompensationOne);
            this.panel_LowAshCompensation.Controls.Add(this.label_LowAshCompensationTwo);
            this.panel_LowAshCompensation.Location = new System.Drawing.Point(274, 178);
            this.panel_LowAshCompensation.Name = "panel_LowAshCompensation";
            this.panel_LowAshCompensation.Size = new System.Drawing.Size(318, 61);
            this.panel_LowAshCompensation.TabIndex = 232;
            this.panel_LowAshCompensation.Visible = false;
            // 
            // checkBox_IsOpenLowAshCompensation
            // 
            this.checkBox_IsOpenLowAshCompensation.AutoEllipsis = true;
            this.checkBox_IsOpenLowAshCompensation.Location = new System.Drawing.Point(0, 3);
            this.checkBox_IsOpenLowAshCompensation.Name = "checkBox_IsOpenLowAshCompensation";
            this.checkBox_IsOpenLowAshCompensation.Size = new System.Drawing.Size(120, 24);
            this.checkBox_IsOpenLowAshCompensation.TabIndex = 222;
            this.checkBox_IsOpenLowAshCompensation.Text = "启用低灰偏色补偿";
            this.checkBox_IsOpenLowAshCompensation.UseVisualStyleBackColor = true;
            this.checkBox_IsOpenLowAshCompensation.CheckedChanged += new System.EventHandler(this.checkBox_IsOpenLowAshCompensation_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(273, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 228;
            this.label11.Text = "1~255";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(272, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 227;
            this.label10.Text = "1~255";
            // 
            // numericUpDown_LowAshCompensationOne
            // 
            this.numericUpDown_LowAshCompensationOne.Location = new System.Drawing.Point(209, 5);
            this.numericUpDown_LowAshCompensationOne.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne.Name = "numericUpDown_LowAshCompensationOne";
            this.numericUpDown_LowAshCompensationOne.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_LowAshCompensationOne.TabIndex = 224;
            this.numericUpDown_LowAshCompensationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationOne_ValueChanged);
            // 
            // numericUpDown_LowAshCompensationTwo
            // 
            this.numericUpDown_LowAshCompensationTwo.Location = new System.Drawing.Point(209, 29);
            this.numericUpDown_LowAshCompensationTwo.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo.Name = "numericUpDown_LowAshCompensationTwo";
            this.numericUpDown_LowAshCompensationTwo.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_LowAshCompensationTwo.TabIndex = 226;
            this.numericUpDown_LowAshCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationTwo_ValueChanged);
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(120, 8);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(75, 22);
            this.label_LowAshCompensationOne.TabIndex = 223;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(120, 33);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(75, 22);
            this.label_LowAshCompensationTwo.TabIndex = 225;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            // 
            // label_DHTValue
            // 
            this.label_DHTValue.AutoSize = true;
            this.label_DHTValue.Location = new System.Drawing.Point(483, 156);
            this.label_DHTValue.Name = "label_DHTValue";
            this.label_DHTValue.Size = new System.Drawing.Size(41, 12);
            this.label_DHTValue.TabIndex = 221;
            this.label_DHTValue.Text = "(2~32)";
            // 
            // numericUpDown_DHT
            // 
            this.numericUpDown_DHT.Location = new System.Drawing.Point(389, 151);
            this.numericUpDown_DHT.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_DHT.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_DHT.Name = "numericUpDown_DHT";
            this.numericUpDown_DHT.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_DHT.TabIndex = 219;
            this.numericUpDown_DHT.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_DHT.ValueChanged += new System.EventHandler(this.numericUpDown_DHT_ValueChanged);
            // 
            // label_DHT
            // 
            this.label_DHT.AutoEllipsis = true;
            this.label_DHT.Location = new System.Drawing.Point(274, 149);
            this.label_DHT.Name = "label_DHT";
            this.label_DHT.Size = new System.Drawing.Size(71, 24);
            this.label_DHT.TabIndex = 220;
            this.label_DHT.Text = "消隐时间高:";
            this.label_DHT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(389, 77);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(94, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 212;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxWithTooltip_GCLKOccupy_KeyUp);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(488, 76);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(73, 23);
            this.label_GCLKOccupyLable.TabIndex = 214;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(272, 76);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(96, 20);
            this.label_GCLKOccupy.TabIndex = 213;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(98, 102);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 210;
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
            this.label__GCLKPhase.Location = new System.Drawing.Point(197, 102);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(65, 20);
            this.label__GCLKPhase.TabIndex = 211;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(6, 102);
            this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
            this.label__GCLKPhaseLable.Size = new System.Drawing.Size(84, 20);
            this.label__GCLKPhaseLable.TabIndex = 209;
            this.label__GCLKPhaseLable.Text = "GCLK相位:";
            this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(10, 158);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 142;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.Visible = false;
            this.checkBox_GclkMutiplier.CheckedChanged += new System.EventHandler(this.checkBox_GclkMutiplier_CheckedChanged);
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(493, 102);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(70, 20);
            this.label_blankTimeUnit.TabIndex = 139;
            this.label_blankTimeUnit.Text = "ms";
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(389, 123);
            this.numericUpDown_ctrlEndPoint.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_ctrlEndPoint.TabIndex = 8;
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
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(490, 123);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(64, 20);
            this.label_ctrlEndPointMax.TabIndex = 137;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(271, 123);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 136;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(98, 2);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(93, 21);
            this.numTextBox_RefreshRate.TabIndex = 0;
            this.numTextBox_RefreshRate.Text = "4";
            this.numTextBox_RefreshRate.TextChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(199, 77);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(38, 20);
            this.label_GCLKMHZ50.TabIndex = 131;
            this.label_GCLKMHZ50.Text = "MHz";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(98, 77);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(93, 20);
            this.comboBox_gclkFreq.TabIndex = 9;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(6, 76);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(73, 20);
            this.label_gclkFreq50.TabIndex = 129;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(98, 126);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_lineOccation.TabIndex = 4;
            this.numericUpDown_lineOccation.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(389, 99);
            this.numericUpDown_lineBlank.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_lineBlank.TabIndex = 3;
            this.numericUpDown_lineBlank.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // label_lineCPCount50
            // 
            this.label_lineCPCount50.AutoEllipsis = true;
            this.label_lineCPCount50.Location = new System.Drawing.Point(197, 126);
            this.label_lineCPCount50.Name = "label_lineCPCount50";
            this.label_lineCPCount50.Size = new System.Drawing.Size(52, 20);
            this.label_lineCPCount50.TabIndex = 123;
            this.label_lineCPCount50.Text = "(0~9)";
            this.label_lineCPCount50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(7, 126);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(71, 20);
            this.label_lineCP50.TabIndex = 121;
            this.label_lineCP50.Text = "换行时刻:";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(99, 182);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 109;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(8, 182);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 108;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(274, 101);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking50.TabIndex = 100;
            this.label_LineBlanking50.Text = "行消隐时间:";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(199, 32);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(64, 20);
            this.label_MHZ50.TabIndex = 93;
            this.label_MHZ50.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(389, 53);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 6;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_Occupy_KeyUp);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(98, 53);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(93, 20);
            this.comboBox_Phase.TabIndex = 2;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(8, 53);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 89;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(487, 51);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(92, 20);
            this.label_OccupyPercent50.TabIndex = 88;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(272, 52);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(110, 20);
            this.label_Occupy50.TabIndex = 87;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(98, 29);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(93, 20);
            this.comboBox_ShiftClock.TabIndex = 1;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(8, 29);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 85;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(272, 3);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 83;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(199, 7);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(64, 19);
            this.label_HZ50.TabIndex = 82;
            this.label_HZ50.Text = "Hz";
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 3);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 81;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(390, 2);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GrayScale.TabIndex = 233;
            this.numTextBox_GrayScale.Text = "16";
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(390, 29);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(94, 20);
            this.comboBox_partNumPerRef.TabIndex = 234;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(271, 28);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple36.TabIndex = 235;
            this.label_lineMultiple36.Text = "换行倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan4);
            this.panel_9739Decode.Controls.Add(this.label_StartScan4);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan3);
            this.panel_9739Decode.Controls.Add(this.label_StartScan3);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_SatrtScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Location = new System.Drawing.Point(4, 197);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(255, 149);
            this.panel_9739Decode.TabIndex = 326;
            this.panel_9739Decode.Visible = false;
            // 
            // numericUpDown_StartScan4
            // 
            this.numericUpDown_StartScan4.Location = new System.Drawing.Point(142, 81);
            this.numericUpDown_StartScan4.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_StartScan4.Name = "numericUpDown_StartScan4";
            this.numericUpDown_StartScan4.Size = new System.Drawing.Size(92, 21);
            this.numericUpDown_StartScan4.TabIndex = 228;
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
            this.label_StartScan4.Location = new System.Drawing.Point(4, 82);
            this.label_StartScan4.Name = "label_StartScan4";
            this.label_StartScan4.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan4.TabIndex = 227;
            this.label_StartScan4.Text = "起始扫描4:";
            this.label_StartScan4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan3
            // 
            this.numericUpDown_StartScan3.Location = new System.Drawing.Point(142, 53);
            this.numericUpDown_StartScan3.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_StartScan3.Name = "numericUpDown_StartScan3";
            this.numericUpDown_StartScan3.Size = new System.Drawing.Size(92, 21);
            this.numericUpDown_StartScan3.TabIndex = 225;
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
            this.label_StartScan3.Location = new System.Drawing.Point(5, 55);
            this.label_StartScan3.Name = "label_StartScan3";
            this.label_StartScan3.Size = new System.Drawing.Size(84, 20);
            this.label_StartScan3.TabIndex = 226;
            this.label_StartScan3.Text = "起始扫描3:";
            this.label_StartScan3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineBlankVoltage
            // 
            this.numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(143, 108);
            this.numericUpDown_LineBlankVoltage.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            this.numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(92, 21);
            this.numericUpDown_LineBlankVoltage.TabIndex = 211;
            this.numericUpDown_LineBlankVoltage.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlankVoltage_ValueChanged);
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(5, 109);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(80, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan2
            // 
            this.numericUpDown_StartScan2.Location = new System.Drawing.Point(142, 28);
            this.numericUpDown_StartScan2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan2.Name = "numericUpDown_StartScan2";
            this.numericUpDown_StartScan2.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_StartScan2.TabIndex = 216;
            this.numericUpDown_StartScan2.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan2.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan2_ValueChanged);
            // 
            // label_SatrtScan2
            // 
            this.label_SatrtScan2.AutoEllipsis = true;
            this.label_SatrtScan2.Location = new System.Drawing.Point(5, 30);
            this.label_SatrtScan2.Name = "label_SatrtScan2";
            this.label_SatrtScan2.Size = new System.Drawing.Size(78, 20);
            this.label_SatrtScan2.TabIndex = 215;
            this.label_SatrtScan2.Text = "起始扫描2:";
            this.label_SatrtScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan1
            // 
            this.numericUpDown_StartScan1.Location = new System.Drawing.Point(141, 4);
            this.numericUpDown_StartScan1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            this.numericUpDown_StartScan1.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_StartScan1.TabIndex = 212;
            this.numericUpDown_StartScan1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan1_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(4, 4);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(76, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_DriverChip5759
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.panel_LowAshCompensation);
            this.Controls.Add(this.label_DHTValue);
            this.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
            this.Controls.Add(this.label_GCLKOccupyLable);
            this.Controls.Add(this.numericUpDown_DHT);
            this.Controls.Add(this.label_DHT);
            this.Controls.Add(this.label_GCLKOccupy);
            this.Controls.Add(this.numericUpDown_GCLKPhase);
            this.Controls.Add(this.label__GCLKPhase);
            this.Controls.Add(this.label__GCLKPhaseLable);
            this.Controls.Add(this.checkBox_GclkMutiplier);
            this.Controls.Add(this.label_blankTimeUnit);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.Controls.Add(this.label_ctrlEndPointMax);
            this.Controls.Add(this.label_ctrlEndPoint);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.label_GCLKMHZ50);
            this.Controls.Add(this.comboBox_gclkFreq);
            this.Controls.Add(this.label_gclkFreq50);
            this.Controls.Add(this.numericUpDown_lineOccation);
            this.Controls.Add(this.numericUpDown_lineBlank);
            this.Controls.Add(this.label_lineCPCount50);
            this.Controls.Add(this.label_lineCP50);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency50);
            this.Controls.Add(this.label_LineBlanking50);
            this.Controls.Add(this.label_MHZ50);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase50);
            this.Controls.Add(this.label_OccupyPercent50);
            this.Controls.Add(this.label_Occupy50);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock50);
            this.Controls.Add(this.label_GrayScale50);
            this.Controls.Add(this.label_HZ50);
            this.Controls.Add(this.label_LEDRefreshRate50);
            this.Name = "UC_Capability_DriverChip5759";
            this.Size = new System.Drawing.Size(598, 348);
            this.Load += new System.EventHandler(this.UC_Capability_Sum2030_Load);
            this.panel_LowAshCompensation.ResumeLayout(false);
            this.panel_LowAshCompensation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_LineBlanking50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_lineCP50;
        private System.Windows.Forms.Label label_lineCPCount50;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlank;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private System.Windows.Forms.Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint;
        private System.Windows.Forms.Label label_ctrlEndPointMax;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupyLable;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseLable;
        private System.Windows.Forms.Label label_DHTValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_DHT;
        private System.Windows.Forms.Label label_DHT;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo;
        private System.Windows.Forms.CheckBox checkBox_IsOpenLowAshCompensation;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel_LowAshCompensation;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private System.Windows.Forms.ComboBox comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_lineMultiple36;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan4;
        private System.Windows.Forms.Label label_StartScan4;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan3;
        private System.Windows.Forms.Label label_StartScan3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankVoltage;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan2;
        private System.Windows.Forms.Label label_SatrtScan2;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan1;
        private System.Windows.Forms.Label label_StartScan1;
    }
}
