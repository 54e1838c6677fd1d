using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipSCL8080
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
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.numTextBox_partNumPerRef = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_lineMulCount50 = new System.Windows.Forms.Label();
            this.label_lineCP50 = new System.Windows.Forms.Label();
            this.label_lineCPCount50 = new System.Windows.Forms.Label();
            this.numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numTextBox_dclkToGclk = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_IcNumber = new System.Windows.Forms.Label();
            this.numericUpDown_IcNumber = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_SatrtScan2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IcNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).BeginInit();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(205, 33);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(70, 20);
            this.label_MHZ50.TabIndex = 93;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(479, 33);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 6;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(98, 62);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Phase.TabIndex = 2;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(8, 62);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 89;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(579, 32);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(92, 23);
            this.label_OccupyPercent50.TabIndex = 88;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(350, 33);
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
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(98, 33);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 1;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(8, 33);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 85;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(350, 4);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 83;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(205, 4);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 82;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 4);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 81;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(8, 93);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking50.TabIndex = 100;
            this.label_LineBlanking50.Text = "行消隐时间:";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.Location = new System.Drawing.Point(98, 158);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 109;
            this.label_BrightEcyValue.Text = "label12";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(8, 153);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 108;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(350, 62);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple50.TabIndex = 117;
            this.label_lineMultiple50.Text = "换行倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_partNumPerRef
            // 
            this.numTextBox_partNumPerRef.Enabled = false;
            this.numTextBox_partNumPerRef.Location = new System.Drawing.Point(479, 62);
            this.numTextBox_partNumPerRef.Name = "numTextBox_partNumPerRef";
            this.numTextBox_partNumPerRef.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_partNumPerRef.TabIndex = 7;
            this.numTextBox_partNumPerRef.Text = "4";
            this.numTextBox_partNumPerRef.TextChanged += new System.EventHandler(this.numTextBox_partNumPerRef_TextChanged);
            // 
            // label_lineMulCount50
            // 
            this.label_lineMulCount50.AutoEllipsis = true;
            this.label_lineMulCount50.Location = new System.Drawing.Point(579, 61);
            this.label_lineMulCount50.Name = "label_lineMulCount50";
            this.label_lineMulCount50.Size = new System.Drawing.Size(92, 23);
            this.label_lineMulCount50.TabIndex = 119;
            this.label_lineMulCount50.Text = "(1~8)";
            this.label_lineMulCount50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(8, 124);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP50.TabIndex = 121;
            this.label_lineCP50.Text = "换行时刻:";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCPCount50
            // 
            this.label_lineCPCount50.AutoEllipsis = true;
            this.label_lineCPCount50.Location = new System.Drawing.Point(198, 124);
            this.label_lineCPCount50.Name = "label_lineCPCount50";
            this.label_lineCPCount50.Size = new System.Drawing.Size(70, 20);
            this.label_lineCPCount50.TabIndex = 123;
            this.label_lineCPCount50.Text = "(0~9)";
            this.label_lineCPCount50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(98, 93);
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
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_lineBlank.TabIndex = 3;
            this.numericUpDown_lineBlank.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(98, 124);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_lineOccation.TabIndex = 4;
            this.numericUpDown_lineOccation.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(479, 4);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GrayScale.TabIndex = 5;
            this.numTextBox_GrayScale.Text = "4";
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(577, 92);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(92, 23);
            this.label_GCLKMHZ50.TabIndex = 131;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(348, 93);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(110, 20);
            this.label_gclkFreq50.TabIndex = 129;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(98, 4);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_RefreshRate.TabIndex = 0;
            this.numTextBox_RefreshRate.Text = "4";
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(480, 123);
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
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(94, 21);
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
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(580, 122);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(92, 23);
            this.label_ctrlEndPointMax.TabIndex = 137;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(351, 123);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 136;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(205, 93);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(70, 20);
            this.label_blankTimeUnit.TabIndex = 139;
            this.label_blankTimeUnit.Text = "ms";
            this.label_blankTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_blankTimeUnit.Click += new System.EventHandler(this.label_blankTimeUnit_Click);
            // 
            // numTextBox_dclkToGclk
            // 
            this.numTextBox_dclkToGclk.Enabled = false;
            this.numTextBox_dclkToGclk.Location = new System.Drawing.Point(477, 93);
            this.numTextBox_dclkToGclk.Name = "numTextBox_dclkToGclk";
            this.numTextBox_dclkToGclk.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_dclkToGclk.TabIndex = 9;
            this.numTextBox_dclkToGclk.Text = "4";
            // 
            // label_IcNumber
            // 
            this.label_IcNumber.AutoEllipsis = true;
            this.label_IcNumber.Location = new System.Drawing.Point(350, 153);
            this.label_IcNumber.Name = "label_IcNumber";
            this.label_IcNumber.Size = new System.Drawing.Size(123, 20);
            this.label_IcNumber.TabIndex = 158;
            this.label_IcNumber.Text = "单组数据芯片个数:";
            this.label_IcNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_IcNumber
            // 
            this.numericUpDown_IcNumber.Location = new System.Drawing.Point(479, 153);
            this.numericUpDown_IcNumber.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_IcNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_IcNumber.Name = "numericUpDown_IcNumber";
            this.numericUpDown_IcNumber.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_IcNumber.TabIndex = 159;
            this.numericUpDown_IcNumber.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_IcNumber.ValueChanged += new System.EventHandler(this.numericUpDown_IcNumber_ValueChanged);
            // 
            // numericUpDown_LineBlankVoltage
            // 
            this.numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(98, 32);
            this.numericUpDown_LineBlankVoltage.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            this.numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(95, 21);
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
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(3, 30);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(80, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numericUpDown_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_SatrtScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Location = new System.Drawing.Point(0, 180);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(625, 56);
            this.panel_9739Decode.TabIndex = 327;
            // 
            // numericUpDown_StartScan2
            // 
            this.numericUpDown_StartScan2.Location = new System.Drawing.Point(479, 5);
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
            this.label_SatrtScan2.Location = new System.Drawing.Point(350, 5);
            this.label_SatrtScan2.Name = "label_SatrtScan2";
            this.label_SatrtScan2.Size = new System.Drawing.Size(78, 20);
            this.label_SatrtScan2.TabIndex = 215;
            this.label_SatrtScan2.Text = "起始扫描2:";
            this.label_SatrtScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan1
            // 
            this.numericUpDown_StartScan1.Location = new System.Drawing.Point(98, 4);
            this.numericUpDown_StartScan1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            this.numericUpDown_StartScan1.Size = new System.Drawing.Size(95, 21);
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
            this.label_StartScan1.Location = new System.Drawing.Point(4, 2);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(76, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipSCL8080
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.numericUpDown_IcNumber);
            this.Controls.Add(this.label_IcNumber);
            this.Controls.Add(this.numTextBox_dclkToGclk);
            this.Controls.Add(this.label_blankTimeUnit);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.Controls.Add(this.label_ctrlEndPointMax);
            this.Controls.Add(this.label_ctrlEndPoint);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.label_GCLKMHZ50);
            this.Controls.Add(this.label_gclkFreq50);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.numericUpDown_lineOccation);
            this.Controls.Add(this.numericUpDown_lineBlank);
            this.Controls.Add(this.label_lineCPCount50);
            this.Controls.Add(this.label_lineCP50);
            this.Controls.Add(this.numTextBox_partNumPerRef);
            this.Controls.Add(this.label_lineMulCount50);
            this.Controls.Add(this.label_lineMultiple50);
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
            this.Name = "UC_Capability_ChipSCL8080";
            this.Size = new System.Drawing.Size(677, 243);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip5036_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_IcNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).EndInit();
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private Label label_Phase50;
        private Label label_OccupyPercent50;
        private Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_ShiftClock50;
        private Label label_GrayScale50;
        private Label label_HZ50;
        private Label label_LEDRefreshRate50;
        private Label label_LineBlanking50;
        private Label label_BrightEcyValue;
        private Label label_BrightEfficiency50;
        private Label label_lineMultiple50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_partNumPerRef;
        private Label label_lineMulCount50;
        private Label label_lineCP50;
        private Label label_lineCPCount50;
        private NumericUpDown numericUpDown_lineBlank;
        private NumericUpDown numericUpDown_lineOccation;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private Label label_GCLKMHZ50;
        private Label label_gclkFreq50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private NumericUpDown numericUpDown_ctrlEndPoint;
        private Label label_ctrlEndPointMax;
        private Label label_ctrlEndPoint;
        private Label label_blankTimeUnit;
        private NumericUpDown numericUpDown_LineBlankVoltage;
        private Label label_LineBlankVoltage;
        private Panel panel_9739Decode;
        private NumericUpDown numericUpDown_StartScan2;
        private Label label_SatrtScan2;
        private NumericUpDown numericUpDown_StartScan1;
        private Label label_StartScan1;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_dclkToGclk;
        private Label label_IcNumber;
        private NumericUpDown numericUpDown_IcNumber;
    }
}
