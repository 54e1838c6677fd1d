namespace SyveTra.GigabitSystem.UI
{
    partial class UC_Capability_ChipMBI6353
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
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.textBox_DIV = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_DM = new System.Windows.Forms.NumericUpDown();
            this.textBox_DT = new System.Windows.Forms.NumericUpDown();
            this.textBox_TLDM = new System.Windows.Forms.NumericUpDown();
            this.textBox_TLDT = new System.Windows.Forms.NumericUpDown();
            this.textBox_TLPD = new System.Windows.Forms.NumericUpDown();
            this.textBox_O = new System.Windows.Forms.NumericUpDown();
            this.textBox_N = new System.Windows.Forms.NumericUpDown();
            this.textBox_M = new System.Windows.Forms.NumericUpDown();
            this.DM = new System.Windows.Forms.Label();
            this.label_DT = new System.Windows.Forms.Label();
            this.label_TLDM = new System.Windows.Forms.Label();
            this.label_TLDT = new System.Windows.Forms.Label();
            this.label_O = new System.Windows.Forms.Label();
            this.label_TLPD = new System.Windows.Forms.Label();
            this.label_N = new System.Windows.Forms.Label();
            this.numTextBox_gclkFreq = new System.Windows.Forms.TextBox();
            this.label_DVI = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.label_M = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.textBox_CLK = new System.Windows.Forms.TextBox();
            this.label_GclkAuto = new System.Windows.Forms.Label();
            this.checkBox_GclkAuto = new System.Windows.Forms.CheckBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_DM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_DT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_TLDM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_TLDT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_TLPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_O)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_N)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_M)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(231, 20);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(38, 20);
            this.label_MHZ50.TabIndex = 235;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.Enabled = false;
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(139, 72);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 223;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.Enabled = false;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(139, 46);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Phase.TabIndex = 219;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(14, 47);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 234;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(230, 72);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(68, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(14, 74);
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
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(139, 20);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 218;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(14, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 5);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(310, 100);
            this.groupBox_DataClock.TabIndex = 373;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.textBox_DIV);
            this.groupBox_GrayClock.Controls.Add(this.textBox_DM);
            this.groupBox_GrayClock.Controls.Add(this.textBox_DT);
            this.groupBox_GrayClock.Controls.Add(this.textBox_TLDM);
            this.groupBox_GrayClock.Controls.Add(this.textBox_TLDT);
            this.groupBox_GrayClock.Controls.Add(this.textBox_TLPD);
            this.groupBox_GrayClock.Controls.Add(this.textBox_O);
            this.groupBox_GrayClock.Controls.Add(this.textBox_N);
            this.groupBox_GrayClock.Controls.Add(this.textBox_M);
            this.groupBox_GrayClock.Controls.Add(this.DM);
            this.groupBox_GrayClock.Controls.Add(this.label_DT);
            this.groupBox_GrayClock.Controls.Add(this.label_TLDM);
            this.groupBox_GrayClock.Controls.Add(this.label_TLDT);
            this.groupBox_GrayClock.Controls.Add(this.label_O);
            this.groupBox_GrayClock.Controls.Add(this.label_TLPD);
            this.groupBox_GrayClock.Controls.Add(this.label_N);
            this.groupBox_GrayClock.Controls.Add(this.numTextBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_DVI);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(327, 5);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(316, 305);
            this.groupBox_GrayClock.TabIndex = 374;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // textBox_DIV
            // 
            this.textBox_DIV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBox_DIV.FormattingEnabled = true;
            this.textBox_DIV.Location = new System.Drawing.Point(140, 74);
            this.textBox_DIV.Name = "textBox_DIV";
            this.textBox_DIV.Size = new System.Drawing.Size(82, 20);
            this.textBox_DIV.TabIndex = 418;
            // 
            // textBox_DM
            // 
            this.textBox_DM.Enabled = false;
            this.textBox_DM.Location = new System.Drawing.Point(141, 271);
            this.textBox_DM.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.textBox_DM.Name = "textBox_DM";
            this.textBox_DM.Size = new System.Drawing.Size(81, 21);
            this.textBox_DM.TabIndex = 417;
            this.textBox_DM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_DM.ValueChanged += new System.EventHandler(this.textBox_DM_ValueChanged);
            // 
            // textBox_DT
            // 
            this.textBox_DT.Enabled = false;
            this.textBox_DT.Location = new System.Drawing.Point(141, 244);
            this.textBox_DT.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.textBox_DT.Name = "textBox_DT";
            this.textBox_DT.Size = new System.Drawing.Size(80, 21);
            this.textBox_DT.TabIndex = 416;
            this.textBox_DT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_DT.ValueChanged += new System.EventHandler(this.textBox_DT_ValueChanged);
            // 
            // textBox_TLDM
            // 
            this.textBox_TLDM.Enabled = false;
            this.textBox_TLDM.Location = new System.Drawing.Point(142, 215);
            this.textBox_TLDM.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.textBox_TLDM.Name = "textBox_TLDM";
            this.textBox_TLDM.Size = new System.Drawing.Size(80, 21);
            this.textBox_TLDM.TabIndex = 415;
            this.textBox_TLDM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBox_TLDT
            // 
            this.textBox_TLDT.Enabled = false;
            this.textBox_TLDT.Location = new System.Drawing.Point(142, 183);
            this.textBox_TLDT.Maximum = new decimal(new int[] {
            10084,
            0,
            0,
            0});
            this.textBox_TLDT.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_TLDT.Name = "textBox_TLDT";
            this.textBox_TLDT.Size = new System.Drawing.Size(80, 21);
            this.textBox_TLDT.TabIndex = 414;
            this.textBox_TLDT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBox_TLPD
            // 
            this.textBox_TLPD.Enabled = false;
            this.textBox_TLPD.Location = new System.Drawing.Point(142, 156);
            this.textBox_TLPD.Maximum = new decimal(new int[] {
            1494065408,
            2,
            0,
            0});
            this.textBox_TLPD.Name = "textBox_TLPD";
            this.textBox_TLPD.Size = new System.Drawing.Size(80, 21);
            this.textBox_TLPD.TabIndex = 413;
            this.textBox_TLPD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBox_O
            // 
            this.textBox_O.Enabled = false;
            this.textBox_O.Location = new System.Drawing.Point(142, 129);
            this.textBox_O.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.textBox_O.Name = "textBox_O";
            this.textBox_O.Size = new System.Drawing.Size(80, 21);
            this.textBox_O.TabIndex = 412;
            this.textBox_O.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBox_N
            // 
            this.textBox_N.Enabled = false;
            this.textBox_N.Location = new System.Drawing.Point(141, 102);
            this.textBox_N.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.textBox_N.Name = "textBox_N";
            this.textBox_N.Size = new System.Drawing.Size(81, 21);
            this.textBox_N.TabIndex = 411;
            this.textBox_N.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBox_M
            // 
            this.textBox_M.Enabled = false;
            this.textBox_M.Location = new System.Drawing.Point(141, 47);
            this.textBox_M.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.textBox_M.Name = "textBox_M";
            this.textBox_M.Size = new System.Drawing.Size(81, 21);
            this.textBox_M.TabIndex = 409;
            this.textBox_M.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_M.ValueChanged += new System.EventHandler(this.textBox_M_ValueChanged);
            // 
            // DM
            // 
            this.DM.Location = new System.Drawing.Point(11, 275);
            this.DM.Name = "DM";
            this.DM.Size = new System.Drawing.Size(124, 21);
            this.DM.TabIndex = 376;
            this.DM.Text = "DM：";
            this.DM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DT
            // 
            this.label_DT.Location = new System.Drawing.Point(11, 248);
            this.label_DT.Name = "label_DT";
            this.label_DT.Size = new System.Drawing.Size(124, 21);
            this.label_DT.TabIndex = 377;
            this.label_DT.Text = "DT：";
            this.label_DT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TLDM
            // 
            this.label_TLDM.Location = new System.Drawing.Point(9, 220);
            this.label_TLDM.Name = "label_TLDM";
            this.label_TLDM.Size = new System.Drawing.Size(124, 21);
            this.label_TLDM.TabIndex = 375;
            this.label_TLDM.Text = "TLDM：";
            this.label_TLDM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TLDT
            // 
            this.label_TLDT.Location = new System.Drawing.Point(9, 187);
            this.label_TLDT.Name = "label_TLDT";
            this.label_TLDT.Size = new System.Drawing.Size(124, 21);
            this.label_TLDT.TabIndex = 374;
            this.label_TLDT.Text = "TLDT：";
            this.label_TLDT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_O
            // 
            this.label_O.Location = new System.Drawing.Point(11, 131);
            this.label_O.Name = "label_O";
            this.label_O.Size = new System.Drawing.Size(124, 21);
            this.label_O.TabIndex = 373;
            this.label_O.Text = "O:";
            this.label_O.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TLPD
            // 
            this.label_TLPD.Location = new System.Drawing.Point(9, 158);
            this.label_TLPD.Name = "label_TLPD";
            this.label_TLPD.Size = new System.Drawing.Size(124, 21);
            this.label_TLPD.TabIndex = 370;
            this.label_TLPD.Text = "TLPD：";
            this.label_TLPD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N
            // 
            this.label_N.Location = new System.Drawing.Point(11, 104);
            this.label_N.Name = "label_N";
            this.label_N.Size = new System.Drawing.Size(124, 21);
            this.label_N.TabIndex = 365;
            this.label_N.Text = "N:";
            this.label_N.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_gclkFreq
            // 
            this.numTextBox_gclkFreq.Enabled = false;
            this.numTextBox_gclkFreq.Location = new System.Drawing.Point(140, 20);
            this.numTextBox_gclkFreq.Name = "numTextBox_gclkFreq";
            this.numTextBox_gclkFreq.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_gclkFreq.TabIndex = 149;
            // 
            // label_DVI
            // 
            this.label_DVI.Location = new System.Drawing.Point(11, 77);
            this.label_DVI.Name = "label_DVI";
            this.label_DVI.Size = new System.Drawing.Size(124, 21);
            this.label_DVI.TabIndex = 366;
            this.label_DVI.Text = "Div:";
            this.label_DVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(233, 23);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(10, 20);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(124, 21);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_M
            // 
            this.label_M.Location = new System.Drawing.Point(11, 50);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(124, 21);
            this.label_M.TabIndex = 364;
            this.label_M.Text = "M:";
            this.label_M.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_CLK);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GclkAuto);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GclkAuto);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.numTextBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 120);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(310, 157);
            this.groupBox_PerformanceParameter.TabIndex = 375;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // textBox_CLK
            // 
            this.textBox_CLK.Enabled = false;
            this.textBox_CLK.Location = new System.Drawing.Point(141, 71);
            this.textBox_CLK.Name = "textBox_CLK";
            this.textBox_CLK.Size = new System.Drawing.Size(82, 21);
            this.textBox_CLK.TabIndex = 383;
            this.textBox_CLK.Text = "5Mhz";
            // 
            // label_GclkAuto
            // 
            this.label_GclkAuto.Location = new System.Drawing.Point(9, 130);
            this.label_GclkAuto.Name = "label_GclkAuto";
            this.label_GclkAuto.Size = new System.Drawing.Size(118, 20);
            this.label_GclkAuto.TabIndex = 382;
            this.label_GclkAuto.Text = "GCLK自动使能:";
            this.label_GclkAuto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GclkAuto
            // 
            this.checkBox_GclkAuto.AutoEllipsis = true;
            this.checkBox_GclkAuto.Location = new System.Drawing.Point(141, 130);
            this.checkBox_GclkAuto.Name = "checkBox_GclkAuto";
            this.checkBox_GclkAuto.Size = new System.Drawing.Size(70, 20);
            this.checkBox_GclkAuto.TabIndex = 381;
            this.checkBox_GclkAuto.UseVisualStyleBackColor = true;
            this.checkBox_GclkAuto.CheckedChanged += new System.EventHandler(this.checkBox_GclkAuto_CheckedChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(8, 45);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(118, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(141, 45);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 153;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(141, 17);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            this.numTextBox_RefreshRate.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(231, 17);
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
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(118, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(8, 73);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(118, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "CLK频率:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(142, 104);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.label_BrightEcyValue.TabIndex = 111;
            this.label_BrightEcyValue.Text = "5";
            this.label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(9, 100);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(118, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipMBI6353
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMBI6353";
            this.Size = new System.Drawing.Size(655, 320);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_DM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_DT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_TLDM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_TLDT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_TLPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_O)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_N)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_M)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.ResumeLayout(false);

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
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_N;
        private System.Windows.Forms.TextBox numTextBox_gclkFreq;
        private System.Windows.Forms.Label label_DVI;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_TLPD;
        private System.Windows.Forms.Label label_O;
        private System.Windows.Forms.Label label_DT;
        private System.Windows.Forms.Label DM;
        private System.Windows.Forms.Label label_TLDM;
        private System.Windows.Forms.Label label_TLDT;
        private System.Windows.Forms.Label label_GclkAuto;
        private System.Windows.Forms.CheckBox checkBox_GclkAuto;
        private System.Windows.Forms.TextBox textBox_CLK;
        private System.Windows.Forms.NumericUpDown textBox_M;
        private System.Windows.Forms.NumericUpDown textBox_DM;
        private System.Windows.Forms.NumericUpDown textBox_DT;
        private System.Windows.Forms.NumericUpDown textBox_TLDM;
        private System.Windows.Forms.NumericUpDown textBox_TLDT;
        private System.Windows.Forms.NumericUpDown textBox_TLPD;
        private System.Windows.Forms.NumericUpDown textBox_O;
        private System.Windows.Forms.NumericUpDown textBox_N;
        private Nova.Control.ComboBoxWithTooltip textBox_DIV;
    }
}
