namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_DriverChip5850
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
            this.numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP50 = new System.Windows.Forms.Label();
            this.label_ExcessiveTimeValue = new System.Windows.Forms.Label();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numTextBox_gclkFreq = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_DVI = new System.Windows.Forms.Label();
            this.label_N = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.comboBox_DVI = new System.Windows.Forms.ComboBox();
            this.numericUpDown_N = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_M = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ExcessiveTime = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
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
            this.checkBox_EnDoubleRefresh = new System.Windows.Forms.CheckBox();
            this.label_lineOccation = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ExcessiveTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(120, 124);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_lineOccation.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_lineOccation.TabIndex = 229;
            this.numericUpDown_lineOccation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(9, 122);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(104, 20);
            this.label_lineCP50.TabIndex = 230;
            this.label_lineCP50.Text = "换行时刻(5850):";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ExcessiveTimeValue
            // 
            this.label_ExcessiveTimeValue.AutoEllipsis = true;
            this.label_ExcessiveTimeValue.Location = new System.Drawing.Point(560, 93);
            this.label_ExcessiveTimeValue.Name = "label_ExcessiveTimeValue";
            this.label_ExcessiveTimeValue.Size = new System.Drawing.Size(92, 20);
            this.label_ExcessiveTimeValue.TabIndex = 228;
            this.label_ExcessiveTimeValue.Text = "ns";
            this.label_ExcessiveTimeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(222, 95);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(85, 20);
            this.label_blankTimeUnit.TabIndex = 139;
            this.label_blankTimeUnit.Text = "ns";
            this.label_blankTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_gclkFreq
            // 
            this.numTextBox_gclkFreq.Enabled = false;
            this.numTextBox_gclkFreq.Location = new System.Drawing.Point(459, 60);
            this.numTextBox_gclkFreq.Name = "numTextBox_gclkFreq";
            this.numTextBox_gclkFreq.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_gclkFreq.TabIndex = 226;
            this.numTextBox_gclkFreq.Text = "4";
            // 
            // label_DVI
            // 
            this.label_DVI.Location = new System.Drawing.Point(9, 154);
            this.label_DVI.Name = "label_DVI";
            this.label_DVI.Size = new System.Drawing.Size(104, 20);
            this.label_DVI.TabIndex = 223;
            this.label_DVI.Text = "Div:";
            this.label_DVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N
            // 
            this.label_N.Location = new System.Drawing.Point(321, 122);
            this.label_N.Name = "label_N";
            this.label_N.Size = new System.Drawing.Size(130, 21);
            this.label_N.TabIndex = 222;
            this.label_N.Text = "N:";
            this.label_N.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_M
            // 
            this.label_M.Location = new System.Drawing.Point(321, 152);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(89, 18);
            this.label_M.TabIndex = 221;
            this.label_M.Text = "M:";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_DVI
            // 
            this.comboBox_DVI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DVI.FormattingEnabled = true;
            this.comboBox_DVI.Location = new System.Drawing.Point(120, 154);
            this.comboBox_DVI.Name = "comboBox_DVI";
            this.comboBox_DVI.Size = new System.Drawing.Size(95, 20);
            this.comboBox_DVI.TabIndex = 218;
            this.comboBox_DVI.SelectedIndexChanged += new System.EventHandler(this.comboBox_DVI_SelectedIndexChanged);
            // 
            // numericUpDown_N
            // 
            this.numericUpDown_N.Location = new System.Drawing.Point(459, 121);
            this.numericUpDown_N.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_N.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_N.Name = "numericUpDown_N";
            this.numericUpDown_N.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_N.TabIndex = 220;
            this.numericUpDown_N.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_N.ValueChanged += new System.EventHandler(this.numericUpDown_N_ValueChanged);
            // 
            // numericUpDown_M
            // 
            this.numericUpDown_M.Location = new System.Drawing.Point(459, 153);
            this.numericUpDown_M.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numericUpDown_M.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_M.Name = "numericUpDown_M";
            this.numericUpDown_M.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_M.TabIndex = 219;
            this.numericUpDown_M.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_M.ValueChanged += new System.EventHandler(this.numericUpDown_M_ValueChanged);
            // 
            // numericUpDown_ExcessiveTime
            // 
            this.numericUpDown_ExcessiveTime.Location = new System.Drawing.Point(459, 90);
            this.numericUpDown_ExcessiveTime.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_ExcessiveTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ExcessiveTime.Name = "numericUpDown_ExcessiveTime";
            this.numericUpDown_ExcessiveTime.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_ExcessiveTime.TabIndex = 217;
            this.numericUpDown_ExcessiveTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ExcessiveTime.ValueChanged += new System.EventHandler(this.numericUpDown_ExcessiveTime_ValueChanged);
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(321, 93);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(132, 20);
            this.label_GradualTransitionOptimization.TabIndex = 216;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化时间:";
            this.label_GradualTransitionOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(120, 3);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_RefreshRate.TabIndex = 0;
            this.numTextBox_RefreshRate.Text = "4";
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(560, 61);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(92, 20);
            this.label_GCLKMHZ50.TabIndex = 131;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(321, 62);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(108, 20);
            this.label_gclkFreq50.TabIndex = 129;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(120, 94);
            this.numericUpDown_lineBlank.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_lineBlank.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_lineBlank.TabIndex = 3;
            this.numericUpDown_lineBlank.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(125, 190);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 109;
            this.label_BrightEcyValue.Text = "label12";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(9, 185);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(104, 20);
            this.label_BrightEfficiency50.TabIndex = 108;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(9, 94);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(104, 20);
            this.label_LineBlanking50.TabIndex = 100;
            this.label_LineBlanking50.Text = "行消隐时间:";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(222, 34);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(65, 20);
            this.label_MHZ50.TabIndex = 93;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(459, 31);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 6;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(120, 64);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Phase.TabIndex = 2;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(9, 64);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(104, 20);
            this.label_Phase50.TabIndex = 89;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(560, 31);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(92, 20);
            this.label_OccupyPercent50.TabIndex = 88;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(321, 32);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(132, 20);
            this.label_Occupy50.TabIndex = 87;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(120, 32);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 1;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(9, 33);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(104, 20);
            this.label_ShiftClock50.TabIndex = 85;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(321, 4);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(132, 20);
            this.label_GrayScale50.TabIndex = 83;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(222, 4);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(65, 20);
            this.label_HZ50.TabIndex = 82;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(9, 4);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(104, 20);
            this.label_LEDRefreshRate50.TabIndex = 81;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_EnDoubleRefresh
            // 
            this.checkBox_EnDoubleRefresh.AutoEllipsis = true;
            this.checkBox_EnDoubleRefresh.Location = new System.Drawing.Point(323, 180);
            this.checkBox_EnDoubleRefresh.Name = "checkBox_EnDoubleRefresh";
            this.checkBox_EnDoubleRefresh.Size = new System.Drawing.Size(106, 23);
            this.checkBox_EnDoubleRefresh.TabIndex = 195;
            this.checkBox_EnDoubleRefresh.Text = "双倍刷新率";
            this.checkBox_EnDoubleRefresh.UseVisualStyleBackColor = true;
            this.checkBox_EnDoubleRefresh.CheckedChanged += new System.EventHandler(this.checkBox_EnDoubleRefresh_CheckedChanged);
            // 
            // label_lineOccation
            // 
            this.label_lineOccation.AutoEllipsis = true;
            this.label_lineOccation.Location = new System.Drawing.Point(221, 125);
            this.label_lineOccation.Name = "label_lineOccation";
            this.label_lineOccation.Size = new System.Drawing.Size(85, 20);
            this.label_lineOccation.TabIndex = 231;
            this.label_lineOccation.Text = "ns";
            this.label_lineOccation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(460, 4);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GrayScale.TabIndex = 232;
            this.numTextBox_GrayScale.Text = "16";
            // 
            // UC_Capability_DriverChip5850
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.label_lineOccation);
            this.Controls.Add(this.numericUpDown_lineOccation);
            this.Controls.Add(this.label_lineCP50);
            this.Controls.Add(this.label_ExcessiveTimeValue);
            this.Controls.Add(this.label_blankTimeUnit);
            this.Controls.Add(this.numTextBox_gclkFreq);
            this.Controls.Add(this.label_DVI);
            this.Controls.Add(this.label_N);
            this.Controls.Add(this.label_M);
            this.Controls.Add(this.comboBox_DVI);
            this.Controls.Add(this.numericUpDown_N);
            this.Controls.Add(this.numericUpDown_M);
            this.Controls.Add(this.numericUpDown_ExcessiveTime);
            this.Controls.Add(this.label_GradualTransitionOptimization);
            this.Controls.Add(this.checkBox_EnDoubleRefresh);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.label_GCLKMHZ50);
            this.Controls.Add(this.label_gclkFreq50);
            this.Controls.Add(this.numericUpDown_lineBlank);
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
            this.Name = "UC_Capability_DriverChip5850";
            this.Size = new System.Drawing.Size(654, 214);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip5850_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ExcessiveTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_MHZ50;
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
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlank;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private System.Windows.Forms.Label label_gclkFreq50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_ExcessiveTime;
        private System.Windows.Forms.Label label_DVI;
        private System.Windows.Forms.Label label_N;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.ComboBox comboBox_DVI;
        private System.Windows.Forms.NumericUpDown numericUpDown_N;
        private System.Windows.Forms.NumericUpDown numericUpDown_M;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_gclkFreq;
        private System.Windows.Forms.Label label_ExcessiveTimeValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation;
        private System.Windows.Forms.Label label_lineCP50;
        private System.Windows.Forms.CheckBox checkBox_EnDoubleRefresh;
        private System.Windows.Forms.Label label_lineOccation;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
    }
}
