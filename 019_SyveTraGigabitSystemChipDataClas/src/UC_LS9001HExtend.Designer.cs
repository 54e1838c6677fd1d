namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9001HExtend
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
            this.tabControl_Extend = new System.Windows.Forms.TabControl();
            this.tabPage_Common = new System.Windows.Forms.TabPage();
            this.groupBox_NormalSet = new System.Windows.Forms.GroupBox();
            this.numericUpDown13 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown14 = new System.Windows.Forms.NumericUpDown();
            this.label_extend6 = new System.Windows.Forms.Label();
            this.numericUpDown_extendParm6 = new System.Windows.Forms.NumericUpDown();
            this.label_extendParm6 = new System.Windows.Forms.Label();
            this.numericUpDown10 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown11 = new System.Windows.Forms.NumericUpDown();
            this.label_extend5 = new System.Windows.Forms.Label();
            this.numericUpDown_extendParm5 = new System.Windows.Forms.NumericUpDown();
            this.label_extendParm5 = new System.Windows.Forms.Label();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.label_extend4 = new System.Windows.Forms.Label();
            this.numericUpDown_extendParm4 = new System.Windows.Forms.NumericUpDown();
            this.label_extendParm4 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.label_extend3 = new System.Windows.Forms.Label();
            this.numericUpDown_extendParm3 = new System.Windows.Forms.NumericUpDown();
            this.label_extendParm3 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label_extend2 = new System.Windows.Forms.Label();
            this.numericUpDown_extendParm2 = new System.Windows.Forms.NumericUpDown();
            this.label_extendParm2 = new System.Windows.Forms.Label();
            this.numericUpDown_BVC1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GVC1 = new System.Windows.Forms.NumericUpDown();
            this.label_extend1 = new System.Windows.Forms.Label();
            this.numericUpDown_extendParm1 = new System.Windows.Forms.NumericUpDown();
            this.label_extendParm1 = new System.Windows.Forms.Label();
            this.checkBox_CurrentEdit = new System.Windows.Forms.CheckBox();
            this.label_CurrentEdit = new System.Windows.Forms.Label();
            this.numericUpDown_CurrentEdit = new System.Windows.Forms.NumericUpDown();
            this.checkBox_Gears = new System.Windows.Forms.CheckBox();
            this.label2_gears = new System.Windows.Forms.Label();
            this.numericUpDown_Gears = new System.Windows.Forms.NumericUpDown();
            this.comboBoxWith_rection = new Nova.Control.ComboBoxWithTooltip();
            this.label_Inputdirection = new System.Windows.Forms.Label();
            this.checkBox_GammaParameter = new System.Windows.Forms.CheckBox();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.panel_GammaParan = new System.Windows.Forms.Panel();
            this.numericUpDown_GammaValue = new System.Windows.Forms.NumericUpDown();
            this.label_GammaModulus9960 = new System.Windows.Forms.Label();
            this.numericUpDown_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.label_minGama = new System.Windows.Forms.Label();
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.label_Gain = new System.Windows.Forms.GroupBox();
            this.label_RMA = new System.Windows.Forms.Label();
            this.label_GMA = new System.Windows.Forms.Label();
            this.label_BMA = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.checkBox_WhiteBalance = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.hScrollBar_BCurrentGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GCurrentGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RCurrentGain = new System.Windows.Forms.HScrollBar();
            this.crystalButton_SendData = new Nova.Control.CrystalButton();
            this.tabPage_Extend = new System.Windows.Forms.TabPage();
            this.numericUpDown_DryJointNum = new System.Windows.Forms.NumericUpDown();
            this.comboBox_DryJoint = new System.Windows.Forms.ComboBox();
            this.checkBox_DryJointEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_PowerOnTime3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PowerOnTime2 = new System.Windows.Forms.NumericUpDown();
            this.label_PowerOnTime = new System.Windows.Forms.Label();
            this.numericUpDown_PowerOnTime1 = new System.Windows.Forms.NumericUpDown();
            this.comboBox_RGBSort = new System.Windows.Forms.ComboBox();
            this.label_RGBSort = new System.Windows.Forms.Label();
            this.groupBox_AnotherConfig = new System.Windows.Forms.GroupBox();
            this.numericUpDown_GareOption = new System.Windows.Forms.NumericUpDown();
            this.label_0_15 = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationEn = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimizationEn = new System.Windows.Forms.Label();
            this.checkBox_volra = new System.Windows.Forms.CheckBox();
            this.label_3DParamRange = new System.Windows.Forms.Label();
            this.checkBox_PassThrough = new System.Windows.Forms.CheckBox();
            this.numericUpDown_3DParam = new System.Windows.Forms.NumericUpDown();
            this.label_presentGainRange = new System.Windows.Forms.Label();
            this.label_3DParam = new System.Windows.Forms.Label();
            this.label_presentGain = new System.Windows.Forms.Label();
            this.numericUpDown_bluePersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenPersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redPersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal1 = new System.Windows.Forms.NumericUpDown();
            this.label_PrePullParameter = new System.Windows.Forms.Label();
            this.label_PrePullParameterArange = new System.Windows.Forms.Label();
            this.label_ModePinControlRange = new System.Windows.Forms.Label();
            this.numericUpDown_ModePinControlThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModePinControlTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModePinControlOne = new System.Windows.Forms.NumericUpDown();
            this.label_ModePinControl = new System.Windows.Forms.Label();
            this.numericUpDown_MultiRate = new System.Windows.Forms.NumericUpDown();
            this.label_CourrentThresholdVoltageLimit = new System.Windows.Forms.Label();
            this.label_MultiRateRange = new System.Windows.Forms.Label();
            this.label_vol_ra = new System.Windows.Forms.Label();
            this.numericUpDown_CourrentThresholdVoltageThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CourrentThresholdVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.label_CourrentThresholdVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_CourrentThresholdVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_Conpensate_range = new System.Windows.Forms.Label();
            this.crystalButton_Conpensate = new Nova.Control.CrystalButton();
            this.label_ConpenSation = new System.Windows.Forms.Label();
            this.numericUpDown_blueJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpThree = new System.Windows.Forms.NumericUpDown();
            this.label_ROScaleRange = new System.Windows.Forms.Label();
            this.numericUpDown_ROScale = new System.Windows.Forms.NumericUpDown();
            this.label_ROScales = new System.Windows.Forms.Label();
            this.label_LowGrayOffsetCompsention = new System.Windows.Forms.Label();
            this.label_LowGrayRange = new System.Windows.Forms.Label();
            this.label_HighGrayRange = new System.Windows.Forms.Label();
            this.label_MidGrayCompsention = new System.Windows.Forms.Label();
            this.label_Frequence = new System.Windows.Forms.Label();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.numericUpDown_sysClkAndPhase = new System.Windows.Forms.NumericUpDown();
            this.label_MHz = new System.Windows.Forms.Label();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.label_FixValueRange = new System.Windows.Forms.Label();
            this.comboBox_highNumber = new Nova.Control.ComboBoxWithTooltip();
            this.label_highNumber = new System.Windows.Forms.Label();
            this.numericUpDown_FixValue = new System.Windows.Forms.NumericUpDown();
            this.label_DisplayMode = new System.Windows.Forms.Label();
            this.comboBox_StartRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.label_StartRefresh = new System.Windows.Forms.Label();
            this.label_Hz = new System.Windows.Forms.Label();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BVC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GVC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaStep)).BeginInit();
            this.label_Gain.SuspendLayout();
            this.tabPage_Extend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DryJointNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnTime3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnTime1)).BeginInit();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GareOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MultiRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Controls.Add(this.tabPage_Common);
            this.tabControl_Extend.Controls.Add(this.tabPage_Extend);
            this.tabControl_Extend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Extend.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Extend.Name = "tabControl_Extend";
            this.tabControl_Extend.SelectedIndex = 0;
            this.tabControl_Extend.Size = new System.Drawing.Size(700, 476);
            this.tabControl_Extend.TabIndex = 0;
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Controls.Add(this.groupBox_NormalSet);
            this.tabPage_Common.Controls.Add(this.label_Gain);
            this.tabPage_Common.Controls.Add(this.crystalButton_SendData);
            this.tabPage_Common.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Common.Name = "tabPage_Common";
            this.tabPage_Common.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Common.Size = new System.Drawing.Size(692, 450);
            this.tabPage_Common.TabIndex = 0;
            this.tabPage_Common.Text = "常规";
            this.tabPage_Common.UseVisualStyleBackColor = true;
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown13);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown14);
            this.groupBox_NormalSet.Controls.Add(this.label_extend6);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_extendParm6);
            this.groupBox_NormalSet.Controls.Add(this.label_extendParm6);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown10);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown11);
            this.groupBox_NormalSet.Controls.Add(this.label_extend5);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_extendParm5);
            this.groupBox_NormalSet.Controls.Add(this.label_extendParm5);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown7);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown8);
            this.groupBox_NormalSet.Controls.Add(this.label_extend4);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_extendParm4);
            this.groupBox_NormalSet.Controls.Add(this.label_extendParm4);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown4);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown5);
            this.groupBox_NormalSet.Controls.Add(this.label_extend3);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_extendParm3);
            this.groupBox_NormalSet.Controls.Add(this.label_extendParm3);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown1);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown2);
            this.groupBox_NormalSet.Controls.Add(this.label_extend2);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_extendParm2);
            this.groupBox_NormalSet.Controls.Add(this.label_extendParm2);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_BVC1);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_GVC1);
            this.groupBox_NormalSet.Controls.Add(this.label_extend1);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_extendParm1);
            this.groupBox_NormalSet.Controls.Add(this.label_extendParm1);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_CurrentEdit);
            this.groupBox_NormalSet.Controls.Add(this.label_CurrentEdit);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_CurrentEdit);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_Gears);
            this.groupBox_NormalSet.Controls.Add(this.label2_gears);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_Gears);
            this.groupBox_NormalSet.Controls.Add(this.comboBoxWith_rection);
            this.groupBox_NormalSet.Controls.Add(this.label_Inputdirection);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_GammaParameter);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label14);
            this.groupBox_NormalSet.Controls.Add(this.label_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.panel_GammaParan);
            this.groupBox_NormalSet.Location = new System.Drawing.Point(6, 6);
            this.groupBox_NormalSet.Name = "groupBox_NormalSet";
            this.groupBox_NormalSet.Size = new System.Drawing.Size(680, 259);
            this.groupBox_NormalSet.TabIndex = 283;
            this.groupBox_NormalSet.TabStop = false;
            // 
            // numericUpDown13
            // 
            this.numericUpDown13.Enabled = false;
            this.numericUpDown13.Location = new System.Drawing.Point(484, 216);
            this.numericUpDown13.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown13.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown13.Name = "numericUpDown13";
            this.numericUpDown13.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown13.TabIndex = 467;
            this.numericUpDown13.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown14
            // 
            this.numericUpDown14.Enabled = false;
            this.numericUpDown14.Location = new System.Drawing.Point(432, 216);
            this.numericUpDown14.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown14.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown14.Name = "numericUpDown14";
            this.numericUpDown14.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown14.TabIndex = 466;
            this.numericUpDown14.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_extend6
            // 
            this.label_extend6.AutoSize = true;
            this.label_extend6.Location = new System.Drawing.Point(535, 219);
            this.label_extend6.Name = "label_extend6";
            this.label_extend6.Size = new System.Drawing.Size(35, 12);
            this.label_extend6.TabIndex = 465;
            this.label_extend6.Text = "(0-7)";
            // 
            // numericUpDown_extendParm6
            // 
            this.numericUpDown_extendParm6.Location = new System.Drawing.Point(381, 216);
            this.numericUpDown_extendParm6.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_extendParm6.Name = "numericUpDown_extendParm6";
            this.numericUpDown_extendParm6.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_extendParm6.TabIndex = 464;
            this.numericUpDown_extendParm6.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm6.ValueChanged += new System.EventHandler(this.numericUpDown_extendParm6_ValueChanged);
            // 
            // label_extendParm6
            // 
            this.label_extendParm6.AutoSize = true;
            this.label_extendParm6.Location = new System.Drawing.Point(319, 220);
            this.label_extendParm6.Name = "label_extendParm6";
            this.label_extendParm6.Size = new System.Drawing.Size(59, 12);
            this.label_extendParm6.TabIndex = 463;
            this.label_extendParm6.Text = "扩展参数6";
            // 
            // numericUpDown10
            // 
            this.numericUpDown10.Enabled = false;
            this.numericUpDown10.Location = new System.Drawing.Point(484, 189);
            this.numericUpDown10.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown10.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown10.Name = "numericUpDown10";
            this.numericUpDown10.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown10.TabIndex = 462;
            this.numericUpDown10.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown11
            // 
            this.numericUpDown11.Enabled = false;
            this.numericUpDown11.Location = new System.Drawing.Point(432, 189);
            this.numericUpDown11.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown11.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown11.Name = "numericUpDown11";
            this.numericUpDown11.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown11.TabIndex = 461;
            this.numericUpDown11.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_extend5
            // 
            this.label_extend5.AutoSize = true;
            this.label_extend5.Location = new System.Drawing.Point(535, 192);
            this.label_extend5.Name = "label_extend5";
            this.label_extend5.Size = new System.Drawing.Size(35, 12);
            this.label_extend5.TabIndex = 460;
            this.label_extend5.Text = "(0-1)";
            // 
            // numericUpDown_extendParm5
            // 
            this.numericUpDown_extendParm5.Location = new System.Drawing.Point(381, 189);
            this.numericUpDown_extendParm5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm5.Name = "numericUpDown_extendParm5";
            this.numericUpDown_extendParm5.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_extendParm5.TabIndex = 459;
            this.numericUpDown_extendParm5.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm5.ValueChanged += new System.EventHandler(this.numericUpDown_extendParm5_ValueChanged);
            // 
            // label_extendParm5
            // 
            this.label_extendParm5.AutoSize = true;
            this.label_extendParm5.Location = new System.Drawing.Point(319, 193);
            this.label_extendParm5.Name = "label_extendParm5";
            this.label_extendParm5.Size = new System.Drawing.Size(59, 12);
            this.label_extendParm5.TabIndex = 458;
            this.label_extendParm5.Text = "扩展参数5";
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Enabled = false;
            this.numericUpDown7.Location = new System.Drawing.Point(484, 162);
            this.numericUpDown7.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown7.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown7.Name = "numericUpDown7";
            this.numericUpDown7.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown7.TabIndex = 457;
            this.numericUpDown7.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown8
            // 
            this.numericUpDown8.Enabled = false;
            this.numericUpDown8.Location = new System.Drawing.Point(432, 162);
            this.numericUpDown8.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown8.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown8.Name = "numericUpDown8";
            this.numericUpDown8.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown8.TabIndex = 456;
            this.numericUpDown8.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_extend4
            // 
            this.label_extend4.AutoSize = true;
            this.label_extend4.Location = new System.Drawing.Point(535, 165);
            this.label_extend4.Name = "label_extend4";
            this.label_extend4.Size = new System.Drawing.Size(35, 12);
            this.label_extend4.TabIndex = 455;
            this.label_extend4.Text = "(0-1)";
            // 
            // numericUpDown_extendParm4
            // 
            this.numericUpDown_extendParm4.Location = new System.Drawing.Point(381, 162);
            this.numericUpDown_extendParm4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm4.Name = "numericUpDown_extendParm4";
            this.numericUpDown_extendParm4.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_extendParm4.TabIndex = 454;
            this.numericUpDown_extendParm4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm4.ValueChanged += new System.EventHandler(this.numericUpDown_extendParm4_ValueChanged);
            // 
            // label_extendParm4
            // 
            this.label_extendParm4.AutoSize = true;
            this.label_extendParm4.Location = new System.Drawing.Point(319, 166);
            this.label_extendParm4.Name = "label_extendParm4";
            this.label_extendParm4.Size = new System.Drawing.Size(59, 12);
            this.label_extendParm4.TabIndex = 453;
            this.label_extendParm4.Text = "扩展参数4";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Enabled = false;
            this.numericUpDown4.Location = new System.Drawing.Point(484, 135);
            this.numericUpDown4.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown4.TabIndex = 452;
            this.numericUpDown4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Enabled = false;
            this.numericUpDown5.Location = new System.Drawing.Point(432, 135);
            this.numericUpDown5.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown5.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown5.TabIndex = 451;
            this.numericUpDown5.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_extend3
            // 
            this.label_extend3.AutoSize = true;
            this.label_extend3.Location = new System.Drawing.Point(535, 138);
            this.label_extend3.Name = "label_extend3";
            this.label_extend3.Size = new System.Drawing.Size(35, 12);
            this.label_extend3.TabIndex = 450;
            this.label_extend3.Text = "(0-1)";
            // 
            // numericUpDown_extendParm3
            // 
            this.numericUpDown_extendParm3.Location = new System.Drawing.Point(381, 135);
            this.numericUpDown_extendParm3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm3.Name = "numericUpDown_extendParm3";
            this.numericUpDown_extendParm3.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_extendParm3.TabIndex = 449;
            this.numericUpDown_extendParm3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm3.ValueChanged += new System.EventHandler(this.numericUpDown_extendParm3_ValueChanged);
            // 
            // label_extendParm3
            // 
            this.label_extendParm3.AutoSize = true;
            this.label_extendParm3.Location = new System.Drawing.Point(319, 139);
            this.label_extendParm3.Name = "label_extendParm3";
            this.label_extendParm3.Size = new System.Drawing.Size(59, 12);
            this.label_extendParm3.TabIndex = 448;
            this.label_extendParm3.Text = "扩展参数3";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Enabled = false;
            this.numericUpDown1.Location = new System.Drawing.Point(484, 108);
            this.numericUpDown1.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown1.TabIndex = 447;
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Enabled = false;
            this.numericUpDown2.Location = new System.Drawing.Point(432, 108);
            this.numericUpDown2.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown2.TabIndex = 446;
            this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_extend2
            // 
            this.label_extend2.AutoSize = true;
            this.label_extend2.Location = new System.Drawing.Point(535, 111);
            this.label_extend2.Name = "label_extend2";
            this.label_extend2.Size = new System.Drawing.Size(35, 12);
            this.label_extend2.TabIndex = 445;
            this.label_extend2.Text = "(0-7)";
            // 
            // numericUpDown_extendParm2
            // 
            this.numericUpDown_extendParm2.Location = new System.Drawing.Point(381, 108);
            this.numericUpDown_extendParm2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_extendParm2.Name = "numericUpDown_extendParm2";
            this.numericUpDown_extendParm2.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_extendParm2.TabIndex = 444;
            this.numericUpDown_extendParm2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm2.ValueChanged += new System.EventHandler(this.numericUpDown_extendParm2_ValueChanged);
            // 
            // label_extendParm2
            // 
            this.label_extendParm2.AutoSize = true;
            this.label_extendParm2.Location = new System.Drawing.Point(319, 112);
            this.label_extendParm2.Name = "label_extendParm2";
            this.label_extendParm2.Size = new System.Drawing.Size(59, 12);
            this.label_extendParm2.TabIndex = 443;
            this.label_extendParm2.Text = "扩展参数2";
            // 
            // numericUpDown_BVC1
            // 
            this.numericUpDown_BVC1.Enabled = false;
            this.numericUpDown_BVC1.Location = new System.Drawing.Point(484, 81);
            this.numericUpDown_BVC1.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BVC1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BVC1.Name = "numericUpDown_BVC1";
            this.numericUpDown_BVC1.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_BVC1.TabIndex = 442;
            this.numericUpDown_BVC1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GVC1
            // 
            this.numericUpDown_GVC1.Enabled = false;
            this.numericUpDown_GVC1.Location = new System.Drawing.Point(432, 81);
            this.numericUpDown_GVC1.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GVC1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GVC1.Name = "numericUpDown_GVC1";
            this.numericUpDown_GVC1.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_GVC1.TabIndex = 441;
            this.numericUpDown_GVC1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_extend1
            // 
            this.label_extend1.AutoSize = true;
            this.label_extend1.Location = new System.Drawing.Point(535, 84);
            this.label_extend1.Name = "label_extend1";
            this.label_extend1.Size = new System.Drawing.Size(35, 12);
            this.label_extend1.TabIndex = 440;
            this.label_extend1.Text = "(0-1)";
            // 
            // numericUpDown_extendParm1
            // 
            this.numericUpDown_extendParm1.Location = new System.Drawing.Point(381, 81);
            this.numericUpDown_extendParm1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm1.Name = "numericUpDown_extendParm1";
            this.numericUpDown_extendParm1.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_extendParm1.TabIndex = 439;
            this.numericUpDown_extendParm1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_extendParm1.ValueChanged += new System.EventHandler(this.numericUpDown_extendParm1_ValueChanged);
            // 
            // label_extendParm1
            // 
            this.label_extendParm1.AutoSize = true;
            this.label_extendParm1.Location = new System.Drawing.Point(319, 85);
            this.label_extendParm1.Name = "label_extendParm1";
            this.label_extendParm1.Size = new System.Drawing.Size(59, 12);
            this.label_extendParm1.TabIndex = 438;
            this.label_extendParm1.Text = "扩展参数1";
            // 
            // checkBox_CurrentEdit
            // 
            this.checkBox_CurrentEdit.AutoSize = true;
            this.checkBox_CurrentEdit.Location = new System.Drawing.Point(458, 47);
            this.checkBox_CurrentEdit.Name = "checkBox_CurrentEdit";
            this.checkBox_CurrentEdit.Size = new System.Drawing.Size(15, 14);
            this.checkBox_CurrentEdit.TabIndex = 437;
            this.checkBox_CurrentEdit.UseVisualStyleBackColor = true;
            this.checkBox_CurrentEdit.CheckedChanged += new System.EventHandler(this.checkBox_CurrentEdit_CheckedChanged);
            // 
            // label_CurrentEdit
            // 
            this.label_CurrentEdit.AutoEllipsis = true;
            this.label_CurrentEdit.Location = new System.Drawing.Point(269, 46);
            this.label_CurrentEdit.Name = "label_CurrentEdit";
            this.label_CurrentEdit.Size = new System.Drawing.Size(85, 20);
            this.label_CurrentEdit.TabIndex = 436;
            this.label_CurrentEdit.Text = "电流修正：";
            // 
            // numericUpDown_CurrentEdit
            // 
            this.numericUpDown_CurrentEdit.Location = new System.Drawing.Point(360, 45);
            this.numericUpDown_CurrentEdit.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_CurrentEdit.Name = "numericUpDown_CurrentEdit";
            this.numericUpDown_CurrentEdit.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentEdit.TabIndex = 435;
            this.numericUpDown_CurrentEdit.ValueChanged += new System.EventHandler(this.numericUpDown_CurrentEdit_ValueChanged);
            // 
            // checkBox_Gears
            // 
            this.checkBox_Gears.AutoSize = true;
            this.checkBox_Gears.Location = new System.Drawing.Point(458, 17);
            this.checkBox_Gears.Name = "checkBox_Gears";
            this.checkBox_Gears.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Gears.TabIndex = 434;
            this.checkBox_Gears.UseVisualStyleBackColor = true;
            this.checkBox_Gears.CheckedChanged += new System.EventHandler(this.checkBox_Gears_CheckedChanged);
            // 
            // label2_gears
            // 
            this.label2_gears.AutoEllipsis = true;
            this.label2_gears.Location = new System.Drawing.Point(269, 16);
            this.label2_gears.Name = "label2_gears";
            this.label2_gears.Size = new System.Drawing.Size(85, 20);
            this.label2_gears.TabIndex = 433;
            this.label2_gears.Text = "档位电流：";
            // 
            // numericUpDown_Gears
            // 
            this.numericUpDown_Gears.Location = new System.Drawing.Point(360, 15);
            this.numericUpDown_Gears.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_Gears.Name = "numericUpDown_Gears";
            this.numericUpDown_Gears.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Gears.TabIndex = 432;
            this.numericUpDown_Gears.ValueChanged += new System.EventHandler(this.numericUpDown_Gears_ValueChanged);
            // 
            // comboBoxWith_rection
            // 
            this.comboBoxWith_rection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWith_rection.FormattingEnabled = true;
            this.comboBoxWith_rection.Location = new System.Drawing.Point(133, 40);
            this.comboBoxWith_rection.MaxDropDownItems = 60;
            this.comboBoxWith_rection.Name = "comboBoxWith_rection";
            this.comboBoxWith_rection.Size = new System.Drawing.Size(75, 20);
            this.comboBoxWith_rection.TabIndex = 431;
            this.comboBoxWith_rection.SelectedIndexChanged += new System.EventHandler(this.comboBoxWith_rection_SelectedIndexChanged);
            // 
            // label_Inputdirection
            // 
            this.label_Inputdirection.AutoEllipsis = true;
            this.label_Inputdirection.Location = new System.Drawing.Point(9, 42);
            this.label_Inputdirection.Name = "label_Inputdirection";
            this.label_Inputdirection.Size = new System.Drawing.Size(100, 20);
            this.label_Inputdirection.TabIndex = 354;
            this.label_Inputdirection.Text = "固定输入方向：";
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.AutoSize = true;
            this.checkBox_GammaParameter.Location = new System.Drawing.Point(10, 65);
            this.checkBox_GammaParameter.Name = "checkBox_GammaParameter";
            this.checkBox_GammaParameter.Size = new System.Drawing.Size(72, 16);
            this.checkBox_GammaParameter.TabIndex = 352;
            this.checkBox_GammaParameter.Text = "伽马参数";
            this.checkBox_GammaParameter.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(133, 16);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 353;
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(215, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 352;
            this.label14.Text = "%";
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.AutoEllipsis = true;
            this.label_maxBrightValue.Location = new System.Drawing.Point(9, 19);
            this.label_maxBrightValue.Name = "label_maxBrightValue";
            this.label_maxBrightValue.Size = new System.Drawing.Size(85, 20);
            this.label_maxBrightValue.TabIndex = 351;
            this.label_maxBrightValue.Text = "亮度：";
            // 
            // panel_GammaParan
            // 
            this.panel_GammaParan.BackColor = System.Drawing.Color.White;
            this.panel_GammaParan.Controls.Add(this.numericUpDown_GammaValue);
            this.panel_GammaParan.Controls.Add(this.label_GammaModulus9960);
            this.panel_GammaParan.Controls.Add(this.numericUpDown_GammaStep);
            this.panel_GammaParan.Controls.Add(this.textBox_minGama);
            this.panel_GammaParan.Controls.Add(this.label_minGama);
            this.panel_GammaParan.Controls.Add(this.crystalButton_DefaultGamma);
            this.panel_GammaParan.Controls.Add(this.textBox_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_GammaStep);
            this.panel_GammaParan.Location = new System.Drawing.Point(6, 87);
            this.panel_GammaParan.Name = "panel_GammaParan";
            this.panel_GammaParan.Size = new System.Drawing.Size(281, 135);
            this.panel_GammaParan.TabIndex = 314;
            this.panel_GammaParan.Visible = false;
            // 
            // numericUpDown_GammaValue
            // 
            this.numericUpDown_GammaValue.DecimalPlaces = 1;
            this.numericUpDown_GammaValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_GammaValue.Location = new System.Drawing.Point(129, 93);
            this.numericUpDown_GammaValue.Maximum = new decimal(new int[] { 40, 0, 0, 65536 });
            this.numericUpDown_GammaValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GammaValue.Name = "numericUpDown_GammaValue";
            this.numericUpDown_GammaValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GammaValue.TabIndex = 350;
            this.numericUpDown_GammaValue.Value = new decimal(new int[] { 28, 0, 0, 65536 });
            // 
            // label_GammaModulus9960
            // 
            this.label_GammaModulus9960.AutoEllipsis = true;
            this.label_GammaModulus9960.Location = new System.Drawing.Point(7, 94);
            this.label_GammaModulus9960.Name = "label_GammaModulus9960";
            this.label_GammaModulus9960.Size = new System.Drawing.Size(71, 18);
            this.label_GammaModulus9960.TabIndex = 349;
            this.label_GammaModulus9960.Text = "Gamma系数：";
            // 
            // numericUpDown_GammaStep
            // 
            this.numericUpDown_GammaStep.Location = new System.Drawing.Point(129, 64);
            this.numericUpDown_GammaStep.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_GammaStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GammaStep.Name = "numericUpDown_GammaStep";
            this.numericUpDown_GammaStep.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GammaStep.TabIndex = 345;
            this.numericUpDown_GammaStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(129, 9);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(75, 21);
            this.textBox_minGama.TabIndex = 340;
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(7, 13);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(83, 20);
            this.label_minGama.TabIndex = 341;
            this.label_minGama.Text = "Gamma起辉值:";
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
            this.crystalButton_DefaultGamma.Location = new System.Drawing.Point(225, 8);
            this.crystalButton_DefaultGamma.Name = "crystalButton_DefaultGamma";
            this.crystalButton_DefaultGamma.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_DefaultGamma.TabIndex = 348;
            this.crystalButton_DefaultGamma.Text = "默认";
            this.crystalButton_DefaultGamma.Transparency = 50;
            this.crystalButton_DefaultGamma.UseVisualStyleBackColor = false;
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(129, 37);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.ReadOnly = true;
            this.textBox_MaxGama.Size = new System.Drawing.Size(75, 21);
            this.textBox_MaxGama.TabIndex = 342;
            // 
            // label_MaxGama
            // 
            this.label_MaxGama.AutoEllipsis = true;
            this.label_MaxGama.Location = new System.Drawing.Point(7, 40);
            this.label_MaxGama.Name = "label_MaxGama";
            this.label_MaxGama.Size = new System.Drawing.Size(83, 20);
            this.label_MaxGama.TabIndex = 343;
            this.label_MaxGama.Text = "Gamma最大值:";
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoEllipsis = true;
            this.label_GammaStep.Location = new System.Drawing.Point(7, 67);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(71, 18);
            this.label_GammaStep.TabIndex = 344;
            this.label_GammaStep.Text = "Gamma步长：";
            // 
            // label_Gain
            // 
            this.label_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Gain.Controls.Add(this.label_RMA);
            this.label_Gain.Controls.Add(this.label_GMA);
            this.label_Gain.Controls.Add(this.label_BMA);
            this.label_Gain.Controls.Add(this.floatNumberTextbox_BCurrentGain);
            this.label_Gain.Controls.Add(this.floatNumberTextbox_GCurrentGain);
            this.label_Gain.Controls.Add(this.floatNumberTextbox_RCurrentGain);
            this.label_Gain.Controls.Add(this.checkBox_WhiteBalance);
            this.label_Gain.Controls.Add(this.label4);
            this.label_Gain.Controls.Add(this.label5);
            this.label_Gain.Controls.Add(this.label6);
            this.label_Gain.Controls.Add(this.hScrollBar_BCurrentGain);
            this.label_Gain.Controls.Add(this.hScrollBar_GCurrentGain);
            this.label_Gain.Controls.Add(this.hScrollBar_RCurrentGain);
            this.label_Gain.ForeColor = System.Drawing.Color.Black;
            this.label_Gain.Location = new System.Drawing.Point(1, 274);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(685, 136);
            this.label_Gain.TabIndex = 317;
            this.label_Gain.TabStop = false;
            this.label_Gain.Text = "电流增益";
            // 
            // label_RMA
            // 
            this.label_RMA.AutoEllipsis = true;
            this.label_RMA.Location = new System.Drawing.Point(586, 26);
            this.label_RMA.Name = "label_RMA";
            this.label_RMA.Size = new System.Drawing.Size(68, 20);
            this.label_RMA.TabIndex = 432;
            this.label_RMA.Text = "亮度：";
            // 
            // label_GMA
            // 
            this.label_GMA.AutoEllipsis = true;
            this.label_GMA.Location = new System.Drawing.Point(585, 55);
            this.label_GMA.Name = "label_GMA";
            this.label_GMA.Size = new System.Drawing.Size(68, 20);
            this.label_GMA.TabIndex = 434;
            this.label_GMA.Text = "亮度：";
            // 
            // label_BMA
            // 
            this.label_BMA.AutoEllipsis = true;
            this.label_BMA.Location = new System.Drawing.Point(585, 81);
            this.label_BMA.Name = "label_BMA";
            this.label_BMA.Size = new System.Drawing.Size(68, 20);
            this.label_BMA.TabIndex = 433;
            this.label_BMA.Text = "亮度：";
            // 
            // floatNumberTextbox_BCurrentGain
            // 
            this.floatNumberTextbox_BCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BCurrentGain.Location = new System.Drawing.Point(535, 78);
            this.floatNumberTextbox_BCurrentGain.Name = "floatNumberTextbox_BCurrentGain";
            this.floatNumberTextbox_BCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_BCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_BCurrentGain.Text = "100";
            this.floatNumberTextbox_BCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BCurrentGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_GCurrentGain
            // 
            this.floatNumberTextbox_GCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GCurrentGain.Location = new System.Drawing.Point(535, 49);
            this.floatNumberTextbox_GCurrentGain.Name = "floatNumberTextbox_GCurrentGain";
            this.floatNumberTextbox_GCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_GCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_GCurrentGain.Text = "100";
            this.floatNumberTextbox_GCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GCurrentGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_RCurrentGain
            // 
            this.floatNumberTextbox_RCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RCurrentGain.Location = new System.Drawing.Point(535, 20);
            this.floatNumberTextbox_RCurrentGain.Name = "floatNumberTextbox_RCurrentGain";
            this.floatNumberTextbox_RCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_RCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_RCurrentGain.Text = "100";
            this.floatNumberTextbox_RCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RCurrentGain_EnterKeyDownEvent);
            // 
            // checkBox_WhiteBalance
            // 
            this.checkBox_WhiteBalance.AutoEllipsis = true;
            this.checkBox_WhiteBalance.Location = new System.Drawing.Point(10, 112);
            this.checkBox_WhiteBalance.Name = "checkBox_WhiteBalance";
            this.checkBox_WhiteBalance.Size = new System.Drawing.Size(139, 20);
            this.checkBox_WhiteBalance.TabIndex = 37;
            this.checkBox_WhiteBalance.Text = "同步";
            this.checkBox_WhiteBalance.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DodgerBlue;
            this.label4.Location = new System.Drawing.Point(8, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 25);
            this.label4.TabIndex = 11;
            this.label4.Tag = "";
            this.label4.Text = "B";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.LimeGreen;
            this.label5.Location = new System.Drawing.Point(8, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 25);
            this.label5.TabIndex = 10;
            this.label5.Tag = "";
            this.label5.Text = "G";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(8, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 25);
            this.label6.TabIndex = 9;
            this.label6.Tag = "";
            this.label6.Text = "R";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BCurrentGain
            // 
            this.hScrollBar_BCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BCurrentGain.LargeChange = 1;
            this.hScrollBar_BCurrentGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BCurrentGain.Name = "hScrollBar_BCurrentGain";
            this.hScrollBar_BCurrentGain.Size = new System.Drawing.Size(477, 20);
            this.hScrollBar_BCurrentGain.TabIndex = 7;
            this.hScrollBar_BCurrentGain.TabStop = true;
            this.hScrollBar_BCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BCurrentGain_Scroll);
            // 
            // hScrollBar_GCurrentGain
            // 
            this.hScrollBar_GCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GCurrentGain.LargeChange = 1;
            this.hScrollBar_GCurrentGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GCurrentGain.Name = "hScrollBar_GCurrentGain";
            this.hScrollBar_GCurrentGain.Size = new System.Drawing.Size(477, 20);
            this.hScrollBar_GCurrentGain.TabIndex = 4;
            this.hScrollBar_GCurrentGain.TabStop = true;
            this.hScrollBar_GCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GCurrentGain_Scroll);
            // 
            // hScrollBar_RCurrentGain
            // 
            this.hScrollBar_RCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RCurrentGain.LargeChange = 1;
            this.hScrollBar_RCurrentGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RCurrentGain.Name = "hScrollBar_RCurrentGain";
            this.hScrollBar_RCurrentGain.Size = new System.Drawing.Size(477, 20);
            this.hScrollBar_RCurrentGain.TabIndex = 1;
            this.hScrollBar_RCurrentGain.TabStop = true;
            this.hScrollBar_RCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RCurrentGain_Scroll);
            // 
            // crystalButton_SendData
            // 
            this.crystalButton_SendData.AutoEllipsis = true;
            this.crystalButton_SendData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendData.ButtonCornorRadius = 5;
            this.crystalButton_SendData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendData.IsButtonFoucs = false;
            this.crystalButton_SendData.Location = new System.Drawing.Point(585, 416);
            this.crystalButton_SendData.Name = "crystalButton_SendData";
            this.crystalButton_SendData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SendData.TabIndex = 316;
            this.crystalButton_SendData.Text = "发送";
            this.crystalButton_SendData.Transparency = 50;
            this.crystalButton_SendData.UseVisualStyleBackColor = false;
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Controls.Add(this.numericUpDown_DryJointNum);
            this.tabPage_Extend.Controls.Add(this.comboBox_DryJoint);
            this.tabPage_Extend.Controls.Add(this.checkBox_DryJointEn);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_PowerOnTime3);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_PowerOnTime2);
            this.tabPage_Extend.Controls.Add(this.label_PowerOnTime);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_PowerOnTime1);
            this.tabPage_Extend.Controls.Add(this.comboBox_RGBSort);
            this.tabPage_Extend.Controls.Add(this.label_RGBSort);
            this.tabPage_Extend.Controls.Add(this.groupBox_AnotherConfig);
            this.tabPage_Extend.Controls.Add(this.label_Frequence);
            this.tabPage_Extend.Controls.Add(this.textBox_Frame);
            this.tabPage_Extend.Controls.Add(this.label_Frame);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_sysClkAndPhase);
            this.tabPage_Extend.Controls.Add(this.label_MHz);
            this.tabPage_Extend.Controls.Add(this.label_sysClkAndPhase);
            this.tabPage_Extend.Controls.Add(this.label_FixValueRange);
            this.tabPage_Extend.Controls.Add(this.comboBox_highNumber);
            this.tabPage_Extend.Controls.Add(this.label_highNumber);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_FixValue);
            this.tabPage_Extend.Controls.Add(this.label_DisplayMode);
            this.tabPage_Extend.Controls.Add(this.comboBox_StartRefresh);
            this.tabPage_Extend.Controls.Add(this.label_StartRefresh);
            this.tabPage_Extend.Controls.Add(this.label_Hz);
            this.tabPage_Extend.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Extend.Name = "tabPage_Extend";
            this.tabPage_Extend.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Extend.Size = new System.Drawing.Size(692, 450);
            this.tabPage_Extend.TabIndex = 1;
            this.tabPage_Extend.Text = "高级";
            this.tabPage_Extend.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_DryJointNum
            // 
            this.numericUpDown_DryJointNum.Location = new System.Drawing.Point(184, 197);
            this.numericUpDown_DryJointNum.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_DryJointNum.Name = "numericUpDown_DryJointNum";
            this.numericUpDown_DryJointNum.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_DryJointNum.TabIndex = 482;
            this.numericUpDown_DryJointNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DryJointNum.ValueChanged += new System.EventHandler(this.numericUpDown_DryJointNum_ValueChanged);
            // 
            // comboBox_DryJoint
            // 
            this.comboBox_DryJoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DryJoint.FormattingEnabled = true;
            this.comboBox_DryJoint.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_DryJoint.Location = new System.Drawing.Point(98, 197);
            this.comboBox_DryJoint.Name = "comboBox_DryJoint";
            this.comboBox_DryJoint.Size = new System.Drawing.Size(75, 20);
            this.comboBox_DryJoint.TabIndex = 492;
            this.comboBox_DryJoint.SelectedIndexChanged += new System.EventHandler(this.comboBox_DryJoint_SelectedIndexChanged);
            // 
            // checkBox_DryJointEn
            // 
            this.checkBox_DryJointEn.AutoEllipsis = true;
            this.checkBox_DryJointEn.Location = new System.Drawing.Point(11, 197);
            this.checkBox_DryJointEn.Name = "checkBox_DryJointEn";
            this.checkBox_DryJointEn.Size = new System.Drawing.Size(72, 20);
            this.checkBox_DryJointEn.TabIndex = 491;
            this.checkBox_DryJointEn.Text = "虚焊检测";
            this.checkBox_DryJointEn.UseVisualStyleBackColor = true;
            this.checkBox_DryJointEn.CheckedChanged += new System.EventHandler(this.checkBox_DryJointEn_CheckedChanged);
            // 
            // numericUpDown_PowerOnTime3
            // 
            this.numericUpDown_PowerOnTime3.Location = new System.Drawing.Point(238, 170);
            this.numericUpDown_PowerOnTime3.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_PowerOnTime3.Name = "numericUpDown_PowerOnTime3";
            this.numericUpDown_PowerOnTime3.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_PowerOnTime3.TabIndex = 490;
            this.numericUpDown_PowerOnTime3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PowerOnTime3.ValueChanged += new System.EventHandler(this.numericUpDown_PowerOnTime_ValueChanged);
            // 
            // numericUpDown_PowerOnTime2
            // 
            this.numericUpDown_PowerOnTime2.Location = new System.Drawing.Point(173, 170);
            this.numericUpDown_PowerOnTime2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_PowerOnTime2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PowerOnTime2.Name = "numericUpDown_PowerOnTime2";
            this.numericUpDown_PowerOnTime2.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_PowerOnTime2.TabIndex = 489;
            this.numericUpDown_PowerOnTime2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PowerOnTime2.ValueChanged += new System.EventHandler(this.numericUpDown_PowerOnTime_ValueChanged);
            // 
            // label_PowerOnTime
            // 
            this.label_PowerOnTime.AutoEllipsis = true;
            this.label_PowerOnTime.Location = new System.Drawing.Point(9, 171);
            this.label_PowerOnTime.Name = "label_PowerOnTime";
            this.label_PowerOnTime.Size = new System.Drawing.Size(78, 20);
            this.label_PowerOnTime.TabIndex = 487;
            this.label_PowerOnTime.Text = "上电时间";
            this.label_PowerOnTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_PowerOnTime1
            // 
            this.numericUpDown_PowerOnTime1.Location = new System.Drawing.Point(99, 170);
            this.numericUpDown_PowerOnTime1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_PowerOnTime1.Name = "numericUpDown_PowerOnTime1";
            this.numericUpDown_PowerOnTime1.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_PowerOnTime1.TabIndex = 488;
            this.numericUpDown_PowerOnTime1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PowerOnTime1.ValueChanged += new System.EventHandler(this.numericUpDown_PowerOnTime_ValueChanged);
            // 
            // comboBox_RGBSort
            // 
            this.comboBox_RGBSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGBSort.FormattingEnabled = true;
            this.comboBox_RGBSort.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RGBSort.Location = new System.Drawing.Point(99, 139);
            this.comboBox_RGBSort.Name = "comboBox_RGBSort";
            this.comboBox_RGBSort.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RGBSort.TabIndex = 478;
            this.comboBox_RGBSort.SelectedIndexChanged += new System.EventHandler(this.comboBox_RGBSort_SelectedIndexChanged);
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Location = new System.Drawing.Point(10, 139);
            this.label_RGBSort.Name = "label_RGBSort";
            this.label_RGBSort.Size = new System.Drawing.Size(78, 20);
            this.label_RGBSort.TabIndex = 477;
            this.label_RGBSort.Text = "RGB顺序:";
            this.label_RGBSort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GareOption);
            this.groupBox_AnotherConfig.Controls.Add(this.label_0_15);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CouplingOptimizationEn);
            this.groupBox_AnotherConfig.Controls.Add(this.label_CouplingOptimizationEn);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_volra);
            this.groupBox_AnotherConfig.Controls.Add(this.label_3DParamRange);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_PassThrough);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_presentGainRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_presentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_bluePersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenPersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal2);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redPersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal0);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal1);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameter);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameterArange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ModePinControlRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlOne);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ModePinControl);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_MultiRate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_CourrentThresholdVoltageLimit);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MultiRateRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_vol_ra);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.label_CourrentThresholdVoltage);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageOne);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_LowPower);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Conpensate_range);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ConpenSation);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_blueJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_blueJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScaleRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ROScale);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScales);
            this.groupBox_AnotherConfig.Controls.Add(this.label_LowGrayOffsetCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.label_LowGrayRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_HighGrayRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MidGrayCompsention);
            this.groupBox_AnotherConfig.Location = new System.Drawing.Point(328, 6);
            this.groupBox_AnotherConfig.Name = "groupBox_AnotherConfig";
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(358, 438);
            this.groupBox_AnotherConfig.TabIndex = 421;
            this.groupBox_AnotherConfig.TabStop = false;
            this.groupBox_AnotherConfig.Text = "其它配置";
            // 
            // numericUpDown_GareOption
            // 
            this.numericUpDown_GareOption.Location = new System.Drawing.Point(146, 260);
            this.numericUpDown_GareOption.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GareOption.Name = "numericUpDown_GareOption";
            this.numericUpDown_GareOption.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_GareOption.TabIndex = 481;
            this.numericUpDown_GareOption.ValueChanged += new System.EventHandler(this.numericUpDown_GareOption_ValueChanged);
            // 
            // label_0_15
            // 
            this.label_0_15.AutoEllipsis = true;
            this.label_0_15.Location = new System.Drawing.Point(149, 322);
            this.label_0_15.Name = "label_0_15";
            this.label_0_15.Size = new System.Drawing.Size(45, 20);
            this.label_0_15.TabIndex = 480;
            this.label_0_15.Text = "(0~15)";
            this.label_0_15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CouplingOptimizationEn
            // 
            this.numericUpDown_CouplingOptimizationEn.Location = new System.Drawing.Point(99, 322);
            this.numericUpDown_CouplingOptimizationEn.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationEn.Name = "numericUpDown_CouplingOptimizationEn";
            this.numericUpDown_CouplingOptimizationEn.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_CouplingOptimizationEn.TabIndex = 479;
            this.numericUpDown_CouplingOptimizationEn.ValueChanged += new System.EventHandler(this.numericUpDown_CouplingOptimizationEn_ValueChanged);
            // 
            // label_CouplingOptimizationEn
            // 
            this.label_CouplingOptimizationEn.AutoEllipsis = true;
            this.label_CouplingOptimizationEn.Location = new System.Drawing.Point(10, 320);
            this.label_CouplingOptimizationEn.Name = "label_CouplingOptimizationEn";
            this.label_CouplingOptimizationEn.Size = new System.Drawing.Size(70, 23);
            this.label_CouplingOptimizationEn.TabIndex = 478;
            this.label_CouplingOptimizationEn.Text = "耦合优化:";
            this.label_CouplingOptimizationEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_volra
            // 
            this.checkBox_volra.AutoEllipsis = true;
            this.checkBox_volra.Location = new System.Drawing.Point(99, 263);
            this.checkBox_volra.Name = "checkBox_volra";
            this.checkBox_volra.Size = new System.Drawing.Size(19, 20);
            this.checkBox_volra.TabIndex = 477;
            this.checkBox_volra.UseVisualStyleBackColor = true;
            this.checkBox_volra.CheckedChanged += new System.EventHandler(this.checkBox_volra_CheckedChanged);
            // 
            // label_3DParamRange
            // 
            this.label_3DParamRange.AutoSize = true;
            this.label_3DParamRange.Location = new System.Drawing.Point(176, 182);
            this.label_3DParamRange.Name = "label_3DParamRange";
            this.label_3DParamRange.Size = new System.Drawing.Size(53, 12);
            this.label_3DParamRange.TabIndex = 476;
            this.label_3DParamRange.Text = "(0-5000)";
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.AutoEllipsis = true;
            this.checkBox_PassThrough.Location = new System.Drawing.Point(10, 383);
            this.checkBox_PassThrough.Name = "checkBox_PassThrough";
            this.checkBox_PassThrough.Size = new System.Drawing.Size(72, 20);
            this.checkBox_PassThrough.TabIndex = 473;
            this.checkBox_PassThrough.Text = "直通";
            this.checkBox_PassThrough.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_3DParam
            // 
            this.numericUpDown_3DParam.Location = new System.Drawing.Point(100, 177);
            this.numericUpDown_3DParam.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numericUpDown_3DParam.Name = "numericUpDown_3DParam";
            this.numericUpDown_3DParam.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_3DParam.TabIndex = 475;
            // 
            // label_presentGainRange
            // 
            this.label_presentGainRange.AutoSize = true;
            this.label_presentGainRange.Location = new System.Drawing.Point(252, 297);
            this.label_presentGainRange.Name = "label_presentGainRange";
            this.label_presentGainRange.Size = new System.Drawing.Size(47, 12);
            this.label_presentGainRange.TabIndex = 472;
            this.label_presentGainRange.Text = "(0~100)";
            // 
            // label_3DParam
            // 
            this.label_3DParam.AutoSize = true;
            this.label_3DParam.Location = new System.Drawing.Point(12, 183);
            this.label_3DParam.Name = "label_3DParam";
            this.label_3DParam.Size = new System.Drawing.Size(41, 12);
            this.label_3DParam.TabIndex = 474;
            this.label_3DParam.Text = "3D参数";
            // 
            // label_presentGain
            // 
            this.label_presentGain.AutoEllipsis = true;
            this.label_presentGain.Location = new System.Drawing.Point(6, 290);
            this.label_presentGain.Name = "label_presentGain";
            this.label_presentGain.Size = new System.Drawing.Size(74, 21);
            this.label_presentGain.TabIndex = 471;
            this.label_presentGain.Text = "预下拉电流";
            this.label_presentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bluePersentGain
            // 
            this.numericUpDown_bluePersentGain.Location = new System.Drawing.Point(201, 291);
            this.numericUpDown_bluePersentGain.Name = "numericUpDown_bluePersentGain";
            this.numericUpDown_bluePersentGain.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_bluePersentGain.TabIndex = 470;
            // 
            // numericUpDown_greenPersentGain
            // 
            this.numericUpDown_greenPersentGain.Location = new System.Drawing.Point(150, 291);
            this.numericUpDown_greenPersentGain.Name = "numericUpDown_greenPersentGain";
            this.numericUpDown_greenPersentGain.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenPersentGain.TabIndex = 469;
            // 
            // numericUpDownVal2
            // 
            this.numericUpDownVal2.Location = new System.Drawing.Point(214, 50);
            this.numericUpDownVal2.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDownVal2.Name = "numericUpDownVal2";
            this.numericUpDownVal2.Size = new System.Drawing.Size(51, 21);
            this.numericUpDownVal2.TabIndex = 452;
            // 
            // numericUpDown_redPersentGain
            // 
            this.numericUpDown_redPersentGain.Location = new System.Drawing.Point(99, 292);
            this.numericUpDown_redPersentGain.Name = "numericUpDown_redPersentGain";
            this.numericUpDown_redPersentGain.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redPersentGain.TabIndex = 468;
            // 
            // numericUpDownVal0
            // 
            this.numericUpDownVal0.Location = new System.Drawing.Point(99, 50);
            this.numericUpDownVal0.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDownVal0.Name = "numericUpDownVal0";
            this.numericUpDownVal0.Size = new System.Drawing.Size(52, 21);
            this.numericUpDownVal0.TabIndex = 450;
            // 
            // numericUpDownVal1
            // 
            this.numericUpDownVal1.Location = new System.Drawing.Point(157, 50);
            this.numericUpDownVal1.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDownVal1.Name = "numericUpDownVal1";
            this.numericUpDownVal1.Size = new System.Drawing.Size(51, 21);
            this.numericUpDownVal1.TabIndex = 451;
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.AutoEllipsis = true;
            this.label_PrePullParameter.Location = new System.Drawing.Point(7, 51);
            this.label_PrePullParameter.Name = "label_PrePullParameter";
            this.label_PrePullParameter.Size = new System.Drawing.Size(79, 20);
            this.label_PrePullParameter.TabIndex = 453;
            this.label_PrePullParameter.Text = "预下拉参数";
            this.label_PrePullParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PrePullParameterArange
            // 
            this.label_PrePullParameterArange.AutoEllipsis = true;
            this.label_PrePullParameterArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_PrePullParameterArange.Location = new System.Drawing.Point(269, 51);
            this.label_PrePullParameterArange.Name = "label_PrePullParameterArange";
            this.label_PrePullParameterArange.Size = new System.Drawing.Size(79, 20);
            this.label_PrePullParameterArange.TabIndex = 454;
            this.label_PrePullParameterArange.Text = "（0-15）";
            this.label_PrePullParameterArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ModePinControlRange
            // 
            this.label_ModePinControlRange.AutoEllipsis = true;
            this.label_ModePinControlRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ModePinControlRange.Location = new System.Drawing.Point(248, 234);
            this.label_ModePinControlRange.Name = "label_ModePinControlRange";
            this.label_ModePinControlRange.Size = new System.Drawing.Size(42, 20);
            this.label_ModePinControlRange.TabIndex = 464;
            this.label_ModePinControlRange.Text = "(0~3)";
            this.label_ModePinControlRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ModePinControlThree
            // 
            this.numericUpDown_ModePinControlThree.Location = new System.Drawing.Point(198, 233);
            this.numericUpDown_ModePinControlThree.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ModePinControlThree.Name = "numericUpDown_ModePinControlThree";
            this.numericUpDown_ModePinControlThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ModePinControlThree.TabIndex = 463;
            // 
            // numericUpDown_ModePinControlTwo
            // 
            this.numericUpDown_ModePinControlTwo.Location = new System.Drawing.Point(147, 233);
            this.numericUpDown_ModePinControlTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ModePinControlTwo.Name = "numericUpDown_ModePinControlTwo";
            this.numericUpDown_ModePinControlTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ModePinControlTwo.TabIndex = 462;
            // 
            // numericUpDown_ModePinControlOne
            // 
            this.numericUpDown_ModePinControlOne.Location = new System.Drawing.Point(99, 233);
            this.numericUpDown_ModePinControlOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ModePinControlOne.Name = "numericUpDown_ModePinControlOne";
            this.numericUpDown_ModePinControlOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ModePinControlOne.TabIndex = 461;
            // 
            // label_ModePinControl
            // 
            this.label_ModePinControl.AutoEllipsis = true;
            this.label_ModePinControl.Location = new System.Drawing.Point(9, 234);
            this.label_ModePinControl.Name = "label_ModePinControl";
            this.label_ModePinControl.Size = new System.Drawing.Size(80, 20);
            this.label_ModePinControl.TabIndex = 460;
            this.label_ModePinControl.Text = "模式管脚控制";
            this.label_ModePinControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_MultiRate
            // 
            this.numericUpDown_MultiRate.Location = new System.Drawing.Point(198, 260);
            this.numericUpDown_MultiRate.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_MultiRate.Name = "numericUpDown_MultiRate";
            this.numericUpDown_MultiRate.Size = new System.Drawing.Size(48, 21);
            this.numericUpDown_MultiRate.TabIndex = 435;
            this.numericUpDown_MultiRate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MultiRate.ValueChanged += new System.EventHandler(this.numericUpDown_MultiRate_ValueChanged);
            // 
            // label_CourrentThresholdVoltageLimit
            // 
            this.label_CourrentThresholdVoltageLimit.AutoEllipsis = true;
            this.label_CourrentThresholdVoltageLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_CourrentThresholdVoltageLimit.Location = new System.Drawing.Point(248, 205);
            this.label_CourrentThresholdVoltageLimit.Name = "label_CourrentThresholdVoltageLimit";
            this.label_CourrentThresholdVoltageLimit.Size = new System.Drawing.Size(42, 20);
            this.label_CourrentThresholdVoltageLimit.TabIndex = 459;
            this.label_CourrentThresholdVoltageLimit.Text = "(0~3)";
            this.label_CourrentThresholdVoltageLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MultiRateRange
            // 
            this.label_MultiRateRange.AutoEllipsis = true;
            this.label_MultiRateRange.Location = new System.Drawing.Point(251, 261);
            this.label_MultiRateRange.Name = "label_MultiRateRange";
            this.label_MultiRateRange.Size = new System.Drawing.Size(66, 20);
            this.label_MultiRateRange.TabIndex = 434;
            this.label_MultiRateRange.Text = "(0~15)";
            this.label_MultiRateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_vol_ra
            // 
            this.label_vol_ra.AutoEllipsis = true;
            this.label_vol_ra.Location = new System.Drawing.Point(8, 263);
            this.label_vol_ra.Name = "label_vol_ra";
            this.label_vol_ra.Size = new System.Drawing.Size(65, 20);
            this.label_vol_ra.TabIndex = 432;
            this.label_vol_ra.Text = "钳位电压";
            this.label_vol_ra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageThree
            // 
            this.numericUpDown_CourrentThresholdVoltageThree.Location = new System.Drawing.Point(198, 204);
            this.numericUpDown_CourrentThresholdVoltageThree.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CourrentThresholdVoltageThree.Name = "numericUpDown_CourrentThresholdVoltageThree";
            this.numericUpDown_CourrentThresholdVoltageThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_CourrentThresholdVoltageThree.TabIndex = 458;
            // 
            // numericUpDown_CourrentThresholdVoltageTwo
            // 
            this.numericUpDown_CourrentThresholdVoltageTwo.Location = new System.Drawing.Point(147, 204);
            this.numericUpDown_CourrentThresholdVoltageTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CourrentThresholdVoltageTwo.Name = "numericUpDown_CourrentThresholdVoltageTwo";
            this.numericUpDown_CourrentThresholdVoltageTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_CourrentThresholdVoltageTwo.TabIndex = 457;
            // 
            // label_CourrentThresholdVoltage
            // 
            this.label_CourrentThresholdVoltage.AutoEllipsis = true;
            this.label_CourrentThresholdVoltage.Location = new System.Drawing.Point(9, 205);
            this.label_CourrentThresholdVoltage.Name = "label_CourrentThresholdVoltage";
            this.label_CourrentThresholdVoltage.Size = new System.Drawing.Size(78, 20);
            this.label_CourrentThresholdVoltage.TabIndex = 455;
            this.label_CourrentThresholdVoltage.Text = "恒流阈值电压";
            this.label_CourrentThresholdVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageOne
            // 
            this.numericUpDown_CourrentThresholdVoltageOne.Location = new System.Drawing.Point(99, 204);
            this.numericUpDown_CourrentThresholdVoltageOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CourrentThresholdVoltageOne.Name = "numericUpDown_CourrentThresholdVoltageOne";
            this.numericUpDown_CourrentThresholdVoltageOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_CourrentThresholdVoltageOne.TabIndex = 456;
            // 
            // checkBox_LowPower
            // 
            this.checkBox_LowPower.AutoEllipsis = true;
            this.checkBox_LowPower.Location = new System.Drawing.Point(10, 357);
            this.checkBox_LowPower.Name = "checkBox_LowPower";
            this.checkBox_LowPower.Size = new System.Drawing.Size(76, 20);
            this.checkBox_LowPower.TabIndex = 449;
            this.checkBox_LowPower.Text = "低功耗";
            this.checkBox_LowPower.UseVisualStyleBackColor = true;
            this.checkBox_LowPower.CheckedChanged += new System.EventHandler(this.checkBox_LowPower_CheckedChanged);
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(101, 148);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_Conpensate.TabIndex = 446;
            // 
            // label_Conpensate_range
            // 
            this.label_Conpensate_range.AutoEllipsis = true;
            this.label_Conpensate_range.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Conpensate_range.Location = new System.Drawing.Point(176, 149);
            this.label_Conpensate_range.Name = "label_Conpensate_range";
            this.label_Conpensate_range.Size = new System.Drawing.Size(79, 20);
            this.label_Conpensate_range.TabIndex = 445;
            this.label_Conpensate_range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Conpensate
            // 
            this.crystalButton_Conpensate.AutoEllipsis = true;
            this.crystalButton_Conpensate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Conpensate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Conpensate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Conpensate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Conpensate.ButtonCornorRadius = 3;
            this.crystalButton_Conpensate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Conpensate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Conpensate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Conpensate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Conpensate.IsButtonFoucs = false;
            this.crystalButton_Conpensate.Location = new System.Drawing.Point(270, 149);
            this.crystalButton_Conpensate.Name = "crystalButton_Conpensate";
            this.crystalButton_Conpensate.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Conpensate.TabIndex = 444;
            this.crystalButton_Conpensate.Text = "默认";
            this.crystalButton_Conpensate.Transparency = 50;
            this.crystalButton_Conpensate.UseVisualStyleBackColor = false;
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.AutoEllipsis = true;
            this.label_ConpenSation.Location = new System.Drawing.Point(10, 147);
            this.label_ConpenSation.Name = "label_ConpenSation";
            this.label_ConpenSation.Size = new System.Drawing.Size(109, 20);
            this.label_ConpenSation.TabIndex = 443;
            this.label_ConpenSation.Text = "补偿";
            this.label_ConpenSation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_blueJumpTwo
            // 
            this.numericUpDown_blueJumpTwo.DecimalPlaces = 1;
            this.numericUpDown_blueJumpTwo.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_blueJumpTwo.Location = new System.Drawing.Point(214, 114);
            this.numericUpDown_blueJumpTwo.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_blueJumpTwo.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_blueJumpTwo.Name = "numericUpDown_blueJumpTwo";
            this.numericUpDown_blueJumpTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_blueJumpTwo.TabIndex = 441;
            this.numericUpDown_blueJumpTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_greenJumpTwo
            // 
            this.numericUpDown_greenJumpTwo.DecimalPlaces = 1;
            this.numericUpDown_greenJumpTwo.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_greenJumpTwo.Location = new System.Drawing.Point(157, 114);
            this.numericUpDown_greenJumpTwo.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_greenJumpTwo.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_greenJumpTwo.Name = "numericUpDown_greenJumpTwo";
            this.numericUpDown_greenJumpTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_greenJumpTwo.TabIndex = 440;
            this.numericUpDown_greenJumpTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_redJumpTwo
            // 
            this.numericUpDown_redJumpTwo.DecimalPlaces = 1;
            this.numericUpDown_redJumpTwo.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_redJumpTwo.Location = new System.Drawing.Point(100, 114);
            this.numericUpDown_redJumpTwo.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_redJumpTwo.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_redJumpTwo.Name = "numericUpDown_redJumpTwo";
            this.numericUpDown_redJumpTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_redJumpTwo.TabIndex = 439;
            this.numericUpDown_redJumpTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_blueJumpThree
            // 
            this.numericUpDown_blueJumpThree.DecimalPlaces = 1;
            this.numericUpDown_blueJumpThree.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_blueJumpThree.Location = new System.Drawing.Point(214, 82);
            this.numericUpDown_blueJumpThree.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_blueJumpThree.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_blueJumpThree.Name = "numericUpDown_blueJumpThree";
            this.numericUpDown_blueJumpThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_blueJumpThree.TabIndex = 438;
            this.numericUpDown_blueJumpThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_greenJumpThree
            // 
            this.numericUpDown_greenJumpThree.DecimalPlaces = 1;
            this.numericUpDown_greenJumpThree.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_greenJumpThree.Location = new System.Drawing.Point(157, 82);
            this.numericUpDown_greenJumpThree.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_greenJumpThree.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_greenJumpThree.Name = "numericUpDown_greenJumpThree";
            this.numericUpDown_greenJumpThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_greenJumpThree.TabIndex = 437;
            this.numericUpDown_greenJumpThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_redJumpThree
            // 
            this.numericUpDown_redJumpThree.DecimalPlaces = 1;
            this.numericUpDown_redJumpThree.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_redJumpThree.Location = new System.Drawing.Point(100, 82);
            this.numericUpDown_redJumpThree.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_redJumpThree.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_redJumpThree.Name = "numericUpDown_redJumpThree";
            this.numericUpDown_redJumpThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_redJumpThree.TabIndex = 436;
            this.numericUpDown_redJumpThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ROScaleRange
            // 
            this.label_ROScaleRange.AutoEllipsis = true;
            this.label_ROScaleRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ROScaleRange.Location = new System.Drawing.Point(181, 19);
            this.label_ROScaleRange.Name = "label_ROScaleRange";
            this.label_ROScaleRange.Size = new System.Drawing.Size(72, 20);
            this.label_ROScaleRange.TabIndex = 423;
            this.label_ROScaleRange.Text = "(0~32)";
            this.label_ROScaleRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ROScale
            // 
            this.numericUpDown_ROScale.Location = new System.Drawing.Point(99, 19);
            this.numericUpDown_ROScale.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_ROScale.Name = "numericUpDown_ROScale";
            this.numericUpDown_ROScale.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ROScale.TabIndex = 422;
            this.numericUpDown_ROScale.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label_ROScales
            // 
            this.label_ROScales.AutoEllipsis = true;
            this.label_ROScales.Location = new System.Drawing.Point(8, 22);
            this.label_ROScales.Name = "label_ROScales";
            this.label_ROScales.Size = new System.Drawing.Size(77, 18);
            this.label_ROScales.TabIndex = 421;
            this.label_ROScales.Text = "小脉宽增益";
            this.label_ROScales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayOffsetCompsention
            // 
            this.label_LowGrayOffsetCompsention.AutoEllipsis = true;
            this.label_LowGrayOffsetCompsention.Location = new System.Drawing.Point(7, 118);
            this.label_LowGrayOffsetCompsention.Name = "label_LowGrayOffsetCompsention";
            this.label_LowGrayOffsetCompsention.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayOffsetCompsention.TabIndex = 236;
            this.label_LowGrayOffsetCompsention.Text = "低灰偏色补偿";
            // 
            // label_LowGrayRange
            // 
            this.label_LowGrayRange.AutoEllipsis = true;
            this.label_LowGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LowGrayRange.Location = new System.Drawing.Point(269, 114);
            this.label_LowGrayRange.Name = "label_LowGrayRange";
            this.label_LowGrayRange.Size = new System.Drawing.Size(79, 21);
            this.label_LowGrayRange.TabIndex = 350;
            this.label_LowGrayRange.Text = "(-64.0~64.0)";
            this.label_LowGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HighGrayRange
            // 
            this.label_HighGrayRange.AutoEllipsis = true;
            this.label_HighGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_HighGrayRange.Location = new System.Drawing.Point(269, 79);
            this.label_HighGrayRange.Name = "label_HighGrayRange";
            this.label_HighGrayRange.Size = new System.Drawing.Size(77, 21);
            this.label_HighGrayRange.TabIndex = 351;
            this.label_HighGrayRange.Text = "(-64.0~64.0)";
            this.label_HighGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MidGrayCompsention
            // 
            this.label_MidGrayCompsention.AutoEllipsis = true;
            this.label_MidGrayCompsention.Location = new System.Drawing.Point(7, 85);
            this.label_MidGrayCompsention.Name = "label_MidGrayCompsention";
            this.label_MidGrayCompsention.Size = new System.Drawing.Size(77, 18);
            this.label_MidGrayCompsention.TabIndex = 237;
            this.label_MidGrayCompsention.Text = "中灰偏色补偿";
            // 
            // label_Frequence
            // 
            this.label_Frequence.AutoEllipsis = true;
            this.label_Frequence.Location = new System.Drawing.Point(187, 6);
            this.label_Frequence.Name = "label_Frequence";
            this.label_Frequence.Size = new System.Drawing.Size(33, 20);
            this.label_Frequence.TabIndex = 406;
            this.label_Frequence.Text = "Hz";
            this.label_Frequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Enabled = false;
            this.textBox_Frame.Location = new System.Drawing.Point(99, 6);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(76, 21);
            this.textBox_Frame.TabIndex = 405;
            this.textBox_Frame.Text = "60";
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(8, 6);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(79, 20);
            this.label_Frame.TabIndex = 404;
            this.label_Frame.Text = "场频:";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_sysClkAndPhase
            // 
            this.numericUpDown_sysClkAndPhase.Location = new System.Drawing.Point(99, 33);
            this.numericUpDown_sysClkAndPhase.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDown_sysClkAndPhase.Name = "numericUpDown_sysClkAndPhase";
            this.numericUpDown_sysClkAndPhase.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_sysClkAndPhase.TabIndex = 442;
            this.numericUpDown_sysClkAndPhase.Value = new decimal(new int[] { 125, 0, 0, 0 });
            // 
            // label_MHz
            // 
            this.label_MHz.AutoEllipsis = true;
            this.label_MHz.Location = new System.Drawing.Point(187, 35);
            this.label_MHz.Name = "label_MHz";
            this.label_MHz.Size = new System.Drawing.Size(33, 20);
            this.label_MHz.TabIndex = 426;
            this.label_MHz.Text = "MHz";
            this.label_MHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(8, 34);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(65, 20);
            this.label_sysClkAndPhase.TabIndex = 424;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FixValueRange
            // 
            this.label_FixValueRange.AutoEllipsis = true;
            this.label_FixValueRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FixValueRange.Location = new System.Drawing.Point(192, 86);
            this.label_FixValueRange.Name = "label_FixValueRange";
            this.label_FixValueRange.Size = new System.Drawing.Size(88, 20);
            this.label_FixValueRange.TabIndex = 467;
            this.label_FixValueRange.Text = "(0~1)";
            this.label_FixValueRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_highNumber
            // 
            this.comboBox_highNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_highNumber.FormattingEnabled = true;
            this.comboBox_highNumber.Location = new System.Drawing.Point(100, 60);
            this.comboBox_highNumber.MaxDropDownItems = 60;
            this.comboBox_highNumber.Name = "comboBox_highNumber";
            this.comboBox_highNumber.Size = new System.Drawing.Size(75, 20);
            this.comboBox_highNumber.TabIndex = 430;
            // 
            // label_highNumber
            // 
            this.label_highNumber.AutoEllipsis = true;
            this.label_highNumber.Location = new System.Drawing.Point(9, 60);
            this.label_highNumber.Name = "label_highNumber";
            this.label_highNumber.Size = new System.Drawing.Size(91, 20);
            this.label_highNumber.TabIndex = 429;
            this.label_highNumber.Text = "模式:";
            this.label_highNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FixValue
            // 
            this.numericUpDown_FixValue.Location = new System.Drawing.Point(99, 86);
            this.numericUpDown_FixValue.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_FixValue.Name = "numericUpDown_FixValue";
            this.numericUpDown_FixValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FixValue.TabIndex = 466;
            this.numericUpDown_FixValue.ValueChanged += new System.EventHandler(this.numericUpDown_FixValue_ValueChanged);
            // 
            // label_DisplayMode
            // 
            this.label_DisplayMode.AutoEllipsis = true;
            this.label_DisplayMode.Location = new System.Drawing.Point(9, 86);
            this.label_DisplayMode.Name = "label_DisplayMode";
            this.label_DisplayMode.Size = new System.Drawing.Size(64, 20);
            this.label_DisplayMode.TabIndex = 465;
            this.label_DisplayMode.Text = "显示模式";
            this.label_DisplayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_StartRefresh
            // 
            this.comboBox_StartRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartRefresh.FormattingEnabled = true;
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(99, 113);
            this.comboBox_StartRefresh.MaxDropDownItems = 60;
            this.comboBox_StartRefresh.Name = "comboBox_StartRefresh";
            this.comboBox_StartRefresh.Size = new System.Drawing.Size(76, 20);
            this.comboBox_StartRefresh.TabIndex = 431;
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.AutoEllipsis = true;
            this.label_StartRefresh.Location = new System.Drawing.Point(8, 113);
            this.label_StartRefresh.Name = "label_StartRefresh";
            this.label_StartRefresh.Size = new System.Drawing.Size(81, 20);
            this.label_StartRefresh.TabIndex = 427;
            this.label_StartRefresh.Text = "起辉刷新率:";
            this.label_StartRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Hz
            // 
            this.label_Hz.AutoEllipsis = true;
            this.label_Hz.Location = new System.Drawing.Point(187, 114);
            this.label_Hz.Name = "label_Hz";
            this.label_Hz.Size = new System.Drawing.Size(33, 20);
            this.label_Hz.TabIndex = 428;
            this.label_Hz.Text = "Hz";
            this.label_Hz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_LS9001HExtend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Extend);
            this.Name = "UC_LS9001HExtend";
            this.Size = new System.Drawing.Size(700, 476);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BVC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GVC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extendParm1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaStep)).EndInit();
            this.label_Gain.ResumeLayout(false);
            this.label_Gain.PerformLayout();
            this.tabPage_Extend.ResumeLayout(false);
            this.tabPage_Extend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DryJointNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PowerOnTime1)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            this.groupBox_AnotherConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GareOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MultiRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_Extend;
        private System.Windows.Forms.TabPage tabPage_Common;
        private System.Windows.Forms.TabPage tabPage_Extend;
        private System.Windows.Forms.GroupBox groupBox_NormalSet;
        private System.Windows.Forms.CheckBox checkBox_GammaParameter;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBrightValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_maxBrightValue;
        private System.Windows.Forms.Panel panel_GammaParan;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaValue;
        private System.Windows.Forms.Label label_GammaModulus9960;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaStep;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.Label label_minGama;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_Frequence;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private System.Windows.Forms.GroupBox groupBox_AnotherConfig;
        private Nova.Control.ComboBoxWithTooltip comboBox_StartRefresh;
        private Nova.Control.ComboBoxWithTooltip comboBox_highNumber;
        private System.Windows.Forms.Label label_highNumber;
        private System.Windows.Forms.Label label_Hz;
        private System.Windows.Forms.Label label_StartRefresh;
        private System.Windows.Forms.Label label_sysClkAndPhase;
        private System.Windows.Forms.Label label_MHz;
        private System.Windows.Forms.Label label_ROScaleRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROScale;
        private System.Windows.Forms.Label label_LowGrayOffsetCompsention;
        private System.Windows.Forms.Label label_LowGrayRange;
        private System.Windows.Forms.Label label_HighGrayRange;
        private System.Windows.Forms.Label label_MidGrayCompsention;
        private System.Windows.Forms.Label label_vol_ra;
        private System.Windows.Forms.Label label_MultiRateRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_MultiRate;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueJumpThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenJumpThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_redJumpThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueJumpTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenJumpTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_redJumpTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_sysClkAndPhase;
        public System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        public System.Windows.Forms.Label label_Conpensate_range;
        public Nova.Control.CrystalButton crystalButton_Conpensate;
        public System.Windows.Forms.Label label_ConpenSation;
        public Nova.Control.CrystalButton crystalButton_SendData;
        public System.Windows.Forms.Label label_PrePullParameterArange;
        public System.Windows.Forms.Label label_PrePullParameter;
        public System.Windows.Forms.NumericUpDown numericUpDownVal2;
        public System.Windows.Forms.NumericUpDown numericUpDownVal1;
        public System.Windows.Forms.NumericUpDown numericUpDownVal0;
        public System.Windows.Forms.Label label_ModePinControlRange;
        public System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlThree;
        public System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlTwo;
        public System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlOne;
        public System.Windows.Forms.Label label_ModePinControl;
        public System.Windows.Forms.Label label_CourrentThresholdVoltageLimit;
        public System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        public System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        public System.Windows.Forms.Label label_CourrentThresholdVoltage;
        public System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        public System.Windows.Forms.Label label_FixValueRange;
        public System.Windows.Forms.Label label_DisplayMode;
        public System.Windows.Forms.NumericUpDown numericUpDown_FixValue;
        private System.Windows.Forms.Label label_presentGainRange;
        private System.Windows.Forms.Label label_presentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_bluePersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenPersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_redPersentGain;
        public System.Windows.Forms.GroupBox label_Gain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_BCurrentGain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_GCurrentGain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_RCurrentGain;
        public System.Windows.Forms.CheckBox checkBox_WhiteBalance;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.HScrollBar hScrollBar_BCurrentGain;
        public System.Windows.Forms.HScrollBar hScrollBar_GCurrentGain;
        public System.Windows.Forms.HScrollBar hScrollBar_RCurrentGain;
        public System.Windows.Forms.CheckBox checkBox_LowPower;
        private System.Windows.Forms.Label label_Inputdirection;
        private Nova.Control.ComboBoxWithTooltip comboBoxWith_rection;
        private System.Windows.Forms.Label label_ROScales;
        private System.Windows.Forms.Label label_RMA;
        private System.Windows.Forms.Label label_GMA;
        private System.Windows.Forms.Label label_BMA;
        public System.Windows.Forms.CheckBox checkBox_PassThrough;
        private System.Windows.Forms.Label label_3DParamRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_3DParam;
        private System.Windows.Forms.Label label_3DParam;
        private System.Windows.Forms.Label label2_gears;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gears;
        private System.Windows.Forms.CheckBox checkBox_Gears;
        private System.Windows.Forms.CheckBox checkBox_CurrentEdit;
        private System.Windows.Forms.Label label_CurrentEdit;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentEdit;
        public System.Windows.Forms.ComboBox comboBox_RGBSort;
        public System.Windows.Forms.Label label_RGBSort;
        public System.Windows.Forms.CheckBox checkBox_volra;
        private System.Windows.Forms.Label label_0_15;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationEn;
        private System.Windows.Forms.Label label_CouplingOptimizationEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_GareOption;
        public System.Windows.Forms.NumericUpDown numericUpDown_PowerOnTime3;
        public System.Windows.Forms.NumericUpDown numericUpDown_PowerOnTime2;
        public System.Windows.Forms.Label label_PowerOnTime;
        public System.Windows.Forms.NumericUpDown numericUpDown_PowerOnTime1;
        public System.Windows.Forms.ComboBox comboBox_DryJoint;
        public System.Windows.Forms.CheckBox checkBox_DryJointEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_DryJointNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_BVC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GVC1;
        private System.Windows.Forms.Label label_extend1;
        private System.Windows.Forms.NumericUpDown numericUpDown_extendParm1;
        private System.Windows.Forms.Label label_extendParm1;
        private System.Windows.Forms.NumericUpDown numericUpDown13;
        private System.Windows.Forms.NumericUpDown numericUpDown14;
        private System.Windows.Forms.Label label_extend6;
        private System.Windows.Forms.NumericUpDown numericUpDown_extendParm6;
        private System.Windows.Forms.Label label_extendParm6;
        private System.Windows.Forms.NumericUpDown numericUpDown10;
        private System.Windows.Forms.NumericUpDown numericUpDown11;
        private System.Windows.Forms.Label label_extend5;
        private System.Windows.Forms.NumericUpDown numericUpDown_extendParm5;
        private System.Windows.Forms.Label label_extendParm5;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        private System.Windows.Forms.Label label_extend4;
        private System.Windows.Forms.NumericUpDown numericUpDown_extendParm4;
        private System.Windows.Forms.Label label_extendParm4;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label_extend3;
        private System.Windows.Forms.NumericUpDown numericUpDown_extendParm3;
        private System.Windows.Forms.Label label_extendParm3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label_extend2;
        private System.Windows.Forms.NumericUpDown numericUpDown_extendParm2;
        private System.Windows.Forms.Label label_extendParm2;
    }
}
