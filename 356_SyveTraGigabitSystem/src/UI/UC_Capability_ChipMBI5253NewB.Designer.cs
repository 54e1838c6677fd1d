namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipMBI5253NewB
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipMBI5253NewB));
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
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
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.panel_5253NewBBlankTime = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_LBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDown_HBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationTwo5253 = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationOne5253 = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.comboBox_AddedGclkNum = new Nova.Control.ComboBoxWithTooltip();
            this.label_AddedGclkNum = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.numericUpDown_gray = new System.Windows.Forms.NumericUpDown();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.panel_5253NewBBlankTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gray)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(101, 71);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(95, 20);
            this.comboBox_partNumPerRef.TabIndex = 224;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(101, 19);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_RefreshRate.TabIndex = 216;
            this.numTextBox_RefreshRate.Text = "4";
            this.numTextBox_RefreshRate.TextChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(240, 20);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(68, 20);
            this.label_GCLKMHZ50.TabIndex = 247;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(127, 21);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(94, 20);
            this.comboBox_gclkFreq.TabIndex = 226;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(3, 20);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(110, 20);
            this.label_gclkFreq50.TabIndex = 246;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(101, 45);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_GrayScale.TabIndex = 222;
            this.numTextBox_GrayScale.Text = "4";
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 69);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(85, 20);
            this.label_lineMultiple50.TabIndex = 242;
            this.label_lineMultiple50.Text = "换行倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(208, 20);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ50.TabIndex = 235;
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(98, 70);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 223;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(98, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Phase.TabIndex = 219;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(8, 47);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 234;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(203, 73);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(69, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(8, 74);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
            this.label_Occupy50.TabIndex = 232;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(98, 20);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 218;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(8, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 45);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(85, 20);
            this.label_GrayScale50.TabIndex = 230;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(207, 21);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 229;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(10, 21);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(85, 20);
            this.label_LEDRefreshRate50.TabIndex = 228;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(99, 141);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 140);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(85, 20);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // panel_5253NewBBlankTime
            // 
            this.panel_5253NewBBlankTime.Controls.Add(this.label2);
            this.panel_5253NewBBlankTime.Controls.Add(this.label1);
            this.panel_5253NewBBlankTime.Controls.Add(this.numericUpDown_LBlankingTime);
            this.panel_5253NewBBlankTime.Controls.Add(this.label33);
            this.panel_5253NewBBlankTime.Controls.Add(this.label32);
            this.panel_5253NewBBlankTime.Controls.Add(this.numericUpDown_HBlankingTime);
            this.panel_5253NewBBlankTime.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_5253NewBBlankTime.Controls.Add(this.numericUpDown_LowAshCompensationTwo5253);
            this.panel_5253NewBBlankTime.Controls.Add(this.label31);
            this.panel_5253NewBBlankTime.Controls.Add(this.label30);
            this.panel_5253NewBBlankTime.Controls.Add(this.numericUpDown_LowAshCompensationOne5253);
            this.panel_5253NewBBlankTime.Controls.Add(this.label_GradualTransitionOptimization);
            this.panel_5253NewBBlankTime.Location = new System.Drawing.Point(3, 279);
            this.panel_5253NewBBlankTime.Name = "panel_5253NewBBlankTime";
            this.panel_5253NewBBlankTime.Size = new System.Drawing.Size(408, 52);
            this.panel_5253NewBBlankTime.TabIndex = 334;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(350, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.TabIndex = 212;
            this.label2.Text = "(1~255)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(350, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 211;
            this.label1.Text = "(1~255)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LBlankingTime
            // 
            this.numericUpDown_LBlankingTime.Enabled = false;
            this.numericUpDown_LBlankingTime.Location = new System.Drawing.Point(295, 29);
            this.numericUpDown_LBlankingTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.Name = "numericUpDown_LBlankingTime";
            this.numericUpDown_LBlankingTime.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LBlankingTime.TabIndex = 210;
            this.numericUpDown_LBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.ValueChanged += new System.EventHandler(this.numericUpDown_LBlankingTime_ValueChanged);
            // 
            // label33
            // 
            this.label33.AutoEllipsis = true;
            this.label33.Location = new System.Drawing.Point(226, 30);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(61, 21);
            this.label33.TabIndex = 209;
            this.label33.Text = "时间(L)：";
            // 
            // label32
            // 
            this.label32.AutoEllipsis = true;
            this.label32.Location = new System.Drawing.Point(94, 28);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 20);
            this.label32.TabIndex = 207;
            this.label32.Text = "时间(H)：";
            // 
            // numericUpDown_HBlankingTime
            // 
            this.numericUpDown_HBlankingTime.Location = new System.Drawing.Point(160, 29);
            this.numericUpDown_HBlankingTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.Name = "numericUpDown_HBlankingTime";
            this.numericUpDown_HBlankingTime.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HBlankingTime.TabIndex = 208;
            this.numericUpDown_HBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.ValueChanged += new System.EventHandler(this.numericUpDown_HBlankingTime_ValueChanged);
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 28);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(76, 23);
            this.label_ShadowEliminationTime.TabIndex = 206;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // numericUpDown_LowAshCompensationTwo5253
            // 
            this.numericUpDown_LowAshCompensationTwo5253.Location = new System.Drawing.Point(295, 2);
            this.numericUpDown_LowAshCompensationTwo5253.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo5253.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo5253.Name = "numericUpDown_LowAshCompensationTwo5253";
            this.numericUpDown_LowAshCompensationTwo5253.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_LowAshCompensationTwo5253.TabIndex = 200;
            this.numericUpDown_LowAshCompensationTwo5253.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationTwo5253_ValueChanged);
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.Location = new System.Drawing.Point(225, 6);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 22);
            this.label31.TabIndex = 199;
            this.label31.Text = "时间(L)：";
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.Location = new System.Drawing.Point(95, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(62, 19);
            this.label30.TabIndex = 197;
            this.label30.Text = "时间(H)：";
            // 
            // numericUpDown_LowAshCompensationOne5253
            // 
            this.numericUpDown_LowAshCompensationOne5253.Location = new System.Drawing.Point(159, 4);
            this.numericUpDown_LowAshCompensationOne5253.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne5253.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne5253.Name = "numericUpDown_LowAshCompensationOne5253";
            this.numericUpDown_LowAshCompensationOne5253.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_LowAshCompensationOne5253.TabIndex = 198;
            this.numericUpDown_LowAshCompensationOne5253.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationOne5253_ValueChanged);
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(3, 7);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(86, 12);
            this.label_GradualTransitionOptimization.TabIndex = 182;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化";
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(10, 119);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 338;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.CheckedChanged += new System.EventHandler(this.checkBox_GclkMutiplier_CheckedChanged);
            // 
            // comboBox_AddedGclkNum
            // 
            this.comboBox_AddedGclkNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AddedGclkNum.FormattingEnabled = true;
            this.comboBox_AddedGclkNum.Location = new System.Drawing.Point(101, 96);
            this.comboBox_AddedGclkNum.Name = "comboBox_AddedGclkNum";
            this.comboBox_AddedGclkNum.Size = new System.Drawing.Size(95, 20);
            this.comboBox_AddedGclkNum.TabIndex = 342;
            this.comboBox_AddedGclkNum.SelectedIndexChanged += new System.EventHandler(this.comboBox_AddedGclkNum_SelectedIndexChanged);
            // 
            // label_AddedGclkNum
            // 
            this.label_AddedGclkNum.AutoEllipsis = true;
            this.label_AddedGclkNum.Location = new System.Drawing.Point(10, 93);
            this.label_AddedGclkNum.Name = "label_AddedGclkNum";
            this.label_AddedGclkNum.Size = new System.Drawing.Size(85, 20);
            this.label_AddedGclkNum.TabIndex = 340;
            this.label_AddedGclkNum.Text = "高灰耦合等级:";
            this.label_AddedGclkNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShiftClock50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Phase50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_Phase);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MHZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_Occupy);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Occupy50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_OccupyPercent50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 3);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(293, 100);
            this.groupBox_PerformanceParameter.TabIndex = 343;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.numericUpDown_gray);
            this.groupBox_DataClock.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_DataClock.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_DataClock.Controls.Add(this.label_HZ50);
            this.groupBox_DataClock.Controls.Add(this.checkBox_GclkMutiplier);
            this.groupBox_DataClock.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_DataClock.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_AddedGclkNum);
            this.groupBox_DataClock.Controls.Add(this.label_AddedGclkNum);
            this.groupBox_DataClock.Controls.Add(this.label_GrayScale50);
            this.groupBox_DataClock.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_DataClock.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_DataClock.Controls.Add(this.label_lineMultiple50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 109);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(293, 164);
            this.groupBox_DataClock.TabIndex = 344;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // numericUpDown_gray
            // 
            this.numericUpDown_gray.Location = new System.Drawing.Point(101, 44);
            this.numericUpDown_gray.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.numericUpDown_gray.Minimum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_gray.Name = "numericUpDown_gray";
            this.numericUpDown_gray.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_gray.TabIndex = 213;
            this.numericUpDown_gray.Value = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDown_gray.ValueChanged += new System.EventHandler(this.numericUpDown_gray_ValueChanged);
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(302, 3);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(329, 49);
            this.groupBox_GrayClock.TabIndex = 344;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((SyveTra.GigabitSystem.Common.ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(298, 56);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 204);
            this.uC_CapabilityDecode1.TabIndex = 371;
            // 
            // UC_Capability_ChipMBI5253NewB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.panel_5253NewBBlankTime);
            this.Name = "UC_Capability_ChipMBI5253NewB";
            this.Size = new System.Drawing.Size(635, 332);
            this.panel_5253NewBBlankTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_DataClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gray)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private System.Windows.Forms.Label label_lineMultiple50;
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
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Panel panel_5253NewBBlankTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LBlankingTime;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numericUpDown_HBlankingTime;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo5253;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne5253;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;
        private Nova.Control.ComboBoxWithTooltip comboBox_AddedGclkNum;
        private System.Windows.Forms.Label label_AddedGclkNum;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.NumericUpDown numericUpDown_gray;
    }
}
