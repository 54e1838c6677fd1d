namespace SyveTra.GigabitSystem.UI
{
	partial class UC_Capability_DriverChip5759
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

		#region Component Designer generated code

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
			this.comboBoxWithTooltip_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
			this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
			this.label_GCLKOccupy = new System.Windows.Forms.Label();
			this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
			this.label__GCLKPhase = new System.Windows.Forms.Label();
			this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
			this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
			this.label_gclkFreq50 = new System.Windows.Forms.Label();
			this.label_BrightEcyValue = new System.Windows.Forms.Label();
			this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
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
			this.comboBox_partNumPerRef = new System.Windows.Forms.ComboBox();
			this.label_lineMultiple36 = new System.Windows.Forms.Label();
			this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
			this.numTextBox_GrayScale = new System.Windows.Forms.TextBox();
			this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
			this.checkBox_dllmode = new System.Windows.Forms.CheckBox();
			this.label_N = new System.Windows.Forms.Label();
			this.numericUpDown__DLLMode = new System.Windows.Forms.NumericUpDown();
			this.comboBox_DLL_N = new Nova.Control.ComboBoxWithTooltip();
			this.numericUpDown_BlankingTime = new System.Windows.Forms.NumericUpDown();
			this.label_MBIBlankingTime = new System.Windows.Forms.Label();
			this.numericUpDown_GradientTime = new System.Windows.Forms.NumericUpDown();
			this.label_MBIGradientTime = new System.Windows.Forms.Label();
			this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
			this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
			this.label_GclkMhz = new System.Windows.Forms.Label();
			this.label_InternalGclk = new System.Windows.Forms.Label();
			this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
			this.textBox__gclk = new System.Windows.Forms.TextBox();
			this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
			this.label_GradientTimeUnit = new System.Windows.Forms.Label();
			this.label_BlankingTimeUnit = new System.Windows.Forms.Label();
			this.numericUpDown_GrayDepth = new System.Windows.Forms.NumericUpDown();
			this.panel_LowAshCompensation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown__DLLMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTime)).BeginInit();
			this.groupBox_DataClock.SuspendLayout();
			this.groupBox_GrayClock.SuspendLayout();
			this.groupBox_PerformanceParameter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).BeginInit();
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
			this.panel_LowAshCompensation.Location = new System.Drawing.Point(3, 230);
			this.panel_LowAshCompensation.Name = "panel_LowAshCompensation";
			this.panel_LowAshCompensation.Size = new System.Drawing.Size(289, 82);
			this.panel_LowAshCompensation.TabIndex = 232;
			this.panel_LowAshCompensation.Visible = false;
			// 
			// checkBox_IsOpenLowAshCompensation
			// 
			this.checkBox_IsOpenLowAshCompensation.AutoEllipsis = true;
			this.checkBox_IsOpenLowAshCompensation.Location = new System.Drawing.Point(0, 0);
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
			this.label11.Location = new System.Drawing.Point(154, 58);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(35, 12);
			this.label11.TabIndex = 228;
			this.label11.Text = "1~255";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(153, 34);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(35, 12);
			this.label10.TabIndex = 227;
			this.label10.Text = "1~255";
			// 
			// numericUpDown_LowAshCompensationOne
			// 
			this.numericUpDown_LowAshCompensationOne.Location = new System.Drawing.Point(90, 29);
			this.numericUpDown_LowAshCompensationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numericUpDown_LowAshCompensationOne.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_LowAshCompensationOne.Name = "numericUpDown_LowAshCompensationOne";
			this.numericUpDown_LowAshCompensationOne.Size = new System.Drawing.Size(55, 21);
			this.numericUpDown_LowAshCompensationOne.TabIndex = 224;
			this.numericUpDown_LowAshCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_LowAshCompensationOne.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationOne_ValueChanged);
			// 
			// numericUpDown_LowAshCompensationTwo
			// 
			this.numericUpDown_LowAshCompensationTwo.Location = new System.Drawing.Point(90, 55);
			this.numericUpDown_LowAshCompensationTwo.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numericUpDown_LowAshCompensationTwo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_LowAshCompensationTwo.Name = "numericUpDown_LowAshCompensationTwo";
			this.numericUpDown_LowAshCompensationTwo.Size = new System.Drawing.Size(56, 21);
			this.numericUpDown_LowAshCompensationTwo.TabIndex = 226;
			this.numericUpDown_LowAshCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown_LowAshCompensationTwo.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationTwo_ValueChanged);
			// 
			// label_LowAshCompensationOne
			// 
			this.label_LowAshCompensationOne.AutoEllipsis = true;
			this.label_LowAshCompensationOne.Location = new System.Drawing.Point(1, 32);
			this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
			this.label_LowAshCompensationOne.Size = new System.Drawing.Size(75, 22);
			this.label_LowAshCompensationOne.TabIndex = 223;
			this.label_LowAshCompensationOne.Text = "低灰补偿1：";
			// 
			// label_LowAshCompensationTwo
			// 
			this.label_LowAshCompensationTwo.AutoEllipsis = true;
			this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(1, 57);
			this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
			this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(75, 22);
			this.label_LowAshCompensationTwo.TabIndex = 225;
			this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
			// 
			// comboBoxWithTooltip_GCLKOccupy
			// 
			this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
			this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] { "25", "50", "75" });
			this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(105, 75);
			this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
			this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(94, 20);
			this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 212;
			this.comboBoxWithTooltip_GCLKOccupy.Visible = false;
			this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
			this.comboBoxWithTooltip_GCLKOccupy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBoxWithTooltip_GCLKOccupy_KeyUp);
			// 
			// label_GCLKOccupyLable
			// 
			this.label_GCLKOccupyLable.AutoEllipsis = true;
			this.label_GCLKOccupyLable.Location = new System.Drawing.Point(206, 73);
			this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
			this.label_GCLKOccupyLable.Size = new System.Drawing.Size(59, 20);
			this.label_GCLKOccupyLable.TabIndex = 214;
			this.label_GCLKOccupyLable.Text = "(25~75) %";
			this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_GCLKOccupyLable.Visible = false;
			// 
			// label_GCLKOccupy
			// 
			this.label_GCLKOccupy.AutoEllipsis = true;
			this.label_GCLKOccupy.Location = new System.Drawing.Point(13, 74);
			this.label_GCLKOccupy.Name = "label_GCLKOccupy";
			this.label_GCLKOccupy.Size = new System.Drawing.Size(73, 20);
			this.label_GCLKOccupy.TabIndex = 213;
			this.label_GCLKOccupy.Text = "GCLK占空比:";
			this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_GCLKOccupy.Visible = false;
			// 
			// numericUpDown_GCLKPhase
			// 
			this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(105, 96);
			this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
			this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
			this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(93, 21);
			this.numericUpDown_GCLKPhase.TabIndex = 210;
			this.numericUpDown_GCLKPhase.Value = new decimal(new int[] { 5, 0, 0, 0 });
			this.numericUpDown_GCLKPhase.Visible = false;
			this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GCLKPhase_ValueChanged);
			// 
			// label__GCLKPhase
			// 
			this.label__GCLKPhase.AutoEllipsis = true;
			this.label__GCLKPhase.Location = new System.Drawing.Point(206, 97);
			this.label__GCLKPhase.Name = "label__GCLKPhase";
			this.label__GCLKPhase.Size = new System.Drawing.Size(59, 20);
			this.label__GCLKPhase.TabIndex = 211;
			this.label__GCLKPhase.Text = "(0~9)";
			this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label__GCLKPhase.Visible = false;
			// 
			// label__GCLKPhaseLable
			// 
			this.label__GCLKPhaseLable.AutoEllipsis = true;
			this.label__GCLKPhaseLable.Location = new System.Drawing.Point(13, 97);
			this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
			this.label__GCLKPhaseLable.Size = new System.Drawing.Size(73, 20);
			this.label__GCLKPhaseLable.TabIndex = 209;
			this.label__GCLKPhaseLable.Text = "GCLK相位:";
			this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label__GCLKPhaseLable.Visible = false;
			// 
			// label_GCLKMHZ50
			// 
			this.label_GCLKMHZ50.AutoEllipsis = true;
			this.label_GCLKMHZ50.Location = new System.Drawing.Point(206, 16);
			this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
			this.label_GCLKMHZ50.Size = new System.Drawing.Size(59, 20);
			this.label_GCLKMHZ50.TabIndex = 131;
			this.label_GCLKMHZ50.Text = "MHz";
			// 
			// label_gclkFreq50
			// 
			this.label_gclkFreq50.AutoEllipsis = true;
			this.label_gclkFreq50.Location = new System.Drawing.Point(13, 15);
			this.label_gclkFreq50.Name = "label_gclkFreq50";
			this.label_gclkFreq50.Size = new System.Drawing.Size(73, 20);
			this.label_gclkFreq50.TabIndex = 129;
			this.label_gclkFreq50.Text = "GCLK频率:";
			this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_BrightEcyValue
			// 
			this.label_BrightEcyValue.AutoSize = true;
			this.label_BrightEcyValue.Location = new System.Drawing.Point(124, 96);
			this.label_BrightEcyValue.Name = "label_BrightEcyValue";
			this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
			this.label_BrightEcyValue.TabIndex = 109;
			this.label_BrightEcyValue.Text = "label12";
			// 
			// label_BrightEfficiency50
			// 
			this.label_BrightEfficiency50.AutoEllipsis = true;
			this.label_BrightEfficiency50.Location = new System.Drawing.Point(6, 96);
			this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
			this.label_BrightEfficiency50.Size = new System.Drawing.Size(99, 20);
			this.label_BrightEfficiency50.TabIndex = 108;
			this.label_BrightEfficiency50.Text = "亮度有效率:";
			// 
			// label_MHZ50
			// 
			this.label_MHZ50.AutoEllipsis = true;
			this.label_MHZ50.Location = new System.Drawing.Point(201, 18);
			this.label_MHZ50.Name = "label_MHZ50";
			this.label_MHZ50.Size = new System.Drawing.Size(64, 20);
			this.label_MHZ50.TabIndex = 93;
			this.label_MHZ50.Text = "MHz";
			// 
			// comboBox_Occupy
			// 
			this.comboBox_Occupy.FormattingEnabled = true;
			this.comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
			this.comboBox_Occupy.Location = new System.Drawing.Point(102, 64);
			this.comboBox_Occupy.Name = "comboBox_Occupy";
			this.comboBox_Occupy.Size = new System.Drawing.Size(93, 20);
			this.comboBox_Occupy.TabIndex = 6;
			this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
			this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
			this.comboBox_Occupy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_Occupy_KeyUp);
			// 
			// comboBox_Phase
			// 
			this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Phase.FormattingEnabled = true;
			this.comboBox_Phase.Location = new System.Drawing.Point(102, 38);
			this.comboBox_Phase.Name = "comboBox_Phase";
			this.comboBox_Phase.Size = new System.Drawing.Size(93, 20);
			this.comboBox_Phase.TabIndex = 2;
			this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
			// 
			// label_Phase50
			// 
			this.label_Phase50.AutoEllipsis = true;
			this.label_Phase50.Location = new System.Drawing.Point(12, 38);
			this.label_Phase50.Name = "label_Phase50";
			this.label_Phase50.Size = new System.Drawing.Size(84, 20);
			this.label_Phase50.TabIndex = 89;
			this.label_Phase50.Text = "DCLK相位:";
			this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_OccupyPercent50
			// 
			this.label_OccupyPercent50.AutoEllipsis = true;
			this.label_OccupyPercent50.Location = new System.Drawing.Point(201, 63);
			this.label_OccupyPercent50.Name = "label_OccupyPercent50";
			this.label_OccupyPercent50.Size = new System.Drawing.Size(64, 20);
			this.label_OccupyPercent50.TabIndex = 88;
			this.label_OccupyPercent50.Text = "(25~75) %";
			this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Occupy50
			// 
			this.label_Occupy50.AutoEllipsis = true;
			this.label_Occupy50.Location = new System.Drawing.Point(12, 63);
			this.label_Occupy50.Name = "label_Occupy50";
			this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
			this.label_Occupy50.TabIndex = 87;
			this.label_Occupy50.Text = "DCLK占空比:";
			this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_ShiftClock
			// 
			this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ShiftClock.FormattingEnabled = true;
			this.comboBox_ShiftClock.Location = new System.Drawing.Point(102, 14);
			this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
			this.comboBox_ShiftClock.Size = new System.Drawing.Size(93, 20);
			this.comboBox_ShiftClock.TabIndex = 1;
			this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
			// 
			// label_ShiftClock50
			// 
			this.label_ShiftClock50.AutoEllipsis = true;
			this.label_ShiftClock50.Location = new System.Drawing.Point(12, 14);
			this.label_ShiftClock50.Name = "label_ShiftClock50";
			this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
			this.label_ShiftClock50.TabIndex = 85;
			this.label_ShiftClock50.Text = "DCLK频率:";
			this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_GrayScale50
			// 
			this.label_GrayScale50.AutoEllipsis = true;
			this.label_GrayScale50.Location = new System.Drawing.Point(6, 42);
			this.label_GrayScale50.Name = "label_GrayScale50";
			this.label_GrayScale50.Size = new System.Drawing.Size(99, 20);
			this.label_GrayScale50.TabIndex = 83;
			this.label_GrayScale50.Text = "灰度级数:";
			this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_HZ50
			// 
			this.label_HZ50.AutoEllipsis = true;
			this.label_HZ50.Location = new System.Drawing.Point(220, 19);
			this.label_HZ50.Name = "label_HZ50";
			this.label_HZ50.Size = new System.Drawing.Size(64, 19);
			this.label_HZ50.TabIndex = 82;
			this.label_HZ50.Text = "Hz";
			// 
			// label_LEDRefreshRate50
			// 
			this.label_LEDRefreshRate50.AutoEllipsis = true;
			this.label_LEDRefreshRate50.Location = new System.Drawing.Point(6, 16);
			this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
			this.label_LEDRefreshRate50.Size = new System.Drawing.Size(99, 20);
			this.label_LEDRefreshRate50.TabIndex = 81;
			this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
			this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_partNumPerRef
			// 
			this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_partNumPerRef.FormattingEnabled = true;
			this.comboBox_partNumPerRef.Location = new System.Drawing.Point(122, 68);
			this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
			this.comboBox_partNumPerRef.Size = new System.Drawing.Size(93, 20);
			this.comboBox_partNumPerRef.TabIndex = 234;
			this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
			// 
			// label_lineMultiple36
			// 
			this.label_lineMultiple36.AutoEllipsis = true;
			this.label_lineMultiple36.Location = new System.Drawing.Point(6, 68);
			this.label_lineMultiple36.Name = "label_lineMultiple36";
			this.label_lineMultiple36.Size = new System.Drawing.Size(99, 20);
			this.label_lineMultiple36.TabIndex = 235;
			this.label_lineMultiple36.Text = "换行倍率:";
			this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numTextBox_RefreshRate
			// 
			this.numTextBox_RefreshRate.Enabled = false;
			this.numTextBox_RefreshRate.Location = new System.Drawing.Point(122, 16);
			this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
			this.numTextBox_RefreshRate.ReadOnly = true;
			this.numTextBox_RefreshRate.Size = new System.Drawing.Size(93, 21);
			this.numTextBox_RefreshRate.TabIndex = 371;
			// 
			// numTextBox_GrayScale
			// 
			this.numTextBox_GrayScale.Enabled = false;
			this.numTextBox_GrayScale.Location = new System.Drawing.Point(121, 41);
			this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
			this.numTextBox_GrayScale.ReadOnly = true;
			this.numTextBox_GrayScale.Size = new System.Drawing.Size(93, 21);
			this.numTextBox_GrayScale.TabIndex = 372;
			this.numTextBox_GrayScale.Visible = false;
			// 
			// uC_CapabilityDecode1
			// 
			this.uC_CapabilityDecode1.AutoSize = true;
			this.uC_CapabilityDecode1.DecodeChipType = null;
			this.uC_CapabilityDecode1.IsDclkOrGclk = false;
			this.uC_CapabilityDecode1.IsPWMChip = false;
			this.uC_CapabilityDecode1.Location = new System.Drawing.Point(296, 159);
			this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
			this.uC_CapabilityDecode1.ScanBdProperty = null;
			this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 153);
			this.uC_CapabilityDecode1.TabIndex = 399;
			// 
			// checkBox_dllmode
			// 
			this.checkBox_dllmode.AutoSize = true;
			this.checkBox_dllmode.Location = new System.Drawing.Point(6, 122);
			this.checkBox_dllmode.Name = "checkBox_dllmode";
			this.checkBox_dllmode.Size = new System.Drawing.Size(108, 16);
			this.checkBox_dllmode.TabIndex = 403;
			this.checkBox_dllmode.Text = "灰阶时脉模式：";
			this.checkBox_dllmode.UseVisualStyleBackColor = true;
			this.checkBox_dllmode.CheckedChanged += new System.EventHandler(this.checkBox_dllmode_CheckedChanged);
			// 
			// label_N
			// 
			this.label_N.AutoEllipsis = true;
			this.label_N.Location = new System.Drawing.Point(6, 147);
			this.label_N.Name = "label_N";
			this.label_N.Size = new System.Drawing.Size(99, 20);
			this.label_N.TabIndex = 402;
			this.label_N.Text = "N：";
			// 
			// numericUpDown__DLLMode
			// 
			this.numericUpDown__DLLMode.Location = new System.Drawing.Point(122, 118);
			this.numericUpDown__DLLMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown__DLLMode.Name = "numericUpDown__DLLMode";
			this.numericUpDown__DLLMode.Size = new System.Drawing.Size(93, 21);
			this.numericUpDown__DLLMode.TabIndex = 401;
			this.numericUpDown__DLLMode.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown__DLLMode.ValueChanged += new System.EventHandler(this.numericUpDown__DLLMode_ValueChanged);
			// 
			// comboBox_DLL_N
			// 
			this.comboBox_DLL_N.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DLL_N.FormattingEnabled = true;
			this.comboBox_DLL_N.Location = new System.Drawing.Point(122, 143);
			this.comboBox_DLL_N.Name = "comboBox_DLL_N";
			this.comboBox_DLL_N.Size = new System.Drawing.Size(93, 20);
			this.comboBox_DLL_N.TabIndex = 400;
			this.comboBox_DLL_N.SelectedIndexChanged += new System.EventHandler(this.comboBox_DLL_N_SelectedIndexChanged);
			// 
			// numericUpDown_BlankingTime
			// 
			this.numericUpDown_BlankingTime.Location = new System.Drawing.Point(122, 170);
			this.numericUpDown_BlankingTime.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
			this.numericUpDown_BlankingTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_BlankingTime.Name = "numericUpDown_BlankingTime";
			this.numericUpDown_BlankingTime.Size = new System.Drawing.Size(93, 21);
			this.numericUpDown_BlankingTime.TabIndex = 405;
			this.numericUpDown_BlankingTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
			this.numericUpDown_BlankingTime.ValueChanged += new System.EventHandler(this.numericUpDown_BlankingTime_ValueChanged);
			// 
			// label_MBIBlankingTime
			// 
			this.label_MBIBlankingTime.AutoEllipsis = true;
			this.label_MBIBlankingTime.Location = new System.Drawing.Point(6, 170);
			this.label_MBIBlankingTime.Name = "label_MBIBlankingTime";
			this.label_MBIBlankingTime.Size = new System.Drawing.Size(99, 20);
			this.label_MBIBlankingTime.TabIndex = 404;
			this.label_MBIBlankingTime.Text = "MBI消隐时间:";
			this.label_MBIBlankingTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown_GradientTime
			// 
			this.numericUpDown_GradientTime.Location = new System.Drawing.Point(122, 197);
			this.numericUpDown_GradientTime.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
			this.numericUpDown_GradientTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
			this.numericUpDown_GradientTime.Name = "numericUpDown_GradientTime";
			this.numericUpDown_GradientTime.Size = new System.Drawing.Size(93, 21);
			this.numericUpDown_GradientTime.TabIndex = 409;
			this.numericUpDown_GradientTime.Value = new decimal(new int[] { 4, 0, 0, 0 });
			this.numericUpDown_GradientTime.ValueChanged += new System.EventHandler(this.numericUpDown_GradientTime_ValueChanged);
			// 
			// label_MBIGradientTime
			// 
			this.label_MBIGradientTime.AutoEllipsis = true;
			this.label_MBIGradientTime.Location = new System.Drawing.Point(6, 199);
			this.label_MBIGradientTime.Name = "label_MBIGradientTime";
			this.label_MBIGradientTime.Size = new System.Drawing.Size(99, 20);
			this.label_MBIGradientTime.TabIndex = 408;
			this.label_MBIGradientTime.Text = "MBI渐变时间:";
			this.label_MBIGradientTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox_DataClock
			// 
			this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
			this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
			this.groupBox_DataClock.Controls.Add(this.label_MHZ50);
			this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
			this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
			this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
			this.groupBox_DataClock.Controls.Add(this.label_Phase50);
			this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent50);
			this.groupBox_DataClock.Location = new System.Drawing.Point(298, 3);
			this.groupBox_DataClock.Name = "groupBox_DataClock";
			this.groupBox_DataClock.Size = new System.Drawing.Size(289, 88);
			this.groupBox_DataClock.TabIndex = 410;
			this.groupBox_DataClock.TabStop = false;
			this.groupBox_DataClock.Text = "数据时钟";
			// 
			// groupBox_GrayClock
			// 
			this.groupBox_GrayClock.Controls.Add(this.label_GclkMhz);
			this.groupBox_GrayClock.Controls.Add(this.label_InternalGclk);
			this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
			this.groupBox_GrayClock.Controls.Add(this.textBox__gclk);
			this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
			this.groupBox_GrayClock.Controls.Add(this.label_GCLKMHZ50);
			this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhaseLable);
			this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhase);
			this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GCLKPhase);
			this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupy);
			this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupyLable);
			this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
			this.groupBox_GrayClock.Location = new System.Drawing.Point(298, 93);
			this.groupBox_GrayClock.Name = "groupBox_GrayClock";
			this.groupBox_GrayClock.Size = new System.Drawing.Size(289, 63);
			this.groupBox_GrayClock.TabIndex = 411;
			this.groupBox_GrayClock.TabStop = false;
			this.groupBox_GrayClock.Text = "灰度时钟";
			// 
			// label_GclkMhz
			// 
			this.label_GclkMhz.AutoEllipsis = true;
			this.label_GclkMhz.Location = new System.Drawing.Point(206, 40);
			this.label_GclkMhz.Name = "label_GclkMhz";
			this.label_GclkMhz.Size = new System.Drawing.Size(59, 20);
			this.label_GclkMhz.TabIndex = 375;
			this.label_GclkMhz.Text = "MHz";
			// 
			// label_InternalGclk
			// 
			this.label_InternalGclk.AutoEllipsis = true;
			this.label_InternalGclk.Location = new System.Drawing.Point(13, 35);
			this.label_InternalGclk.Name = "label_InternalGclk";
			this.label_InternalGclk.Size = new System.Drawing.Size(83, 20);
			this.label_InternalGclk.TabIndex = 374;
			this.label_InternalGclk.Text = "内部GCLK频率:";
			this.label_InternalGclk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_gclkFreq
			// 
			this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_gclkFreq.FormattingEnabled = true;
			this.comboBox_gclkFreq.Location = new System.Drawing.Point(102, 13);
			this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
			this.comboBox_gclkFreq.Size = new System.Drawing.Size(93, 20);
			this.comboBox_gclkFreq.TabIndex = 373;
			this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
			// 
			// textBox__gclk
			// 
			this.textBox__gclk.Enabled = false;
			this.textBox__gclk.Location = new System.Drawing.Point(102, 39);
			this.textBox__gclk.Name = "textBox__gclk";
			this.textBox__gclk.ReadOnly = true;
			this.textBox__gclk.Size = new System.Drawing.Size(93, 21);
			this.textBox__gclk.TabIndex = 372;
			this.textBox__gclk.Visible = false;
			// 
			// groupBox_PerformanceParameter
			// 
			this.groupBox_PerformanceParameter.Controls.Add(this.label_GradientTimeUnit);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_BlankingTimeUnit);
			this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GrayDepth);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
			this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GradientTime);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ50);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_MBIGradientTime);
			this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_BlankingTime);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple36);
			this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown__DLLMode);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_N);
			this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_DLL_N);
			this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_dllmode);
			this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_GrayScale);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_MBIBlankingTime);
			this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
			this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
			this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
			this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 3);
			this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
			this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(289, 228);
			this.groupBox_PerformanceParameter.TabIndex = 412;
			this.groupBox_PerformanceParameter.TabStop = false;
			this.groupBox_PerformanceParameter.Text = "性能参数";
			// 
			// label_GradientTimeUnit
			// 
			this.label_GradientTimeUnit.AutoEllipsis = true;
			this.label_GradientTimeUnit.Location = new System.Drawing.Point(218, 198);
			this.label_GradientTimeUnit.Name = "label_GradientTimeUnit";
			this.label_GradientTimeUnit.Size = new System.Drawing.Size(67, 20);
			this.label_GradientTimeUnit.TabIndex = 412;
			this.label_GradientTimeUnit.Text = "MHz";
			// 
			// label_BlankingTimeUnit
			// 
			this.label_BlankingTimeUnit.AutoEllipsis = true;
			this.label_BlankingTimeUnit.Location = new System.Drawing.Point(218, 172);
			this.label_BlankingTimeUnit.Name = "label_BlankingTimeUnit";
			this.label_BlankingTimeUnit.Size = new System.Drawing.Size(67, 20);
			this.label_BlankingTimeUnit.TabIndex = 94;
			this.label_BlankingTimeUnit.Text = "MHz";
			// 
			// numericUpDown_GrayDepth
			// 
			this.numericUpDown_GrayDepth.Location = new System.Drawing.Point(122, 40);
			this.numericUpDown_GrayDepth.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
			this.numericUpDown_GrayDepth.Minimum = new decimal(new int[] { 13, 0, 0, 0 });
			this.numericUpDown_GrayDepth.Name = "numericUpDown_GrayDepth";
			this.numericUpDown_GrayDepth.Size = new System.Drawing.Size(93, 21);
			this.numericUpDown_GrayDepth.TabIndex = 411;
			this.numericUpDown_GrayDepth.Value = new decimal(new int[] { 13, 0, 0, 0 });
			this.numericUpDown_GrayDepth.ValueChanged += new System.EventHandler(this.numericUpDown_GrayDepth_ValueChanged);
			// 
			// UC_Capability_DriverChip5759
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.groupBox_PerformanceParameter);
			this.Controls.Add(this.groupBox_GrayClock);
			this.Controls.Add(this.groupBox_DataClock);
			this.Controls.Add(this.uC_CapabilityDecode1);
			this.Controls.Add(this.panel_LowAshCompensation);
			this.Name = "UC_Capability_DriverChip5759";
			this.Size = new System.Drawing.Size(632, 313);
			this.Load += new System.EventHandler(this.UC_Capability_Sum2030_Load);
			this.panel_LowAshCompensation.ResumeLayout(false);
			this.panel_LowAshCompensation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown__DLLMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTime)).EndInit();
			this.groupBox_DataClock.ResumeLayout(false);
			this.groupBox_GrayClock.ResumeLayout(false);
			this.groupBox_GrayClock.PerformLayout();
			this.groupBox_PerformanceParameter.ResumeLayout(false);
			this.groupBox_PerformanceParameter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GrayDepth)).EndInit();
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
		private System.Windows.Forms.Label label_BrightEcyValue;
		private System.Windows.Forms.Label label_BrightEfficiency50;
		private System.Windows.Forms.Label label_GCLKMHZ50;
		private System.Windows.Forms.Label label_gclkFreq50;
		private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
		private System.Windows.Forms.Label label_GCLKOccupyLable;
		private System.Windows.Forms.Label label_GCLKOccupy;
		private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
		private System.Windows.Forms.Label label__GCLKPhase;
		private System.Windows.Forms.Label label__GCLKPhaseLable;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo;
		private System.Windows.Forms.CheckBox checkBox_IsOpenLowAshCompensation;
		private System.Windows.Forms.Label label_LowAshCompensationTwo;
		private System.Windows.Forms.Label label_LowAshCompensationOne;
		private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel panel_LowAshCompensation;
		private System.Windows.Forms.ComboBox comboBox_partNumPerRef;
		private System.Windows.Forms.Label label_lineMultiple36;
		private System.Windows.Forms.TextBox numTextBox_RefreshRate;
		private System.Windows.Forms.TextBox numTextBox_GrayScale;
		private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
		private System.Windows.Forms.CheckBox checkBox_dllmode;
		private System.Windows.Forms.Label label_N;
		private System.Windows.Forms.NumericUpDown numericUpDown__DLLMode;
		private Nova.Control.ComboBoxWithTooltip comboBox_DLL_N;
		private System.Windows.Forms.NumericUpDown numericUpDown_BlankingTime;
		private System.Windows.Forms.Label label_MBIBlankingTime;
		private System.Windows.Forms.NumericUpDown numericUpDown_GradientTime;
		private System.Windows.Forms.Label label_MBIGradientTime;
		private System.Windows.Forms.GroupBox groupBox_DataClock;
		private System.Windows.Forms.GroupBox groupBox_GrayClock;
		private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
		private System.Windows.Forms.TextBox textBox__gclk;
		private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
		private System.Windows.Forms.NumericUpDown numericUpDown_GrayDepth;
		private System.Windows.Forms.Label label_GclkMhz;
		private System.Windows.Forms.Label label_InternalGclk;
		private System.Windows.Forms.Label label_GradientTimeUnit;
		private System.Windows.Forms.Label label_BlankingTimeUnit;
	}
}
