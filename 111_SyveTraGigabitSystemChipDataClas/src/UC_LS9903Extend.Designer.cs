namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9903Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.tabControl_Extend = new System.Windows.Forms.TabControl();
            this.tabPage_Common = new System.Windows.Forms.TabPage();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.groupBox_NormalSet = new System.Windows.Forms.GroupBox();
            this.checkBox_GammaParameter = new System.Windows.Forms.CheckBox();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.label_lowGrayOffsetCompsentionRange = new System.Windows.Forms.Label();
            this.panel_GammaParan = new System.Windows.Forms.Panel();
            this.numericUpDown_GammaValue = new System.Windows.Forms.NumericUpDown();
            this.label_GammaModulus9960 = new System.Windows.Forms.Label();
            this.textBox_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.label_minGama = new System.Windows.Forms.Label();
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.label_contrast = new System.Windows.Forms.Label();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.textBox_contrast = new System.Windows.Forms.TextBox();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.label_LowGrayOffsetCompsention = new System.Windows.Forms.Label();
            this.textBox_redJumpTwo = new System.Windows.Forms.TextBox();
            this.textBox_greenJumpTwo = new System.Windows.Forms.TextBox();
            this.textBox_blueJumpTwo = new System.Windows.Forms.TextBox();
            this.tabPage_Extend = new System.Windows.Forms.TabPage();
            this.label_DoubleClkRange = new System.Windows.Forms.Label();
            this.numericUpDown_DoubleClk = new System.Windows.Forms.NumericUpDown();
            this.label_DoubleClk = new System.Windows.Forms.Label();
            this.lb_GearCurrentRange = new System.Windows.Forms.Label();
            this.lb_GearCurrent = new System.Windows.Forms.Label();
            this.numericUpDown_GearCurrent = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label_presentGain = new System.Windows.Forms.Label();
            this.numericUpDown_bluePersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenPersentGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redPersentGain = new System.Windows.Forms.NumericUpDown();
            this.label_Frequence = new System.Windows.Forms.Label();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.crystalButton_Conpensate = new Nova.Control.CrystalButton();
            this.textBox_Conpensate = new System.Windows.Forms.TextBox();
            this.label_ConpenSation = new System.Windows.Forms.Label();
            this.groupBox_AnotherConfig = new System.Windows.Forms.GroupBox();
            this.label_3dRange = new System.Windows.Forms.Label();
            this.numericUpDown_3DParam = new System.Windows.Forms.NumericUpDown();
            this.label_3DParam = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDown_ModePinControlThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModePinControlTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModePinControlOne = new System.Windows.Forms.NumericUpDown();
            this.label_ModePinControl = new System.Windows.Forms.Label();
            this.label_CourrentThresholdVoltageLimit = new System.Windows.Forms.Label();
            this.numericUpDown_CourrentThresholdVoltageThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CourrentThresholdVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.label_CourrentThresholdVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_CourrentThresholdVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.label_FixValueRange = new System.Windows.Forms.Label();
            this.label_FixValue = new System.Windows.Forms.Label();
            this.label_ROScaleRange = new System.Windows.Forms.Label();
            this.numericUpDown_FixValue = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
            this.label_PrePullParameterArange = new System.Windows.Forms.Label();
            this.label_PrePullParameter = new System.Windows.Forms.Label();
            this.textBox_redJumpFour = new System.Windows.Forms.TextBox();
            this.numericUpDownVal2 = new System.Windows.Forms.NumericUpDown();
            this.textBox_greenJumpFour = new System.Windows.Forms.TextBox();
            this.numericUpDownVal1 = new System.Windows.Forms.NumericUpDown();
            this.textBox_blueJumpFour = new System.Windows.Forms.TextBox();
            this.label_LowGrayCompsention = new System.Windows.Forms.Label();
            this.numericUpDownVal0 = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayRange = new System.Windows.Forms.Label();
            this.comboBox_StartRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.label_HighGrayRange = new System.Windows.Forms.Label();
            this.comboBox_highNumber = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RGBSort = new System.Windows.Forms.ComboBox();
            this.label_highNumber = new System.Windows.Forms.Label();
            this.label_HighGrayCompsention = new System.Windows.Forms.Label();
            this.label_Hz = new System.Windows.Forms.Label();
            this.label_RGBSort = new System.Windows.Forms.Label();
            this.textBox_blueCompsention = new System.Windows.Forms.TextBox();
            this.textBox_redCompsention = new System.Windows.Forms.TextBox();
            this.label_StartRefresh = new System.Windows.Forms.Label();
            this.textBox_greenCompsention = new System.Windows.Forms.TextBox();
            this.textBox_sysClkAndPhase = new System.Windows.Forms.TextBox();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.label_MHz = new System.Windows.Forms.Label();
            this.crystalButton_LoadTestData = new Nova.Control.CrystalButton();
            this.checkBox_PassThrough = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ROScale = new System.Windows.Forms.NumericUpDown();
            this.label_ROScale = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            this.tabPage_Extend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DoubleClk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GearCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).BeginInit();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Controls.Add(this.tabPage_Common);
            this.tabControl_Extend.Controls.Add(this.tabPage_Extend);
            this.tabControl_Extend.Location = new System.Drawing.Point(12, 10);
            this.tabControl_Extend.Name = "tabControl_Extend";
            this.tabControl_Extend.SelectedIndex = 0;
            this.tabControl_Extend.Size = new System.Drawing.Size(648, 504);
            this.tabControl_Extend.TabIndex = 313;
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Controls.Add(this.uC_ChipCurrentGain1);
            this.tabPage_Common.Controls.Add(this.groupBox_NormalSet);
            this.tabPage_Common.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Common.Name = "tabPage_Common";
            this.tabPage_Common.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Common.Size = new System.Drawing.Size(640, 478);
            this.tabPage_Common.TabIndex = 0;
            this.tabPage_Common.Text = "常规";
            this.tabPage_Common.UseVisualStyleBackColor = true;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(6, 271);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(615, 149);
            this.uC_ChipCurrentGain1.TabIndex = 281;
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.checkBox_GammaParameter);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label14);
            this.groupBox_NormalSet.Controls.Add(this.label_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label_lowGrayOffsetCompsentionRange);
            this.groupBox_NormalSet.Controls.Add(this.panel_GammaParan);
            this.groupBox_NormalSet.Controls.Add(this.label_LowGrayOffsetCompsention);
            this.groupBox_NormalSet.Controls.Add(this.textBox_redJumpTwo);
            this.groupBox_NormalSet.Controls.Add(this.textBox_greenJumpTwo);
            this.groupBox_NormalSet.Controls.Add(this.textBox_blueJumpTwo);
            this.groupBox_NormalSet.Location = new System.Drawing.Point(6, 6);
            this.groupBox_NormalSet.Name = "groupBox_NormalSet";
            this.groupBox_NormalSet.Size = new System.Drawing.Size(598, 259);
            this.groupBox_NormalSet.TabIndex = 252;
            this.groupBox_NormalSet.TabStop = false;
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.AutoSize = true;
            this.checkBox_GammaParameter.Location = new System.Drawing.Point(10, 77);
            this.checkBox_GammaParameter.Name = "checkBox_GammaParameter";
            this.checkBox_GammaParameter.Size = new System.Drawing.Size(72, 16);
            this.checkBox_GammaParameter.TabIndex = 352;
            this.checkBox_GammaParameter.Text = "伽马参数";
            this.checkBox_GammaParameter.UseVisualStyleBackColor = true;
            this.checkBox_GammaParameter.CheckedChanged += new System.EventHandler(this.checkBox_GammaParameter_CheckedChanged);
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(133, 46);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 353;
            this.numericUpDown_maxBrightValue.ValueChanged += new System.EventHandler(this.numericUpDown_maxBrightValue_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(215, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 352;
            this.label14.Text = "%";
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.AutoEllipsis = true;
            this.label_maxBrightValue.Location = new System.Drawing.Point(9, 49);
            this.label_maxBrightValue.Name = "label_maxBrightValue";
            this.label_maxBrightValue.Size = new System.Drawing.Size(85, 20);
            this.label_maxBrightValue.TabIndex = 351;
            this.label_maxBrightValue.Text = "最大亮度：";
            // 
            // label_lowGrayOffsetCompsentionRange
            // 
            this.label_lowGrayOffsetCompsentionRange.AutoEllipsis = true;
            this.label_lowGrayOffsetCompsentionRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lowGrayOffsetCompsentionRange.Location = new System.Drawing.Point(412, 16);
            this.label_lowGrayOffsetCompsentionRange.Name = "label_lowGrayOffsetCompsentionRange";
            this.label_lowGrayOffsetCompsentionRange.Size = new System.Drawing.Size(83, 21);
            this.label_lowGrayOffsetCompsentionRange.TabIndex = 349;
            this.label_lowGrayOffsetCompsentionRange.Text = "(-64.0~64.0)";
            this.label_lowGrayOffsetCompsentionRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lowGrayOffsetCompsentionRange.Visible = false;
            // 
            // panel_GammaParan
            // 
            this.panel_GammaParan.BackColor = System.Drawing.Color.White;
            this.panel_GammaParan.Controls.Add(this.numericUpDown_GammaValue);
            this.panel_GammaParan.Controls.Add(this.label_GammaModulus9960);
            this.panel_GammaParan.Controls.Add(this.textBox_GammaStep);
            this.panel_GammaParan.Controls.Add(this.textBox_minGama);
            this.panel_GammaParan.Controls.Add(this.label_minGama);
            this.panel_GammaParan.Controls.Add(this.crystalButton_DefaultGamma);
            this.panel_GammaParan.Controls.Add(this.label_contrast);
            this.panel_GammaParan.Controls.Add(this.textBox_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_MaxGama);
            this.panel_GammaParan.Controls.Add(this.textBox_contrast);
            this.panel_GammaParan.Controls.Add(this.label_GammaStep);
            this.panel_GammaParan.Location = new System.Drawing.Point(6, 99);
            this.panel_GammaParan.Name = "panel_GammaParan";
            this.panel_GammaParan.Size = new System.Drawing.Size(489, 135);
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
            this.numericUpDown_GammaValue.ValueChanged += new System.EventHandler(this.numericUpDown_GammaValue_ValueChanged);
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
            // textBox_GammaStep
            // 
            this.textBox_GammaStep.Location = new System.Drawing.Point(129, 64);
            this.textBox_GammaStep.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.textBox_GammaStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.textBox_GammaStep.Name = "textBox_GammaStep";
            this.textBox_GammaStep.Size = new System.Drawing.Size(75, 21);
            this.textBox_GammaStep.TabIndex = 345;
            this.textBox_GammaStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.textBox_GammaStep.ValueChanged += new System.EventHandler(this.textBox_GammaStep_ValueChanged);
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(129, 9);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(75, 21);
            this.textBox_minGama.TabIndex = 340;
            this.textBox_minGama.TextChanged += new System.EventHandler(this.textBox_minGama_TextChanged);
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
            this.crystalButton_DefaultGamma.Click += new System.EventHandler(this.crystalButton_DefaultGamma_Click);
            // 
            // label_contrast
            // 
            this.label_contrast.AutoEllipsis = true;
            this.label_contrast.Location = new System.Drawing.Point(279, 64);
            this.label_contrast.Name = "label_contrast";
            this.label_contrast.Size = new System.Drawing.Size(71, 20);
            this.label_contrast.TabIndex = 347;
            this.label_contrast.Text = "对比度:";
            this.label_contrast.Visible = false;
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(129, 37);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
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
            // textBox_contrast
            // 
            this.textBox_contrast.Enabled = false;
            this.textBox_contrast.Location = new System.Drawing.Point(356, 61);
            this.textBox_contrast.Name = "textBox_contrast";
            this.textBox_contrast.Size = new System.Drawing.Size(75, 21);
            this.textBox_contrast.TabIndex = 346;
            this.textBox_contrast.Visible = false;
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
            // label_LowGrayOffsetCompsention
            // 
            this.label_LowGrayOffsetCompsention.AutoEllipsis = true;
            this.label_LowGrayOffsetCompsention.Location = new System.Drawing.Point(8, 17);
            this.label_LowGrayOffsetCompsention.Name = "label_LowGrayOffsetCompsention";
            this.label_LowGrayOffsetCompsention.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayOffsetCompsention.TabIndex = 235;
            this.label_LowGrayOffsetCompsention.Text = "低灰偏色补偿";
            this.label_LowGrayOffsetCompsention.Visible = false;
            // 
            // textBox_redJumpTwo
            // 
            this.textBox_redJumpTwo.Location = new System.Drawing.Point(133, 16);
            this.textBox_redJumpTwo.Name = "textBox_redJumpTwo";
            this.textBox_redJumpTwo.Size = new System.Drawing.Size(75, 21);
            this.textBox_redJumpTwo.TabIndex = 109;
            this.textBox_redJumpTwo.Visible = false;
            this.textBox_redJumpTwo.TextChanged += new System.EventHandler(this.textBox_redJumpTwo_TextChanged);
            this.textBox_redJumpTwo.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_greenJumpTwo
            // 
            this.textBox_greenJumpTwo.AcceptsReturn = true;
            this.textBox_greenJumpTwo.Location = new System.Drawing.Point(230, 17);
            this.textBox_greenJumpTwo.Name = "textBox_greenJumpTwo";
            this.textBox_greenJumpTwo.Size = new System.Drawing.Size(75, 21);
            this.textBox_greenJumpTwo.TabIndex = 111;
            this.textBox_greenJumpTwo.Visible = false;
            this.textBox_greenJumpTwo.TextChanged += new System.EventHandler(this.textBox_greenJumpTwo_TextChanged);
            this.textBox_greenJumpTwo.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_blueJumpTwo
            // 
            this.textBox_blueJumpTwo.Location = new System.Drawing.Point(328, 17);
            this.textBox_blueJumpTwo.Name = "textBox_blueJumpTwo";
            this.textBox_blueJumpTwo.Size = new System.Drawing.Size(75, 21);
            this.textBox_blueJumpTwo.TabIndex = 113;
            this.textBox_blueJumpTwo.Visible = false;
            this.textBox_blueJumpTwo.TextChanged += new System.EventHandler(this.textBox_blueJumpTwo_TextChanged);
            this.textBox_blueJumpTwo.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Controls.Add(this.label_DoubleClkRange);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_DoubleClk);
            this.tabPage_Extend.Controls.Add(this.label_DoubleClk);
            this.tabPage_Extend.Controls.Add(this.lb_GearCurrentRange);
            this.tabPage_Extend.Controls.Add(this.lb_GearCurrent);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_GearCurrent);
            this.tabPage_Extend.Controls.Add(this.label3);
            this.tabPage_Extend.Controls.Add(this.label_presentGain);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_bluePersentGain);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_greenPersentGain);
            this.tabPage_Extend.Controls.Add(this.numericUpDown_redPersentGain);
            this.tabPage_Extend.Controls.Add(this.label_Frequence);
            this.tabPage_Extend.Controls.Add(this.textBox_Frame);
            this.tabPage_Extend.Controls.Add(this.label_Frame);
            this.tabPage_Extend.Controls.Add(this.crystalButton_Conpensate);
            this.tabPage_Extend.Controls.Add(this.textBox_Conpensate);
            this.tabPage_Extend.Controls.Add(this.label_ConpenSation);
            this.tabPage_Extend.Controls.Add(this.groupBox_AnotherConfig);
            this.tabPage_Extend.Controls.Add(this.checkBox_PassThrough);
            this.tabPage_Extend.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Extend.Name = "tabPage_Extend";
            this.tabPage_Extend.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Extend.Size = new System.Drawing.Size(640, 478);
            this.tabPage_Extend.TabIndex = 1;
            this.tabPage_Extend.Text = "高级";
            this.tabPage_Extend.UseVisualStyleBackColor = true;
            // 
            // label_DoubleClkRange
            // 
            this.label_DoubleClkRange.AutoSize = true;
            this.label_DoubleClkRange.Location = new System.Drawing.Point(185, 137);
            this.label_DoubleClkRange.Name = "label_DoubleClkRange";
            this.label_DoubleClkRange.Size = new System.Drawing.Size(41, 12);
            this.label_DoubleClkRange.TabIndex = 414;
            this.label_DoubleClkRange.Text = "(0~15)";
            // 
            // numericUpDown_DoubleClk
            // 
            this.numericUpDown_DoubleClk.Location = new System.Drawing.Point(101, 133);
            this.numericUpDown_DoubleClk.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_DoubleClk.Name = "numericUpDown_DoubleClk";
            this.numericUpDown_DoubleClk.Size = new System.Drawing.Size(74, 21);
            this.numericUpDown_DoubleClk.TabIndex = 413;
            this.numericUpDown_DoubleClk.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_DoubleClk.ValueChanged += new System.EventHandler(this.numericUpDown_DoubleClk_ValueChanged);
            // 
            // label_DoubleClk
            // 
            this.label_DoubleClk.AutoEllipsis = true;
            this.label_DoubleClk.Location = new System.Drawing.Point(6, 133);
            this.label_DoubleClk.Name = "label_DoubleClk";
            this.label_DoubleClk.Size = new System.Drawing.Size(79, 20);
            this.label_DoubleClk.TabIndex = 412;
            this.label_DoubleClk.Text = "双时钟";
            this.label_DoubleClk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GearCurrentRange
            // 
            this.lb_GearCurrentRange.AutoEllipsis = true;
            this.lb_GearCurrentRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_GearCurrentRange.Location = new System.Drawing.Point(185, 71);
            this.lb_GearCurrentRange.Name = "lb_GearCurrentRange";
            this.lb_GearCurrentRange.Size = new System.Drawing.Size(72, 20);
            this.lb_GearCurrentRange.TabIndex = 411;
            this.lb_GearCurrentRange.Text = "(0~7)";
            this.lb_GearCurrentRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GearCurrent
            // 
            this.lb_GearCurrent.AutoEllipsis = true;
            this.lb_GearCurrent.Location = new System.Drawing.Point(6, 71);
            this.lb_GearCurrent.Name = "lb_GearCurrent";
            this.lb_GearCurrent.Size = new System.Drawing.Size(79, 20);
            this.lb_GearCurrent.TabIndex = 409;
            this.lb_GearCurrent.Text = "档位电流";
            this.lb_GearCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GearCurrent
            // 
            this.numericUpDown_GearCurrent.Location = new System.Drawing.Point(100, 71);
            this.numericUpDown_GearCurrent.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GearCurrent.Name = "numericUpDown_GearCurrent";
            this.numericUpDown_GearCurrent.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_GearCurrent.TabIndex = 410;
            this.numericUpDown_GearCurrent.ValueChanged += new System.EventHandler(this.numericUpDown_GearCurrent_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 408;
            this.label3.Text = "(0~100)";
            // 
            // label_presentGain
            // 
            this.label_presentGain.AutoEllipsis = true;
            this.label_presentGain.Location = new System.Drawing.Point(6, 102);
            this.label_presentGain.Name = "label_presentGain";
            this.label_presentGain.Size = new System.Drawing.Size(79, 20);
            this.label_presentGain.TabIndex = 407;
            this.label_presentGain.Text = "预下拉电流";
            this.label_presentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bluePersentGain
            // 
            this.numericUpDown_bluePersentGain.Location = new System.Drawing.Point(199, 102);
            this.numericUpDown_bluePersentGain.Name = "numericUpDown_bluePersentGain";
            this.numericUpDown_bluePersentGain.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_bluePersentGain.TabIndex = 406;
            this.numericUpDown_bluePersentGain.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown_bluePersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_bluePersentGain_ValueChanged);
            // 
            // numericUpDown_greenPersentGain
            // 
            this.numericUpDown_greenPersentGain.Location = new System.Drawing.Point(149, 102);
            this.numericUpDown_greenPersentGain.Name = "numericUpDown_greenPersentGain";
            this.numericUpDown_greenPersentGain.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenPersentGain.TabIndex = 405;
            this.numericUpDown_greenPersentGain.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown_greenPersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_greenPersentGain_ValueChanged);
            // 
            // numericUpDown_redPersentGain
            // 
            this.numericUpDown_redPersentGain.Location = new System.Drawing.Point(100, 102);
            this.numericUpDown_redPersentGain.Name = "numericUpDown_redPersentGain";
            this.numericUpDown_redPersentGain.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redPersentGain.TabIndex = 404;
            this.numericUpDown_redPersentGain.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown_redPersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_redPersentGain_ValueChanged);
            // 
            // label_Frequence
            // 
            this.label_Frequence.AutoEllipsis = true;
            this.label_Frequence.Location = new System.Drawing.Point(189, 9);
            this.label_Frequence.Name = "label_Frequence";
            this.label_Frequence.Size = new System.Drawing.Size(33, 20);
            this.label_Frequence.TabIndex = 403;
            this.label_Frequence.Text = "Hz";
            this.label_Frequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(101, 9);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(76, 21);
            this.textBox_Frame.TabIndex = 402;
            this.textBox_Frame.Text = "60";
            this.textBox_Frame.TextChanged += new System.EventHandler(this.textBox_Frame_TextChanged);
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(6, 9);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(79, 20);
            this.label_Frame.TabIndex = 401;
            this.label_Frame.Text = "场频:";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_Conpensate.Location = new System.Drawing.Point(194, 40);
            this.crystalButton_Conpensate.Name = "crystalButton_Conpensate";
            this.crystalButton_Conpensate.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Conpensate.TabIndex = 400;
            this.crystalButton_Conpensate.Text = "默认";
            this.crystalButton_Conpensate.Transparency = 50;
            this.crystalButton_Conpensate.UseVisualStyleBackColor = false;
            this.crystalButton_Conpensate.Click += new System.EventHandler(this.crystalButton_Conpensate_Click);
            // 
            // textBox_Conpensate
            // 
            this.textBox_Conpensate.Location = new System.Drawing.Point(101, 40);
            this.textBox_Conpensate.Name = "textBox_Conpensate";
            this.textBox_Conpensate.Size = new System.Drawing.Size(76, 21);
            this.textBox_Conpensate.TabIndex = 399;
            this.textBox_Conpensate.TextChanged += new System.EventHandler(this.textBox_Conpensate_TextChanged);
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.AutoEllipsis = true;
            this.label_ConpenSation.Location = new System.Drawing.Point(6, 40);
            this.label_ConpenSation.Name = "label_ConpenSation";
            this.label_ConpenSation.Size = new System.Drawing.Size(79, 20);
            this.label_ConpenSation.TabIndex = 398;
            this.label_ConpenSation.Text = "补偿";
            this.label_ConpenSation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.label_3dRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label_3DParam);
            this.groupBox_AnotherConfig.Controls.Add(this.label15);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ModePinControlOne);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ModePinControl);
            this.groupBox_AnotherConfig.Controls.Add(this.label_CourrentThresholdVoltageLimit);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.label_CourrentThresholdVoltage);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_CourrentThresholdVoltageOne);
            this.groupBox_AnotherConfig.Controls.Add(this.label_FixValueRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_FixValue);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScaleRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_FixValue);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_LowPower);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameterArange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameter);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_redJumpFour);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal2);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_greenJumpFour);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal1);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_blueJumpFour);
            this.groupBox_AnotherConfig.Controls.Add(this.label_LowGrayCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal0);
            this.groupBox_AnotherConfig.Controls.Add(this.label_LowGrayRange);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.label_HighGrayRange);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_RGBSort);
            this.groupBox_AnotherConfig.Controls.Add(this.label_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.label_HighGrayCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Hz);
            this.groupBox_AnotherConfig.Controls.Add(this.label_RGBSort);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_blueCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_redCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.label_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_greenCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MHz);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_LoadTestData);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ROScale);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScale);
            this.groupBox_AnotherConfig.Location = new System.Drawing.Point(300, 7);
            this.groupBox_AnotherConfig.Name = "groupBox_AnotherConfig";
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(331, 463);
            this.groupBox_AnotherConfig.TabIndex = 314;
            this.groupBox_AnotherConfig.TabStop = false;
            this.groupBox_AnotherConfig.Text = "其它配置";
            this.groupBox_AnotherConfig.Visible = false;
            // 
            // label_3dRange
            // 
            this.label_3dRange.AutoEllipsis = true;
            this.label_3dRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_3dRange.Location = new System.Drawing.Point(180, 323);
            this.label_3dRange.Name = "label_3dRange";
            this.label_3dRange.Size = new System.Drawing.Size(54, 20);
            this.label_3dRange.TabIndex = 400;
            this.label_3dRange.Text = "(0~4559)";
            this.label_3dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_3DParam
            // 
            this.numericUpDown_3DParam.Location = new System.Drawing.Point(99, 323);
            this.numericUpDown_3DParam.Maximum = new decimal(new int[] { 4559, 0, 0, 0 });
            this.numericUpDown_3DParam.Name = "numericUpDown_3DParam";
            this.numericUpDown_3DParam.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_3DParam.TabIndex = 399;
            this.numericUpDown_3DParam.ValueChanged += new System.EventHandler(this.numericUpDown_3DParam_ValueChanged);
            // 
            // label_3DParam
            // 
            this.label_3DParam.AutoEllipsis = true;
            this.label_3DParam.Location = new System.Drawing.Point(5, 323);
            this.label_3DParam.Name = "label_3DParam";
            this.label_3DParam.Size = new System.Drawing.Size(77, 20);
            this.label_3DParam.TabIndex = 398;
            this.label_3DParam.Text = "3D参数";
            this.label_3DParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Location = new System.Drawing.Point(249, 388);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 20);
            this.label15.TabIndex = 394;
            this.label15.Text = "(0~3)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ModePinControlThree
            // 
            this.numericUpDown_ModePinControlThree.Location = new System.Drawing.Point(198, 388);
            this.numericUpDown_ModePinControlThree.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ModePinControlThree.Name = "numericUpDown_ModePinControlThree";
            this.numericUpDown_ModePinControlThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ModePinControlThree.TabIndex = 393;
            this.numericUpDown_ModePinControlThree.ValueChanged += new System.EventHandler(this.numericUpDown_ModePinControlThree_ValueChanged);
            // 
            // numericUpDown_ModePinControlTwo
            // 
            this.numericUpDown_ModePinControlTwo.Location = new System.Drawing.Point(147, 389);
            this.numericUpDown_ModePinControlTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ModePinControlTwo.Name = "numericUpDown_ModePinControlTwo";
            this.numericUpDown_ModePinControlTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ModePinControlTwo.TabIndex = 392;
            this.numericUpDown_ModePinControlTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ModePinControlTwo_ValueChanged);
            // 
            // numericUpDown_ModePinControlOne
            // 
            this.numericUpDown_ModePinControlOne.Location = new System.Drawing.Point(99, 388);
            this.numericUpDown_ModePinControlOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ModePinControlOne.Name = "numericUpDown_ModePinControlOne";
            this.numericUpDown_ModePinControlOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ModePinControlOne.TabIndex = 391;
            this.numericUpDown_ModePinControlOne.ValueChanged += new System.EventHandler(this.numericUpDown_ModePinControlOne_ValueChanged);
            // 
            // label_ModePinControl
            // 
            this.label_ModePinControl.AutoEllipsis = true;
            this.label_ModePinControl.Location = new System.Drawing.Point(5, 387);
            this.label_ModePinControl.Name = "label_ModePinControl";
            this.label_ModePinControl.Size = new System.Drawing.Size(83, 20);
            this.label_ModePinControl.TabIndex = 390;
            this.label_ModePinControl.Text = "模式管脚控制";
            this.label_ModePinControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CourrentThresholdVoltageLimit
            // 
            this.label_CourrentThresholdVoltageLimit.AutoEllipsis = true;
            this.label_CourrentThresholdVoltageLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_CourrentThresholdVoltageLimit.Location = new System.Drawing.Point(248, 356);
            this.label_CourrentThresholdVoltageLimit.Name = "label_CourrentThresholdVoltageLimit";
            this.label_CourrentThresholdVoltageLimit.Size = new System.Drawing.Size(42, 20);
            this.label_CourrentThresholdVoltageLimit.TabIndex = 389;
            this.label_CourrentThresholdVoltageLimit.Text = "(0~3)";
            this.label_CourrentThresholdVoltageLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageThree
            // 
            this.numericUpDown_CourrentThresholdVoltageThree.Enabled = false;
            this.numericUpDown_CourrentThresholdVoltageThree.Location = new System.Drawing.Point(197, 356);
            this.numericUpDown_CourrentThresholdVoltageThree.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CourrentThresholdVoltageThree.Name = "numericUpDown_CourrentThresholdVoltageThree";
            this.numericUpDown_CourrentThresholdVoltageThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_CourrentThresholdVoltageThree.TabIndex = 388;
            this.numericUpDown_CourrentThresholdVoltageThree.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageThree_ValueChanged);
            // 
            // numericUpDown_CourrentThresholdVoltageTwo
            // 
            this.numericUpDown_CourrentThresholdVoltageTwo.Enabled = false;
            this.numericUpDown_CourrentThresholdVoltageTwo.Location = new System.Drawing.Point(147, 356);
            this.numericUpDown_CourrentThresholdVoltageTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CourrentThresholdVoltageTwo.Name = "numericUpDown_CourrentThresholdVoltageTwo";
            this.numericUpDown_CourrentThresholdVoltageTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_CourrentThresholdVoltageTwo.TabIndex = 387;
            this.numericUpDown_CourrentThresholdVoltageTwo.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageTwo_ValueChanged);
            // 
            // label_CourrentThresholdVoltage
            // 
            this.label_CourrentThresholdVoltage.AutoEllipsis = true;
            this.label_CourrentThresholdVoltage.Location = new System.Drawing.Point(5, 354);
            this.label_CourrentThresholdVoltage.Name = "label_CourrentThresholdVoltage";
            this.label_CourrentThresholdVoltage.Size = new System.Drawing.Size(83, 20);
            this.label_CourrentThresholdVoltage.TabIndex = 385;
            this.label_CourrentThresholdVoltage.Text = "恒流阈值电压";
            this.label_CourrentThresholdVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageOne
            // 
            this.numericUpDown_CourrentThresholdVoltageOne.Location = new System.Drawing.Point(99, 356);
            this.numericUpDown_CourrentThresholdVoltageOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CourrentThresholdVoltageOne.Name = "numericUpDown_CourrentThresholdVoltageOne";
            this.numericUpDown_CourrentThresholdVoltageOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_CourrentThresholdVoltageOne.TabIndex = 386;
            this.numericUpDown_CourrentThresholdVoltageOne.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageOne_ValueChanged);
            // 
            // label_FixValueRange
            // 
            this.label_FixValueRange.AutoEllipsis = true;
            this.label_FixValueRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FixValueRange.Location = new System.Drawing.Point(186, 51);
            this.label_FixValueRange.Name = "label_FixValueRange";
            this.label_FixValueRange.Size = new System.Drawing.Size(72, 20);
            this.label_FixValueRange.TabIndex = 379;
            this.label_FixValueRange.Text = "(-16~16)";
            this.label_FixValueRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FixValue
            // 
            this.label_FixValue.AutoEllipsis = true;
            this.label_FixValue.Location = new System.Drawing.Point(9, 51);
            this.label_FixValue.Name = "label_FixValue";
            this.label_FixValue.Size = new System.Drawing.Size(77, 23);
            this.label_FixValue.TabIndex = 214;
            this.label_FixValue.Text = "修正值";
            this.label_FixValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ROScaleRange
            // 
            this.label_ROScaleRange.AutoEllipsis = true;
            this.label_ROScaleRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ROScaleRange.Location = new System.Drawing.Point(182, 21);
            this.label_ROScaleRange.Name = "label_ROScaleRange";
            this.label_ROScaleRange.Size = new System.Drawing.Size(72, 20);
            this.label_ROScaleRange.TabIndex = 383;
            this.label_ROScaleRange.Text = "(1.0~8.0)";
            this.label_ROScaleRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FixValue
            // 
            this.numericUpDown_FixValue.Location = new System.Drawing.Point(100, 51);
            this.numericUpDown_FixValue.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_FixValue.Minimum = new decimal(new int[] { 16, 0, 0, -2147483648 });
            this.numericUpDown_FixValue.Name = "numericUpDown_FixValue";
            this.numericUpDown_FixValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FixValue.TabIndex = 215;
            this.numericUpDown_FixValue.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_FixValue.ValueChanged += new System.EventHandler(this.numericUpDown_FixValue_ValueChanged);
            // 
            // checkBox_LowPower
            // 
            this.checkBox_LowPower.AutoEllipsis = true;
            this.checkBox_LowPower.Location = new System.Drawing.Point(100, 428);
            this.checkBox_LowPower.Name = "checkBox_LowPower";
            this.checkBox_LowPower.Size = new System.Drawing.Size(60, 20);
            this.checkBox_LowPower.TabIndex = 382;
            this.checkBox_LowPower.Text = "低功耗";
            this.checkBox_LowPower.UseVisualStyleBackColor = true;
            this.checkBox_LowPower.CheckedChanged += new System.EventHandler(this.checkBox_LowPower_CheckedChanged);
            // 
            // label_PrePullParameterArange
            // 
            this.label_PrePullParameterArange.AutoEllipsis = true;
            this.label_PrePullParameterArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_PrePullParameterArange.Location = new System.Drawing.Point(250, 198);
            this.label_PrePullParameterArange.Name = "label_PrePullParameterArange";
            this.label_PrePullParameterArange.Size = new System.Drawing.Size(52, 20);
            this.label_PrePullParameterArange.TabIndex = 378;
            this.label_PrePullParameterArange.Text = "(0~3)";
            this.label_PrePullParameterArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.AutoEllipsis = true;
            this.label_PrePullParameter.Location = new System.Drawing.Point(5, 198);
            this.label_PrePullParameter.Name = "label_PrePullParameter";
            this.label_PrePullParameter.Size = new System.Drawing.Size(77, 20);
            this.label_PrePullParameter.TabIndex = 377;
            this.label_PrePullParameter.Text = "预下拉参数";
            this.label_PrePullParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_redJumpFour
            // 
            this.textBox_redJumpFour.Location = new System.Drawing.Point(99, 261);
            this.textBox_redJumpFour.Name = "textBox_redJumpFour";
            this.textBox_redJumpFour.Size = new System.Drawing.Size(44, 21);
            this.textBox_redJumpFour.TabIndex = 221;
            this.textBox_redJumpFour.TextChanged += new System.EventHandler(this.textBox_redJumpFour_TextChanged);
            this.textBox_redJumpFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // numericUpDownVal2
            // 
            this.numericUpDownVal2.Location = new System.Drawing.Point(199, 198);
            this.numericUpDownVal2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownVal2.Name = "numericUpDownVal2";
            this.numericUpDownVal2.Size = new System.Drawing.Size(46, 21);
            this.numericUpDownVal2.TabIndex = 376;
            this.numericUpDownVal2.ValueChanged += new System.EventHandler(this.numericUpDownVal2_ValueChanged);
            // 
            // textBox_greenJumpFour
            // 
            this.textBox_greenJumpFour.Location = new System.Drawing.Point(150, 261);
            this.textBox_greenJumpFour.Name = "textBox_greenJumpFour";
            this.textBox_greenJumpFour.Size = new System.Drawing.Size(43, 21);
            this.textBox_greenJumpFour.TabIndex = 224;
            this.textBox_greenJumpFour.TextChanged += new System.EventHandler(this.textBox_greenJumpFour_TextChanged);
            this.textBox_greenJumpFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // numericUpDownVal1
            // 
            this.numericUpDownVal1.Location = new System.Drawing.Point(150, 198);
            this.numericUpDownVal1.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownVal1.Name = "numericUpDownVal1";
            this.numericUpDownVal1.Size = new System.Drawing.Size(43, 21);
            this.numericUpDownVal1.TabIndex = 375;
            this.numericUpDownVal1.ValueChanged += new System.EventHandler(this.numericUpDownVal1_ValueChanged);
            // 
            // textBox_blueJumpFour
            // 
            this.textBox_blueJumpFour.Location = new System.Drawing.Point(199, 261);
            this.textBox_blueJumpFour.Name = "textBox_blueJumpFour";
            this.textBox_blueJumpFour.Size = new System.Drawing.Size(46, 21);
            this.textBox_blueJumpFour.TabIndex = 227;
            this.textBox_blueJumpFour.TextChanged += new System.EventHandler(this.textBox_blueJumpFour_TextChanged);
            this.textBox_blueJumpFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_LowGrayCompsention
            // 
            this.label_LowGrayCompsention.AutoEllipsis = true;
            this.label_LowGrayCompsention.Location = new System.Drawing.Point(5, 265);
            this.label_LowGrayCompsention.Name = "label_LowGrayCompsention";
            this.label_LowGrayCompsention.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayCompsention.TabIndex = 236;
            this.label_LowGrayCompsention.Text = "低灰灰阶补偿";
            // 
            // numericUpDownVal0
            // 
            this.numericUpDownVal0.Location = new System.Drawing.Point(99, 198);
            this.numericUpDownVal0.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownVal0.Name = "numericUpDownVal0";
            this.numericUpDownVal0.Size = new System.Drawing.Size(44, 21);
            this.numericUpDownVal0.TabIndex = 374;
            this.numericUpDownVal0.ValueChanged += new System.EventHandler(this.numericUpDownVal0_ValueChanged);
            // 
            // label_LowGrayRange
            // 
            this.label_LowGrayRange.AutoEllipsis = true;
            this.label_LowGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LowGrayRange.Location = new System.Drawing.Point(250, 261);
            this.label_LowGrayRange.Name = "label_LowGrayRange";
            this.label_LowGrayRange.Size = new System.Drawing.Size(79, 21);
            this.label_LowGrayRange.TabIndex = 350;
            this.label_LowGrayRange.Text = "(-64.0~64.0)";
            this.label_LowGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_StartRefresh
            // 
            this.comboBox_StartRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartRefresh.FormattingEnabled = true;
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(100, 138);
            this.comboBox_StartRefresh.MaxDropDownItems = 60;
            this.comboBox_StartRefresh.Name = "comboBox_StartRefresh";
            this.comboBox_StartRefresh.Size = new System.Drawing.Size(76, 20);
            this.comboBox_StartRefresh.TabIndex = 354;
            this.comboBox_StartRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_StartRefresh_SelectedIndexChanged);
            // 
            // label_HighGrayRange
            // 
            this.label_HighGrayRange.AutoEllipsis = true;
            this.label_HighGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_HighGrayRange.Location = new System.Drawing.Point(250, 229);
            this.label_HighGrayRange.Name = "label_HighGrayRange";
            this.label_HighGrayRange.Size = new System.Drawing.Size(77, 21);
            this.label_HighGrayRange.TabIndex = 351;
            this.label_HighGrayRange.Text = "(-64.0~64.0)";
            this.label_HighGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_highNumber
            // 
            this.comboBox_highNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_highNumber.FormattingEnabled = true;
            this.comboBox_highNumber.Location = new System.Drawing.Point(100, 107);
            this.comboBox_highNumber.MaxDropDownItems = 60;
            this.comboBox_highNumber.Name = "comboBox_highNumber";
            this.comboBox_highNumber.Size = new System.Drawing.Size(75, 20);
            this.comboBox_highNumber.TabIndex = 353;
            this.comboBox_highNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_highNumber_SelectedIndexChanged);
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
            this.comboBox_RGBSort.Location = new System.Drawing.Point(99, 292);
            this.comboBox_RGBSort.Name = "comboBox_RGBSort";
            this.comboBox_RGBSort.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RGBSort.TabIndex = 345;
            this.comboBox_RGBSort.SelectedIndexChanged += new System.EventHandler(this.comboBox_RGBSort_SelectedIndexChanged);
            // 
            // label_highNumber
            // 
            this.label_highNumber.AutoEllipsis = true;
            this.label_highNumber.Location = new System.Drawing.Point(9, 107);
            this.label_highNumber.Name = "label_highNumber";
            this.label_highNumber.Size = new System.Drawing.Size(91, 20);
            this.label_highNumber.TabIndex = 352;
            this.label_highNumber.Text = "模式:";
            this.label_highNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HighGrayCompsention
            // 
            this.label_HighGrayCompsention.AutoEllipsis = true;
            this.label_HighGrayCompsention.Location = new System.Drawing.Point(5, 232);
            this.label_HighGrayCompsention.Name = "label_HighGrayCompsention";
            this.label_HighGrayCompsention.Size = new System.Drawing.Size(77, 18);
            this.label_HighGrayCompsention.TabIndex = 237;
            this.label_HighGrayCompsention.Text = "高灰灰阶补偿";
            // 
            // label_Hz
            // 
            this.label_Hz.AutoEllipsis = true;
            this.label_Hz.Location = new System.Drawing.Point(188, 139);
            this.label_Hz.Name = "label_Hz";
            this.label_Hz.Size = new System.Drawing.Size(33, 20);
            this.label_Hz.TabIndex = 351;
            this.label_Hz.Text = "Hz";
            this.label_Hz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Location = new System.Drawing.Point(6, 295);
            this.label_RGBSort.Name = "label_RGBSort";
            this.label_RGBSort.Size = new System.Drawing.Size(64, 18);
            this.label_RGBSort.TabIndex = 344;
            this.label_RGBSort.Text = "RGB顺序:";
            // 
            // textBox_blueCompsention
            // 
            this.textBox_blueCompsention.Location = new System.Drawing.Point(199, 228);
            this.textBox_blueCompsention.Name = "textBox_blueCompsention";
            this.textBox_blueCompsention.Size = new System.Drawing.Size(46, 21);
            this.textBox_blueCompsention.TabIndex = 229;
            this.textBox_blueCompsention.TextChanged += new System.EventHandler(this.textBox_blueCompsention_TextChanged);
            this.textBox_blueCompsention.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_redCompsention
            // 
            this.textBox_redCompsention.Location = new System.Drawing.Point(99, 229);
            this.textBox_redCompsention.Name = "textBox_redCompsention";
            this.textBox_redCompsention.Size = new System.Drawing.Size(44, 21);
            this.textBox_redCompsention.TabIndex = 223;
            this.textBox_redCompsention.TextChanged += new System.EventHandler(this.textBox_redCompsention_TextChanged);
            this.textBox_redCompsention.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.AutoEllipsis = true;
            this.label_StartRefresh.Location = new System.Drawing.Point(9, 138);
            this.label_StartRefresh.Name = "label_StartRefresh";
            this.label_StartRefresh.Size = new System.Drawing.Size(81, 20);
            this.label_StartRefresh.TabIndex = 350;
            this.label_StartRefresh.Text = "起辉刷新率:";
            this.label_StartRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_greenCompsention
            // 
            this.textBox_greenCompsention.Location = new System.Drawing.Point(150, 229);
            this.textBox_greenCompsention.Name = "textBox_greenCompsention";
            this.textBox_greenCompsention.Size = new System.Drawing.Size(43, 21);
            this.textBox_greenCompsention.TabIndex = 226;
            this.textBox_greenCompsention.TextChanged += new System.EventHandler(this.textBox_greenCompsention_TextChanged);
            this.textBox_greenCompsention.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBox_sysClkAndPhase
            // 
            this.textBox_sysClkAndPhase.Location = new System.Drawing.Point(100, 79);
            this.textBox_sysClkAndPhase.Name = "textBox_sysClkAndPhase";
            this.textBox_sysClkAndPhase.Size = new System.Drawing.Size(76, 21);
            this.textBox_sysClkAndPhase.TabIndex = 348;
            this.textBox_sysClkAndPhase.Text = "125";
            this.textBox_sysClkAndPhase.TextChanged += new System.EventHandler(this.textBox_sysClkAndPhase_TextChanged);
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(9, 80);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(65, 20);
            this.label_sysClkAndPhase.TabIndex = 347;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHz
            // 
            this.label_MHz.AutoEllipsis = true;
            this.label_MHz.Location = new System.Drawing.Point(188, 81);
            this.label_MHz.Name = "label_MHz";
            this.label_MHz.Size = new System.Drawing.Size(33, 20);
            this.label_MHz.TabIndex = 349;
            this.label_MHz.Text = "MHz";
            this.label_MHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_LoadTestData
            // 
            this.crystalButton_LoadTestData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_LoadTestData.AutoEllipsis = true;
            this.crystalButton_LoadTestData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadTestData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadTestData.ButtonCornorRadius = 3;
            this.crystalButton_LoadTestData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadTestData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadTestData.IsButtonFoucs = false;
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(214, 432);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(77, 25);
            this.crystalButton_LoadTestData.TabIndex = 213;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.AutoEllipsis = true;
            this.checkBox_PassThrough.Location = new System.Drawing.Point(8, 180);
            this.checkBox_PassThrough.Name = "checkBox_PassThrough";
            this.checkBox_PassThrough.Size = new System.Drawing.Size(67, 18);
            this.checkBox_PassThrough.TabIndex = 220;
            this.checkBox_PassThrough.Text = "直通";
            this.checkBox_PassThrough.UseVisualStyleBackColor = true;
            this.checkBox_PassThrough.CheckedChanged += new System.EventHandler(this.checkBox_PassThrough_CheckedChanged);
            // 
            // numericUpDown_ROScale
            // 
            this.numericUpDown_ROScale.DecimalPlaces = 1;
            this.numericUpDown_ROScale.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_ROScale.Location = new System.Drawing.Point(100, 21);
            this.numericUpDown_ROScale.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_ROScale.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ROScale.Name = "numericUpDown_ROScale";
            this.numericUpDown_ROScale.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ROScale.TabIndex = 217;
            this.numericUpDown_ROScale.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ROScale.ValueChanged += new System.EventHandler(this.numericUpDown_ROScale_ValueChanged);
            // 
            // label_ROScale
            // 
            this.label_ROScale.AutoEllipsis = true;
            this.label_ROScale.Location = new System.Drawing.Point(9, 24);
            this.label_ROScale.Name = "label_ROScale";
            this.label_ROScale.Size = new System.Drawing.Size(77, 18);
            this.label_ROScale.TabIndex = 216;
            this.label_ROScale.Text = "小脉宽增益";
            this.label_ROScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(571, 524);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 314;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // UC_LS9903Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.tabControl_Extend);
            this.Name = "UC_LS9903Extend";
            this.Size = new System.Drawing.Size(680, 565);
            this.Load += new System.EventHandler(this.UC_LS9903Extend_Load);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            this.tabPage_Extend.ResumeLayout(false);
            this.tabPage_Extend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DoubleClk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GearCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            this.groupBox_AnotherConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_Extend;
        private System.Windows.Forms.TabPage tabPage_Common;
        private System.Windows.Forms.GroupBox groupBox_NormalSet;
        private System.Windows.Forms.CheckBox checkBox_GammaParameter;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBrightValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_maxBrightValue;
        private System.Windows.Forms.Label label_lowGrayOffsetCompsentionRange;
        private System.Windows.Forms.Panel panel_GammaParan;
        private System.Windows.Forms.NumericUpDown textBox_GammaStep;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.Label label_minGama;
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private System.Windows.Forms.Label label_contrast;
        private System.Windows.Forms.TextBox textBox_MaxGama;
        private System.Windows.Forms.Label label_MaxGama;
        private System.Windows.Forms.TextBox textBox_contrast;
        private System.Windows.Forms.Label label_GammaStep;
        private System.Windows.Forms.Label label_LowGrayOffsetCompsention;
        private System.Windows.Forms.TextBox textBox_redJumpTwo;
        private System.Windows.Forms.TextBox textBox_greenJumpTwo;
        private System.Windows.Forms.TextBox textBox_blueJumpTwo;
        private System.Windows.Forms.TabPage tabPage_Extend;
        private System.Windows.Forms.GroupBox groupBox_AnotherConfig;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModePinControlOne;
        private System.Windows.Forms.Label label_ModePinControl;
        private System.Windows.Forms.Label label_CourrentThresholdVoltageLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        private System.Windows.Forms.Label label_CourrentThresholdVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        private System.Windows.Forms.Label label_FixValueRange;
        private System.Windows.Forms.Label label_FixValue;
        private System.Windows.Forms.Label label_ROScaleRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_FixValue;
        private System.Windows.Forms.CheckBox checkBox_LowPower;
        private System.Windows.Forms.Label label_PrePullParameterArange;
        private System.Windows.Forms.Label label_PrePullParameter;
        private System.Windows.Forms.TextBox textBox_redJumpFour;
        private System.Windows.Forms.NumericUpDown numericUpDownVal2;
        private System.Windows.Forms.TextBox textBox_greenJumpFour;
        private System.Windows.Forms.NumericUpDown numericUpDownVal1;
        private System.Windows.Forms.TextBox textBox_blueJumpFour;
        private System.Windows.Forms.Label label_LowGrayCompsention;
        private System.Windows.Forms.NumericUpDown numericUpDownVal0;
        private System.Windows.Forms.Label label_LowGrayRange;
        private Nova.Control.ComboBoxWithTooltip comboBox_StartRefresh;
        private System.Windows.Forms.Label label_HighGrayRange;
        private Nova.Control.ComboBoxWithTooltip comboBox_highNumber;
        private System.Windows.Forms.ComboBox comboBox_RGBSort;
        private System.Windows.Forms.Label label_highNumber;
        private System.Windows.Forms.Label label_HighGrayCompsention;
        private System.Windows.Forms.Label label_Hz;
        private System.Windows.Forms.Label label_RGBSort;
        private System.Windows.Forms.TextBox textBox_blueCompsention;
        private System.Windows.Forms.TextBox textBox_redCompsention;
        private System.Windows.Forms.Label label_StartRefresh;
        private System.Windows.Forms.TextBox textBox_greenCompsention;
        private System.Windows.Forms.TextBox textBox_sysClkAndPhase;
        private System.Windows.Forms.Label label_sysClkAndPhase;
        private System.Windows.Forms.Label label_MHz;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        private System.Windows.Forms.CheckBox checkBox_PassThrough;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROScale;
        private System.Windows.Forms.Label label_ROScale;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_3dRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_3DParam;
        private System.Windows.Forms.Label label_3DParam;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaValue;
        private System.Windows.Forms.Label label_GammaModulus9960;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.Label lb_GearCurrentRange;
        private System.Windows.Forms.Label lb_GearCurrent;
        private System.Windows.Forms.NumericUpDown numericUpDown_GearCurrent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_presentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_bluePersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenPersentGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_redPersentGain;
        private System.Windows.Forms.Label label_Frequence;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.Label label_Frame;
        private Nova.Control.CrystalButton crystalButton_Conpensate;
        private System.Windows.Forms.TextBox textBox_Conpensate;
        private System.Windows.Forms.Label label_ConpenSation;
        private System.Windows.Forms.Label label_DoubleClkRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_DoubleClk;
        private System.Windows.Forms.Label label_DoubleClk;
    }
}
