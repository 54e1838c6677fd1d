namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    partial class UC_Capability_DriverChip9929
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
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.crystalButton_Default = new Nova.Control.CrystalButton();
            this.label_ClockPhase1 = new System.Windows.Forms.Label();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_Phase = new System.Windows.Forms.Label();
            this.comboBox_MaxRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.label_contrast = new System.Windows.Forms.Label();
            this.textBox_contrast = new System.Windows.Forms.TextBox();
            this.textBox_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.label_minGama = new System.Windows.Forms.Label();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.textBox_moveStepLength = new System.Windows.Forms.TextBox();
            this.label_moveStepLength = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_BrightEfficiency = new System.Windows.Forms.TextBox();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_MaxRefresh = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.textBox_sysClkAndPhase = new System.Windows.Forms.TextBox();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.numericUpDown_OELoLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OEHiLevel = new System.Windows.Forms.Label();
            this.numericUpDown_OEHiLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OEHiLevelLimit = new System.Windows.Forms.Label();
            this.label_FlashTotal = new System.Windows.Forms.Label();
            this.comboBox_FlashTotal = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_MinPlus = new System.Windows.Forms.Label();
            this.textBox_minPulse = new System.Windows.Forms.TextBox();
            this.label_minPulseL = new System.Windows.Forms.Label();
            this.panel_PulseModify = new System.Windows.Forms.Panel();
            this.checkBox_PulseModify = new System.Windows.Forms.CheckBox();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBoxWithTooltip_DutyCycle = new Nova.Control.ComboBoxWithTooltip();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Duty = new System.Windows.Forms.Label();
            this.groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            this.label_ShadowThreeArange = new System.Windows.Forms.Label();
            this.numericUpDown_shadow = new System.Windows.Forms.NumericUpDown();
            this.label_shadowArange = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.label_lineCP = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineShadow = new System.Windows.Forms.NumericUpDown();
            this.label_LineShadowLimit = new System.Windows.Forms.Label();
            this.label_LineShadowTime = new System.Windows.Forms.Label();
            this.groupBox_LSParameter = new System.Windows.Forms.GroupBox();
            this.comboBox_RowEliminateModeThree = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RowEliminateModeTwo = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RowEliminateModeOne = new Nova.Control.ComboBoxWithTooltip();
            this.label_RowDownClampLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RowDownClampThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownClampTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownClampOne = new System.Windows.Forms.NumericUpDown();
            this.label_RowEliminationClamp = new System.Windows.Forms.Label();
            this.label_RowDownVoltagePointLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RowDownVoltagePointThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownVoltagePointTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownVoltagePointOne = new System.Windows.Forms.NumericUpDown();
            this.label_RowEliminateVoltage = new System.Windows.Forms.Label();
            this.label_RowEliminateMode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel_PulseModify.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).BeginInit();
            this.groupBox_LSParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_DefaultGamma
            // 
            this.crystalButton_DefaultGamma.AutoEllipsis = true;
            this.crystalButton_DefaultGamma.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultGamma.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultGamma.ButtonCornorRadius = 3;
            this.crystalButton_DefaultGamma.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultGamma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultGamma.IsButtonFoucs = false;
            this.crystalButton_DefaultGamma.Location = new System.Drawing.Point(197, 36);
            this.crystalButton_DefaultGamma.Name = "crystalButton_DefaultGamma";
            this.crystalButton_DefaultGamma.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_DefaultGamma.TabIndex = 312;
            this.crystalButton_DefaultGamma.Text = "默认";
            this.crystalButton_DefaultGamma.Transparency = 50;
            this.crystalButton_DefaultGamma.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultGamma.Click += new System.EventHandler(this.crystalButton_DefaultGamma_Click);
            // 
            // crystalButton_Default
            // 
            this.crystalButton_Default.AutoEllipsis = true;
            this.crystalButton_Default.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Default.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Default.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Default.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Default.ButtonCornorRadius = 3;
            this.crystalButton_Default.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Default.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Default.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Default.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Default.IsButtonFoucs = false;
            this.crystalButton_Default.Location = new System.Drawing.Point(252, 44);
            this.crystalButton_Default.Name = "crystalButton_Default";
            this.crystalButton_Default.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Default.TabIndex = 310;
            this.crystalButton_Default.Text = "默认";
            this.crystalButton_Default.Transparency = 50;
            this.crystalButton_Default.UseVisualStyleBackColor = false;
            this.crystalButton_Default.Click += new System.EventHandler(this.crystalButton_Default_Click);
            // 
            // label_ClockPhase1
            // 
            this.label_ClockPhase1.AutoEllipsis = true;
            this.label_ClockPhase1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ClockPhase1.Location = new System.Drawing.Point(201, 45);
            this.label_ClockPhase1.Name = "label_ClockPhase1";
            this.label_ClockPhase1.Size = new System.Drawing.Size(42, 20);
            this.label_ClockPhase1.TabIndex = 309;
            this.label_ClockPhase1.Text = "(0~63)";
            this.label_ClockPhase1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(129, 44);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_Conpensate.TabIndex = 308;
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler(this.numericUpDown_Conpensate_ValueChanged);
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(13, 44);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(85, 20);
            this.label_Phase.TabIndex = 307;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxRefresh.FormattingEnabled = true;
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(460, 44);
            this.comboBox_MaxRefresh.MaxDropDownItems = 60;
            this.comboBox_MaxRefresh.Name = "comboBox_MaxRefresh";
            this.comboBox_MaxRefresh.Size = new System.Drawing.Size(72, 20);
            this.comboBox_MaxRefresh.TabIndex = 306;
            this.comboBox_MaxRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_MaxRefresh_SelectedIndexChanged);
            // 
            // label_contrast
            // 
            this.label_contrast.AutoEllipsis = true;
            this.label_contrast.Location = new System.Drawing.Point(6, 112);
            this.label_contrast.Name = "label_contrast";
            this.label_contrast.Size = new System.Drawing.Size(71, 20);
            this.label_contrast.TabIndex = 297;
            this.label_contrast.Text = "对比度:";
            // 
            // textBox_contrast
            // 
            this.textBox_contrast.Enabled = false;
            this.textBox_contrast.Location = new System.Drawing.Point(96, 111);
            this.textBox_contrast.Name = "textBox_contrast";
            this.textBox_contrast.Size = new System.Drawing.Size(96, 21);
            this.textBox_contrast.TabIndex = 296;
            // 
            // textBox_GammaStep
            // 
            this.textBox_GammaStep.Location = new System.Drawing.Point(96, 85);
            this.textBox_GammaStep.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.textBox_GammaStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.Name = "textBox_GammaStep";
            this.textBox_GammaStep.Size = new System.Drawing.Size(96, 21);
            this.textBox_GammaStep.TabIndex = 295;
            this.textBox_GammaStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.ValueChanged += new System.EventHandler(this.textBox_GammaStep_ValueChanged);
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoSize = true;
            this.label_GammaStep.Location = new System.Drawing.Point(6, 89);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(71, 12);
            this.label_GammaStep.TabIndex = 294;
            this.label_GammaStep.Text = "Gamma步长：";
            // 
            // label_MaxGama
            // 
            this.label_MaxGama.AutoEllipsis = true;
            this.label_MaxGama.Location = new System.Drawing.Point(6, 62);
            this.label_MaxGama.Name = "label_MaxGama";
            this.label_MaxGama.Size = new System.Drawing.Size(83, 20);
            this.label_MaxGama.TabIndex = 293;
            this.label_MaxGama.Text = "Gamma最大值:";
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(96, 59);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_MaxGama.TabIndex = 292;
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(6, 35);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(83, 20);
            this.label_minGama.TabIndex = 291;
            this.label_minGama.Text = "Gamma起辉值:";
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(96, 34);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_minGama.TabIndex = 289;
            this.textBox_minGama.TextChanged += new System.EventHandler(this.textBox_minGama_TextChanged);
            // 
            // textBox_moveStepLength
            // 
            this.textBox_moveStepLength.Location = new System.Drawing.Point(462, 72);
            this.textBox_moveStepLength.Name = "textBox_moveStepLength";
            this.textBox_moveStepLength.Size = new System.Drawing.Size(70, 21);
            this.textBox_moveStepLength.TabIndex = 286;
            this.textBox_moveStepLength.Visible = false;
            this.textBox_moveStepLength.WordWrap = false;
            this.textBox_moveStepLength.TextChanged += new System.EventHandler(this.textBox_moveStepLength_TextChanged);
            // 
            // label_moveStepLength
            // 
            this.label_moveStepLength.AutoEllipsis = true;
            this.label_moveStepLength.Location = new System.Drawing.Point(356, 75);
            this.label_moveStepLength.Name = "label_moveStepLength";
            this.label_moveStepLength.Size = new System.Drawing.Size(85, 20);
            this.label_moveStepLength.TabIndex = 285;
            this.label_moveStepLength.Text = "移位长度:";
            this.label_moveStepLength.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Location = new System.Drawing.Point(205, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 18);
            this.label11.TabIndex = 284;
            this.label11.Text = "%";
            // 
            // textBox_BrightEfficiency
            // 
            this.textBox_BrightEfficiency.Enabled = false;
            this.textBox_BrightEfficiency.Location = new System.Drawing.Point(129, 72);
            this.textBox_BrightEfficiency.Name = "textBox_BrightEfficiency";
            this.textBox_BrightEfficiency.Size = new System.Drawing.Size(68, 21);
            this.textBox_BrightEfficiency.TabIndex = 283;
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(14, 72);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(100, 20);
            this.label_BrightEfficiency36.TabIndex = 282;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            this.label_BrightEfficiency36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(537, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 20);
            this.label1.TabIndex = 280;
            this.label1.Text = "Hz";
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.AutoEllipsis = true;
            this.label_MaxRefresh.Location = new System.Drawing.Point(356, 43);
            this.label_MaxRefresh.Name = "label_MaxRefresh";
            this.label_MaxRefresh.Size = new System.Drawing.Size(100, 20);
            this.label_MaxRefresh.TabIndex = 276;
            this.label_MaxRefresh.Text = "最高刷新率:";
            this.label_MaxRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(206, 21);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(33, 15);
            this.label_MHZ36.TabIndex = 275;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(129, 18);
            this.comboBox_ShiftClock.MaxDropDownItems = 60;
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ShiftClock.TabIndex = 273;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(13, 17);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(100, 20);
            this.label_ShiftClock.TabIndex = 274;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.Location = new System.Drawing.Point(198, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 20);
            this.label16.TabIndex = 272;
            this.label16.Text = "MHz";
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.Location = new System.Drawing.Point(198, -22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 20);
            this.label15.TabIndex = 271;
            this.label15.Text = "Hz";
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(96, -22);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(96, 21);
            this.textBox_Frame.TabIndex = 270;
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(6, -20);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(48, 20);
            this.label_Frame.TabIndex = 269;
            this.label_Frame.Text = "场频:";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_sysClkAndPhase
            // 
            this.textBox_sysClkAndPhase.Location = new System.Drawing.Point(96, 5);
            this.textBox_sysClkAndPhase.Name = "textBox_sysClkAndPhase";
            this.textBox_sysClkAndPhase.Size = new System.Drawing.Size(96, 21);
            this.textBox_sysClkAndPhase.TabIndex = 268;
            this.textBox_sysClkAndPhase.TextChanged += new System.EventHandler(this.textBox_sysClkAndPhase_TextChanged);
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(6, 5);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(65, 20);
            this.label_sysClkAndPhase.TabIndex = 267;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OELoLevel
            // 
            this.numericUpDown_OELoLevel.Location = new System.Drawing.Point(162, 38);
            this.numericUpDown_OELoLevel.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OELoLevel.Name = "numericUpDown_OELoLevel";
            this.numericUpDown_OELoLevel.Size = new System.Drawing.Size(38, 21);
            this.numericUpDown_OELoLevel.TabIndex = 324;
            this.numericUpDown_OELoLevel.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_OELoLevel.ValueChanged += new System.EventHandler(this.numericUpDown_OELoLevel_ValueChanged);
            // 
            // label_OEHiLevel
            // 
            this.label_OEHiLevel.AutoEllipsis = true;
            this.label_OEHiLevel.Location = new System.Drawing.Point(2, 39);
            this.label_OEHiLevel.Name = "label_OEHiLevel";
            this.label_OEHiLevel.Size = new System.Drawing.Size(80, 20);
            this.label_OEHiLevel.TabIndex = 320;
            this.label_OEHiLevel.Text = "通讯脉宽高：";
            this.label_OEHiLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OEHiLevel
            // 
            this.numericUpDown_OEHiLevel.Location = new System.Drawing.Point(108, 38);
            this.numericUpDown_OEHiLevel.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_OEHiLevel.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OEHiLevel.Name = "numericUpDown_OEHiLevel";
            this.numericUpDown_OEHiLevel.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_OEHiLevel.TabIndex = 321;
            this.numericUpDown_OEHiLevel.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_OEHiLevel.ValueChanged += new System.EventHandler(this.numericUpDown_OEHiLevel_ValueChanged);
            // 
            // label_OEHiLevelLimit
            // 
            this.label_OEHiLevelLimit.AutoEllipsis = true;
            this.label_OEHiLevelLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_OEHiLevelLimit.Location = new System.Drawing.Point(204, 38);
            this.label_OEHiLevelLimit.Name = "label_OEHiLevelLimit";
            this.label_OEHiLevelLimit.Size = new System.Drawing.Size(49, 20);
            this.label_OEHiLevelLimit.TabIndex = 322;
            this.label_OEHiLevelLimit.Text = "(3~15)";
            this.label_OEHiLevelLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FlashTotal
            // 
            this.label_FlashTotal.AutoEllipsis = true;
            this.label_FlashTotal.Location = new System.Drawing.Point(349, 18);
            this.label_FlashTotal.Name = "label_FlashTotal";
            this.label_FlashTotal.Size = new System.Drawing.Size(84, 18);
            this.label_FlashTotal.TabIndex = 327;
            this.label_FlashTotal.Text = "抗干扰:";
            this.label_FlashTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_FlashTotal
            // 
            this.comboBox_FlashTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlashTotal.FormattingEnabled = true;
            this.comboBox_FlashTotal.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_FlashTotal.Location = new System.Drawing.Point(457, 18);
            this.comboBox_FlashTotal.Name = "comboBox_FlashTotal";
            this.comboBox_FlashTotal.Size = new System.Drawing.Size(72, 20);
            this.comboBox_FlashTotal.TabIndex = 328;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_Frame);
            this.groupBox1.Controls.Add(this.label_Frame);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.textBox_sysClkAndPhase);
            this.groupBox1.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label_minGama);
            this.groupBox1.Controls.Add(this.textBox_minGama);
            this.groupBox1.Controls.Add(this.textBox_MaxGama);
            this.groupBox1.Controls.Add(this.label_MaxGama);
            this.groupBox1.Controls.Add(this.label_GammaStep);
            this.groupBox1.Controls.Add(this.textBox_GammaStep);
            this.groupBox1.Controls.Add(this.textBox_contrast);
            this.groupBox1.Controls.Add(this.label_contrast);
            this.groupBox1.Controls.Add(this.crystalButton_DefaultGamma);
            this.groupBox1.Location = new System.Drawing.Point(14, 337);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(295, 11);
            this.groupBox1.TabIndex = 329;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;
            // 
            // label_MinPlus
            // 
            this.label_MinPlus.AutoEllipsis = true;
            this.label_MinPlus.Location = new System.Drawing.Point(2, 5);
            this.label_MinPlus.Name = "label_MinPlus";
            this.label_MinPlus.Size = new System.Drawing.Size(78, 22);
            this.label_MinPlus.TabIndex = 330;
            this.label_MinPlus.Text = "最小脉宽";
            this.label_MinPlus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_minPulse
            // 
            this.textBox_minPulse.Location = new System.Drawing.Point(107, 6);
            this.textBox_minPulse.Name = "textBox_minPulse";
            this.textBox_minPulse.Size = new System.Drawing.Size(81, 21);
            this.textBox_minPulse.TabIndex = 331;
            this.textBox_minPulse.TextChanged += new System.EventHandler(this.textBox_minPulse_TextChanged);
            // 
            // label_minPulseL
            // 
            this.label_minPulseL.AutoEllipsis = true;
            this.label_minPulseL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_minPulseL.Location = new System.Drawing.Point(202, 5);
            this.label_minPulseL.Name = "label_minPulseL";
            this.label_minPulseL.Size = new System.Drawing.Size(55, 21);
            this.label_minPulseL.TabIndex = 332;
            this.label_minPulseL.Text = "(5~15)";
            this.label_minPulseL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_PulseModify
            // 
            this.panel_PulseModify.Controls.Add(this.label_MinPlus);
            this.panel_PulseModify.Controls.Add(this.label_OEHiLevelLimit);
            this.panel_PulseModify.Controls.Add(this.textBox_minPulse);
            this.panel_PulseModify.Controls.Add(this.numericUpDown_OEHiLevel);
            this.panel_PulseModify.Controls.Add(this.label_minPulseL);
            this.panel_PulseModify.Controls.Add(this.label_OEHiLevel);
            this.panel_PulseModify.Controls.Add(this.numericUpDown_OELoLevel);
            this.panel_PulseModify.Location = new System.Drawing.Point(351, 68);
            this.panel_PulseModify.Name = "panel_PulseModify";
            this.panel_PulseModify.Size = new System.Drawing.Size(258, 65);
            this.panel_PulseModify.TabIndex = 333;
            this.panel_PulseModify.Visible = false;
            // 
            // checkBox_PulseModify
            // 
            this.checkBox_PulseModify.Location = new System.Drawing.Point(351, 45);
            this.checkBox_PulseModify.Name = "checkBox_PulseModify";
            this.checkBox_PulseModify.Size = new System.Drawing.Size(104, 19);
            this.checkBox_PulseModify.TabIndex = 334;
            this.checkBox_PulseModify.Text = "脉宽修改";
            this.checkBox_PulseModify.UseVisualStyleBackColor = true;
            this.checkBox_PulseModify.CheckedChanged += new System.EventHandler(this.checkBox_PulseModify_CheckedChanged);
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_DutyCycle);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Occupy);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Duty);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MHZ36);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MaxRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.label1);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_MaxRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_Conpensate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Phase);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_moveStepLength);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_moveStepLength);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ClockPhase1);
            this.groupBox_PerformanceParameter.Controls.Add(this.crystalButton_Default);
            this.groupBox_PerformanceParameter.Controls.Add(this.label11);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_BrightEfficiency);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency36);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(8, 4);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(623, 100);
            this.groupBox_PerformanceParameter.TabIndex = 335;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBoxWithTooltip_DutyCycle
            // 
            this.comboBoxWithTooltip_DutyCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_DutyCycle.FormattingEnabled = true;
            this.comboBoxWithTooltip_DutyCycle.Items.AddRange(new object[] {
            "增强",
            "关闭",
            "默认",
            "减弱"});
            this.comboBoxWithTooltip_DutyCycle.Location = new System.Drawing.Point(460, 13);
            this.comboBoxWithTooltip_DutyCycle.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_DutyCycle.Name = "comboBoxWithTooltip_DutyCycle";
            this.comboBoxWithTooltip_DutyCycle.Size = new System.Drawing.Size(72, 20);
            this.comboBoxWithTooltip_DutyCycle.TabIndex = 312;
            this.comboBoxWithTooltip_DutyCycle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_DutyCycle_SelectedIndexChanged);
            // 
            // label_Occupy
            // 
            this.label_Occupy.Location = new System.Drawing.Point(355, 14);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(77, 23);
            this.label_Occupy.TabIndex = 311;
            this.label_Occupy.Text = "DCLK占空比";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Duty
            // 
            this.label_Duty.AutoEllipsis = true;
            this.label_Duty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Duty.Location = new System.Drawing.Point(538, 12);
            this.label_Duty.Name = "label_Duty";
            this.label_Duty.Size = new System.Drawing.Size(20, 20);
            this.label_Duty.TabIndex = 313;
            this.label_Duty.Text = "%";
            this.label_Duty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.label_ShadowThreeArange);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_shadow);
            this.groupBox_RowDecoding.Controls.Add(this.label_shadowArange);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCP);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_ShadowThree);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_LineShadow);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineShadowLimit);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineShadowTime);
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(11, 106);
            this.groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            this.groupBox_RowDecoding.Size = new System.Drawing.Size(620, 75);
            this.groupBox_RowDecoding.TabIndex = 336;
            this.groupBox_RowDecoding.TabStop = false;
            this.groupBox_RowDecoding.Text = "行译码";
            // 
            // label_ShadowThreeArange
            // 
            this.label_ShadowThreeArange.AutoEllipsis = true;
            this.label_ShadowThreeArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShadowThreeArange.Location = new System.Drawing.Point(535, 14);
            this.label_ShadowThreeArange.Name = "label_ShadowThreeArange";
            this.label_ShadowThreeArange.Size = new System.Drawing.Size(65, 20);
            this.label_ShadowThreeArange.TabIndex = 338;
            this.label_ShadowThreeArange.Text = "(>=7)";
            this.label_ShadowThreeArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_shadow
            // 
            this.numericUpDown_shadow.Location = new System.Drawing.Point(126, 46);
            this.numericUpDown_shadow.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_shadow.Name = "numericUpDown_shadow";
            this.numericUpDown_shadow.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_shadow.TabIndex = 336;
            this.numericUpDown_shadow.ValueChanged += new System.EventHandler(this.numericUpDown_shadow_ValueChanged);
            // 
            // label_shadowArange
            // 
            this.label_shadowArange.AutoEllipsis = true;
            this.label_shadowArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_shadowArange.Location = new System.Drawing.Point(202, 47);
            this.label_shadowArange.Name = "label_shadowArange";
            this.label_shadowArange.Size = new System.Drawing.Size(66, 20);
            this.label_shadowArange.TabIndex = 337;
            this.label_shadowArange.Text = "(>=7)";
            this.label_shadowArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(8, 46);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(114, 20);
            this.label_ctrlEndPoint.TabIndex = 335;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP
            // 
            this.label_lineCP.AutoEllipsis = true;
            this.label_lineCP.Location = new System.Drawing.Point(353, 17);
            this.label_lineCP.Name = "label_lineCP";
            this.label_lineCP.Size = new System.Drawing.Size(83, 20);
            this.label_lineCP.TabIndex = 333;
            this.label_lineCP.Text = "换行时刻";
            this.label_lineCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShadowThree
            // 
            this.numericUpDown_ShadowThree.Location = new System.Drawing.Point(457, 16);
            this.numericUpDown_ShadowThree.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ShadowThree.Name = "numericUpDown_ShadowThree";
            this.numericUpDown_ShadowThree.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_ShadowThree.TabIndex = 334;
            this.numericUpDown_ShadowThree.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowThree_ValueChanged);
            // 
            // numericUpDown_LineShadow
            // 
            this.numericUpDown_LineShadow.Location = new System.Drawing.Point(126, 19);
            this.numericUpDown_LineShadow.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_LineShadow.Name = "numericUpDown_LineShadow";
            this.numericUpDown_LineShadow.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LineShadow.TabIndex = 134;
            this.numericUpDown_LineShadow.ValueChanged += new System.EventHandler(this.numericUpDown_LineShadow_ValueChanged);
            // 
            // label_LineShadowLimit
            // 
            this.label_LineShadowLimit.AutoEllipsis = true;
            this.label_LineShadowLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineShadowLimit.Location = new System.Drawing.Point(200, 17);
            this.label_LineShadowLimit.Name = "label_LineShadowLimit";
            this.label_LineShadowLimit.Size = new System.Drawing.Size(54, 20);
            this.label_LineShadowLimit.TabIndex = 135;
            this.label_LineShadowLimit.Text = "(>=7)";
            this.label_LineShadowLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineShadowTime
            // 
            this.label_LineShadowTime.AutoEllipsis = true;
            this.label_LineShadowTime.Location = new System.Drawing.Point(12, 17);
            this.label_LineShadowTime.Name = "label_LineShadowTime";
            this.label_LineShadowTime.Size = new System.Drawing.Size(80, 20);
            this.label_LineShadowTime.TabIndex = 133;
            this.label_LineShadowTime.Text = "行消影时间";
            this.label_LineShadowTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_LSParameter
            // 
            this.groupBox_LSParameter.Controls.Add(this.comboBox_RowEliminateModeThree);
            this.groupBox_LSParameter.Controls.Add(this.comboBox_RowEliminateModeTwo);
            this.groupBox_LSParameter.Controls.Add(this.comboBox_RowEliminateModeOne);
            this.groupBox_LSParameter.Controls.Add(this.label_RowDownClampLimit);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownClampThree);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownClampTwo);
            this.groupBox_LSParameter.Controls.Add(this.checkBox_PulseModify);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownClampOne);
            this.groupBox_LSParameter.Controls.Add(this.label_RowEliminationClamp);
            this.groupBox_LSParameter.Controls.Add(this.label_RowDownVoltagePointLimit);
            this.groupBox_LSParameter.Controls.Add(this.comboBox_FlashTotal);
            this.groupBox_LSParameter.Controls.Add(this.label_FlashTotal);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownVoltagePointThree);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownVoltagePointTwo);
            this.groupBox_LSParameter.Controls.Add(this.numericUpDown_RowDownVoltagePointOne);
            this.groupBox_LSParameter.Controls.Add(this.label_RowEliminateVoltage);
            this.groupBox_LSParameter.Controls.Add(this.label_RowEliminateMode);
            this.groupBox_LSParameter.Controls.Add(this.panel_PulseModify);
            this.groupBox_LSParameter.Location = new System.Drawing.Point(11, 185);
            this.groupBox_LSParameter.Name = "groupBox_LSParameter";
            this.groupBox_LSParameter.Size = new System.Drawing.Size(620, 140);
            this.groupBox_LSParameter.TabIndex = 337;
            this.groupBox_LSParameter.TabStop = false;
            this.groupBox_LSParameter.Text = "视芯参数";
            // 
            // comboBox_RowEliminateModeThree
            // 
            this.comboBox_RowEliminateModeThree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeThree.FormattingEnabled = true;
            this.comboBox_RowEliminateModeThree.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeThree.Location = new System.Drawing.Point(239, 14);
            this.comboBox_RowEliminateModeThree.Name = "comboBox_RowEliminateModeThree";
            this.comboBox_RowEliminateModeThree.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeThree.TabIndex = 337;
            this.comboBox_RowEliminateModeThree.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeThree_SelectedIndexChanged);
            // 
            // comboBox_RowEliminateModeTwo
            // 
            this.comboBox_RowEliminateModeTwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeTwo.FormattingEnabled = true;
            this.comboBox_RowEliminateModeTwo.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeTwo.Location = new System.Drawing.Point(182, 14);
            this.comboBox_RowEliminateModeTwo.Name = "comboBox_RowEliminateModeTwo";
            this.comboBox_RowEliminateModeTwo.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeTwo.TabIndex = 336;
            this.comboBox_RowEliminateModeTwo.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeTwo_SelectedIndexChanged);
            // 
            // comboBox_RowEliminateModeOne
            // 
            this.comboBox_RowEliminateModeOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeOne.FormattingEnabled = true;
            this.comboBox_RowEliminateModeOne.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeOne.Location = new System.Drawing.Point(121, 13);
            this.comboBox_RowEliminateModeOne.Name = "comboBox_RowEliminateModeOne";
            this.comboBox_RowEliminateModeOne.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeOne.TabIndex = 335;
            this.comboBox_RowEliminateModeOne.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeOne_SelectedIndexChanged);
            // 
            // label_RowDownClampLimit
            // 
            this.label_RowDownClampLimit.AutoEllipsis = true;
            this.label_RowDownClampLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowDownClampLimit.Location = new System.Drawing.Point(292, 71);
            this.label_RowDownClampLimit.Name = "label_RowDownClampLimit";
            this.label_RowDownClampLimit.Size = new System.Drawing.Size(36, 20);
            this.label_RowDownClampLimit.TabIndex = 278;
            this.label_RowDownClampLimit.Text = "(0~7)";
            this.label_RowDownClampLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowDownClampLimit.Click += new System.EventHandler(this.label_RowDownClampLimit_Click);
            // 
            // numericUpDown_RowDownClampThree
            // 
            this.numericUpDown_RowDownClampThree.Location = new System.Drawing.Point(243, 68);
            this.numericUpDown_RowDownClampThree.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownClampThree.Name = "numericUpDown_RowDownClampThree";
            this.numericUpDown_RowDownClampThree.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_RowDownClampThree.TabIndex = 277;
            this.numericUpDown_RowDownClampThree.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampThree_ValueChanged);
            // 
            // numericUpDown_RowDownClampTwo
            // 
            this.numericUpDown_RowDownClampTwo.Location = new System.Drawing.Point(183, 69);
            this.numericUpDown_RowDownClampTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownClampTwo.Name = "numericUpDown_RowDownClampTwo";
            this.numericUpDown_RowDownClampTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownClampTwo.TabIndex = 276;
            this.numericUpDown_RowDownClampTwo.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampTwo_ValueChanged);
            // 
            // numericUpDown_RowDownClampOne
            // 
            this.numericUpDown_RowDownClampOne.Location = new System.Drawing.Point(123, 70);
            this.numericUpDown_RowDownClampOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownClampOne.Name = "numericUpDown_RowDownClampOne";
            this.numericUpDown_RowDownClampOne.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownClampOne.TabIndex = 275;
            this.numericUpDown_RowDownClampOne.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampOne_ValueChanged);
            // 
            // label_RowEliminationClamp
            // 
            this.label_RowEliminationClamp.AutoEllipsis = true;
            this.label_RowEliminationClamp.Location = new System.Drawing.Point(9, 73);
            this.label_RowEliminationClamp.Name = "label_RowEliminationClamp";
            this.label_RowEliminationClamp.Size = new System.Drawing.Size(87, 20);
            this.label_RowEliminationClamp.TabIndex = 274;
            this.label_RowEliminationClamp.Text = "行消影钳位";
            this.label_RowEliminationClamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowDownVoltagePointLimit
            // 
            this.label_RowDownVoltagePointLimit.AutoEllipsis = true;
            this.label_RowDownVoltagePointLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(292, 41);
            this.label_RowDownVoltagePointLimit.Name = "label_RowDownVoltagePointLimit";
            this.label_RowDownVoltagePointLimit.Size = new System.Drawing.Size(35, 20);
            this.label_RowDownVoltagePointLimit.TabIndex = 273;
            this.label_RowDownVoltagePointLimit.Text = "(0~7)";
            this.label_RowDownVoltagePointLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RowDownVoltagePointThree
            // 
            this.numericUpDown_RowDownVoltagePointThree.Location = new System.Drawing.Point(242, 41);
            this.numericUpDown_RowDownVoltagePointThree.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownVoltagePointThree.Name = "numericUpDown_RowDownVoltagePointThree";
            this.numericUpDown_RowDownVoltagePointThree.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_RowDownVoltagePointThree.TabIndex = 272;
            this.numericUpDown_RowDownVoltagePointThree.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointThree_ValueChanged);
            // 
            // numericUpDown_RowDownVoltagePointTwo
            // 
            this.numericUpDown_RowDownVoltagePointTwo.Location = new System.Drawing.Point(182, 41);
            this.numericUpDown_RowDownVoltagePointTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownVoltagePointTwo.Name = "numericUpDown_RowDownVoltagePointTwo";
            this.numericUpDown_RowDownVoltagePointTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownVoltagePointTwo.TabIndex = 271;
            this.numericUpDown_RowDownVoltagePointTwo.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointTwo_ValueChanged);
            // 
            // numericUpDown_RowDownVoltagePointOne
            // 
            this.numericUpDown_RowDownVoltagePointOne.Location = new System.Drawing.Point(122, 41);
            this.numericUpDown_RowDownVoltagePointOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RowDownVoltagePointOne.Name = "numericUpDown_RowDownVoltagePointOne";
            this.numericUpDown_RowDownVoltagePointOne.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_RowDownVoltagePointOne.TabIndex = 270;
            this.numericUpDown_RowDownVoltagePointOne.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointOne_ValueChanged);
            // 
            // label_RowEliminateVoltage
            // 
            this.label_RowEliminateVoltage.AutoEllipsis = true;
            this.label_RowEliminateVoltage.Location = new System.Drawing.Point(10, 44);
            this.label_RowEliminateVoltage.Name = "label_RowEliminateVoltage";
            this.label_RowEliminateVoltage.Size = new System.Drawing.Size(83, 20);
            this.label_RowEliminateVoltage.TabIndex = 269;
            this.label_RowEliminateVoltage.Text = "行消影电位";
            this.label_RowEliminateVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowEliminateMode
            // 
            this.label_RowEliminateMode.AutoEllipsis = true;
            this.label_RowEliminateMode.Location = new System.Drawing.Point(12, 18);
            this.label_RowEliminateMode.Name = "label_RowEliminateMode";
            this.label_RowEliminateMode.Size = new System.Drawing.Size(83, 20);
            this.label_RowEliminateMode.TabIndex = 264;
            this.label_RowEliminateMode.Text = "行消影模式";
            this.label_RowEliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_DriverChip9929
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_LSParameter);
            this.Controls.Add(this.groupBox_RowDecoding);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_Capability_DriverChip9929";
            this.Size = new System.Drawing.Size(644, 355);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip9929_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel_PulseModify.ResumeLayout(false);
            this.panel_PulseModify.PerformLayout();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).EndInit();
            this.groupBox_LSParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.TextBox textBox_sysClkAndPhase;
        private System.Windows.Forms.Label label_sysClkAndPhase;
        private System.Windows.Forms.Label label_MHZ36;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_MaxRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_BrightEfficiency;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_moveStepLength;
        private System.Windows.Forms.TextBox textBox_moveStepLength;
        private System.Windows.Forms.Label label_minGama;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        private System.Windows.Forms.NumericUpDown textBox_GammaStep;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_contrast;
        private System.Windows.Forms.TextBox textBox_contrast;
        private Nova.Control.ComboBoxWithTooltip comboBox_MaxRefresh;
        private Nova.Control.CrystalButton crystalButton_Default;
        private System.Windows.Forms.Label label_ClockPhase1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        private System.Windows.Forms.Label label_Phase;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.NumericUpDown numericUpDown_OELoLevel;
        private System.Windows.Forms.Label label_OEHiLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_OEHiLevel;
        private System.Windows.Forms.Label label_OEHiLevelLimit;
        private System.Windows.Forms.Label label_FlashTotal;
        private System.Windows.Forms.ComboBox comboBox_FlashTotal;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_MinPlus;
        private System.Windows.Forms.TextBox textBox_minPulse;
        private System.Windows.Forms.Label label_minPulseL;
        private System.Windows.Forms.Panel panel_PulseModify;
        private System.Windows.Forms.CheckBox checkBox_PulseModify;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_DutyCycle;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Duty;
        private System.Windows.Forms.GroupBox groupBox_RowDecoding;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadow;
        private System.Windows.Forms.Label label_LineShadowLimit;
        private System.Windows.Forms.Label label_LineShadowTime;
        private System.Windows.Forms.Label label_ShadowThreeArange;
        private System.Windows.Forms.NumericUpDown numericUpDown_shadow;
        private System.Windows.Forms.Label label_shadowArange;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.Label label_lineCP;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowThree;
        private System.Windows.Forms.GroupBox groupBox_LSParameter;
        private System.Windows.Forms.Label label_RowEliminateMode;
        private System.Windows.Forms.Label label_RowDownVoltagePointLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointOne;
        private System.Windows.Forms.Label label_RowEliminateVoltage;
        private System.Windows.Forms.Label label_RowDownClampLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampOne;
        private System.Windows.Forms.Label label_RowEliminationClamp;
        private Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeThree;
        private Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeTwo;
        private Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeOne;
    }
}
