namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9004Extend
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
            this.crystalButton_SendData = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.groupBox_NormalSet = new System.Windows.Forms.GroupBox();
            this.numericUpDown_blueJumpOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpOne = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GammaParameter = new System.Windows.Forms.CheckBox();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.label_lowGrayOffsetCompsentionRange = new System.Windows.Forms.Label();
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
            this.label_GrayColorCompensation = new System.Windows.Forms.Label();
            this.tabPage_Extend = new System.Windows.Forms.TabPage();
            this.groupBox_AnotherConfig = new System.Windows.Forms.GroupBox();
            this.checkBox_Is9004New = new System.Windows.Forms.CheckBox();
            this.checkBox_CorrectionEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_PassThrough = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_Conpensate_range = new System.Windows.Forms.Label();
            this.crystalButton_Conpensate = new Nova.Control.CrystalButton();
            this.label_ConpenSation = new System.Windows.Forms.Label();
            this.numericUpDown_sysClkAndPhase = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MultiRate = new System.Windows.Forms.NumericUpDown();
            this.label_MultiRate = new System.Windows.Forms.Label();
            this.label_MultiRateRange = new System.Windows.Forms.Label();
            this.comboBox_StartRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_highNumber = new Nova.Control.ComboBoxWithTooltip();
            this.label_highNumber = new System.Windows.Forms.Label();
            this.label_Hz = new System.Windows.Forms.Label();
            this.label_StartRefresh = new System.Windows.Forms.Label();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.label_MHz = new System.Windows.Forms.Label();
            this.label_ROScaleRange = new System.Windows.Forms.Label();
            this.numericUpDown_ROScale = new System.Windows.Forms.NumericUpDown();
            this.label_ROScale = new System.Windows.Forms.Label();
            this.label_LowGrayOffsetCompsention = new System.Windows.Forms.Label();
            this.label_LowGrayRange = new System.Windows.Forms.Label();
            this.label_HighGrayRange = new System.Windows.Forms.Label();
            this.label_MidGrayCompsention = new System.Windows.Forms.Label();
            this.label_Frequence = new System.Windows.Forms.Label();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaStep)).BeginInit();
            this.tabPage_Extend.SuspendLayout();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MultiRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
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
            this.tabPage_Common.Controls.Add(this.crystalButton_SendData);
            this.tabPage_Common.Controls.Add(this.uC_ChipCurrentGain);
            this.tabPage_Common.Controls.Add(this.groupBox_NormalSet);
            this.tabPage_Common.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Common.Name = "tabPage_Common";
            this.tabPage_Common.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Common.Size = new System.Drawing.Size(692, 450);
            this.tabPage_Common.TabIndex = 0;
            this.tabPage_Common.Text = "常规";
            this.tabPage_Common.UseVisualStyleBackColor = true;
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
            // uC_ChipCurrentGain
            // 
            this.uC_ChipCurrentGain.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain.LanguageFileName = "";
            this.uC_ChipCurrentGain.LanguageTable = null;
            this.uC_ChipCurrentGain.Location = new System.Drawing.Point(6, 271);
            this.uC_ChipCurrentGain.Name = "uC_ChipCurrentGain";
            this.uC_ChipCurrentGain.ProxyLangName = "";
            this.uC_ChipCurrentGain.Size = new System.Drawing.Size(680, 149);
            this.uC_ChipCurrentGain.TabIndex = 284;
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_blueJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_greenJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_redJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_GammaParameter);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label14);
            this.groupBox_NormalSet.Controls.Add(this.label_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label_lowGrayOffsetCompsentionRange);
            this.groupBox_NormalSet.Controls.Add(this.panel_GammaParan);
            this.groupBox_NormalSet.Controls.Add(this.label_GrayColorCompensation);
            this.groupBox_NormalSet.Location = new System.Drawing.Point(6, 6);
            this.groupBox_NormalSet.Name = "groupBox_NormalSet";
            this.groupBox_NormalSet.Size = new System.Drawing.Size(680, 259);
            this.groupBox_NormalSet.TabIndex = 283;
            this.groupBox_NormalSet.TabStop = false;
            // 
            // numericUpDown_blueJumpOne
            // 
            this.numericUpDown_blueJumpOne.Location = new System.Drawing.Point(331, 15);
            this.numericUpDown_blueJumpOne.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_blueJumpOne.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_blueJumpOne.Name = "numericUpDown_blueJumpOne";
            this.numericUpDown_blueJumpOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_blueJumpOne.TabIndex = 356;
            // 
            // numericUpDown_greenJumpOne
            // 
            this.numericUpDown_greenJumpOne.Location = new System.Drawing.Point(231, 15);
            this.numericUpDown_greenJumpOne.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_greenJumpOne.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_greenJumpOne.Name = "numericUpDown_greenJumpOne";
            this.numericUpDown_greenJumpOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_greenJumpOne.TabIndex = 355;
            // 
            // numericUpDown_redJumpOne
            // 
            this.numericUpDown_redJumpOne.Location = new System.Drawing.Point(133, 15);
            this.numericUpDown_redJumpOne.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_redJumpOne.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_redJumpOne.Name = "numericUpDown_redJumpOne";
            this.numericUpDown_redJumpOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_redJumpOne.TabIndex = 354;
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
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(133, 46);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 353;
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
            this.label_maxBrightValue.Text = "亮度：";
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
            this.panel_GammaParan.Controls.Add(this.numericUpDown_GammaStep);
            this.panel_GammaParan.Controls.Add(this.textBox_minGama);
            this.panel_GammaParan.Controls.Add(this.label_minGama);
            this.panel_GammaParan.Controls.Add(this.crystalButton_DefaultGamma);
            this.panel_GammaParan.Controls.Add(this.textBox_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_MaxGama);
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
            // label_GrayColorCompensation
            // 
            this.label_GrayColorCompensation.AutoEllipsis = true;
            this.label_GrayColorCompensation.Location = new System.Drawing.Point(8, 17);
            this.label_GrayColorCompensation.Name = "label_GrayColorCompensation";
            this.label_GrayColorCompensation.Size = new System.Drawing.Size(77, 20);
            this.label_GrayColorCompensation.TabIndex = 235;
            this.label_GrayColorCompensation.Text = "起灰偏色补偿";
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Controls.Add(this.groupBox_AnotherConfig);
            this.tabPage_Extend.Controls.Add(this.label_Frequence);
            this.tabPage_Extend.Controls.Add(this.textBox_Frame);
            this.tabPage_Extend.Controls.Add(this.label_Frame);
            this.tabPage_Extend.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Extend.Name = "tabPage_Extend";
            this.tabPage_Extend.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Extend.Size = new System.Drawing.Size(692, 450);
            this.tabPage_Extend.TabIndex = 1;
            this.tabPage_Extend.Text = "高级";
            this.tabPage_Extend.UseVisualStyleBackColor = true;
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_Is9004New);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_CorrectionEnable);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_PassThrough);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Conpensate_range);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ConpenSation);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_blueJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redJumpTwo);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_blueJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redJumpThree);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_MultiRate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MultiRate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MultiRateRange);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.label_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Hz);
            this.groupBox_AnotherConfig.Controls.Add(this.label_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MHz);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScaleRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ROScale);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScale);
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
            // checkBox_Is9004New
            // 
            this.checkBox_Is9004New.AutoEllipsis = true;
            this.checkBox_Is9004New.Location = new System.Drawing.Point(9, 411);
            this.checkBox_Is9004New.Name = "checkBox_Is9004New";
            this.checkBox_Is9004New.Size = new System.Drawing.Size(142, 20);
            this.checkBox_Is9004New.TabIndex = 449;
            this.checkBox_Is9004New.Text = "9004New";
            this.checkBox_Is9004New.UseVisualStyleBackColor = true;
            // 
            // checkBox_CorrectionEnable
            // 
            this.checkBox_CorrectionEnable.AutoEllipsis = true;
            this.checkBox_CorrectionEnable.Checked = true;
            this.checkBox_CorrectionEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_CorrectionEnable.Location = new System.Drawing.Point(190, 384);
            this.checkBox_CorrectionEnable.Name = "checkBox_CorrectionEnable";
            this.checkBox_CorrectionEnable.Size = new System.Drawing.Size(142, 20);
            this.checkBox_CorrectionEnable.TabIndex = 448;
            this.checkBox_CorrectionEnable.Text = "开启校正";
            this.checkBox_CorrectionEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.AutoEllipsis = true;
            this.checkBox_PassThrough.Location = new System.Drawing.Point(8, 384);
            this.checkBox_PassThrough.Name = "checkBox_PassThrough";
            this.checkBox_PassThrough.Size = new System.Drawing.Size(142, 20);
            this.checkBox_PassThrough.TabIndex = 447;
            this.checkBox_PassThrough.Text = "直通";
            this.checkBox_PassThrough.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(99, 201);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Conpensate.TabIndex = 446;
            // 
            // label_Conpensate_range
            // 
            this.label_Conpensate_range.AutoEllipsis = true;
            this.label_Conpensate_range.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Conpensate_range.Location = new System.Drawing.Point(210, 202);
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
            this.crystalButton_Conpensate.Location = new System.Drawing.Point(301, 202);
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
            this.label_ConpenSation.Location = new System.Drawing.Point(8, 200);
            this.label_ConpenSation.Name = "label_ConpenSation";
            this.label_ConpenSation.Size = new System.Drawing.Size(109, 20);
            this.label_ConpenSation.TabIndex = 443;
            this.label_ConpenSation.Text = "补偿";
            this.label_ConpenSation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_sysClkAndPhase
            // 
            this.numericUpDown_sysClkAndPhase.Location = new System.Drawing.Point(99, 47);
            this.numericUpDown_sysClkAndPhase.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDown_sysClkAndPhase.Name = "numericUpDown_sysClkAndPhase";
            this.numericUpDown_sysClkAndPhase.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_sysClkAndPhase.TabIndex = 442;
            this.numericUpDown_sysClkAndPhase.Value = new decimal(new int[] { 125, 0, 0, 0 });
            // 
            // numericUpDown_blueJumpTwo
            // 
            this.numericUpDown_blueJumpTwo.DecimalPlaces = 1;
            this.numericUpDown_blueJumpTwo.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_blueJumpTwo.Location = new System.Drawing.Point(212, 167);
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
            this.numericUpDown_greenJumpTwo.Location = new System.Drawing.Point(155, 167);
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
            this.numericUpDown_redJumpTwo.Location = new System.Drawing.Point(98, 167);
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
            this.numericUpDown_blueJumpThree.Location = new System.Drawing.Point(212, 135);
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
            this.numericUpDown_greenJumpThree.Location = new System.Drawing.Point(155, 135);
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
            this.numericUpDown_redJumpThree.Location = new System.Drawing.Point(98, 135);
            this.numericUpDown_redJumpThree.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_redJumpThree.Minimum = new decimal(new int[] { 64, 0, 0, -2147483648 });
            this.numericUpDown_redJumpThree.Name = "numericUpDown_redJumpThree";
            this.numericUpDown_redJumpThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_redJumpThree.TabIndex = 436;
            this.numericUpDown_redJumpThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_MultiRate
            // 
            this.numericUpDown_MultiRate.DecimalPlaces = 1;
            this.numericUpDown_MultiRate.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_MultiRate.Location = new System.Drawing.Point(98, 235);
            this.numericUpDown_MultiRate.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_MultiRate.Name = "numericUpDown_MultiRate";
            this.numericUpDown_MultiRate.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_MultiRate.TabIndex = 435;
            this.numericUpDown_MultiRate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_MultiRate
            // 
            this.label_MultiRate.AutoEllipsis = true;
            this.label_MultiRate.Location = new System.Drawing.Point(7, 236);
            this.label_MultiRate.Name = "label_MultiRate";
            this.label_MultiRate.Size = new System.Drawing.Size(65, 20);
            this.label_MultiRate.TabIndex = 432;
            this.label_MultiRate.Text = "倍频";
            this.label_MultiRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MultiRateRange
            // 
            this.label_MultiRateRange.AutoEllipsis = true;
            this.label_MultiRateRange.Location = new System.Drawing.Point(186, 236);
            this.label_MultiRateRange.Name = "label_MultiRateRange";
            this.label_MultiRateRange.Size = new System.Drawing.Size(66, 20);
            this.label_MultiRateRange.TabIndex = 434;
            this.label_MultiRateRange.Text = "(0~7)";
            this.label_MultiRateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_StartRefresh
            // 
            this.comboBox_StartRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartRefresh.FormattingEnabled = true;
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(98, 106);
            this.comboBox_StartRefresh.MaxDropDownItems = 60;
            this.comboBox_StartRefresh.Name = "comboBox_StartRefresh";
            this.comboBox_StartRefresh.Size = new System.Drawing.Size(76, 20);
            this.comboBox_StartRefresh.TabIndex = 431;
            // 
            // comboBox_highNumber
            // 
            this.comboBox_highNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_highNumber.FormattingEnabled = true;
            this.comboBox_highNumber.Location = new System.Drawing.Point(99, 77);
            this.comboBox_highNumber.MaxDropDownItems = 60;
            this.comboBox_highNumber.Name = "comboBox_highNumber";
            this.comboBox_highNumber.Size = new System.Drawing.Size(75, 20);
            this.comboBox_highNumber.TabIndex = 430;
            // 
            // label_highNumber
            // 
            this.label_highNumber.AutoEllipsis = true;
            this.label_highNumber.Location = new System.Drawing.Point(8, 77);
            this.label_highNumber.Name = "label_highNumber";
            this.label_highNumber.Size = new System.Drawing.Size(91, 20);
            this.label_highNumber.TabIndex = 429;
            this.label_highNumber.Text = "模式:";
            this.label_highNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Hz
            // 
            this.label_Hz.AutoEllipsis = true;
            this.label_Hz.Location = new System.Drawing.Point(186, 107);
            this.label_Hz.Name = "label_Hz";
            this.label_Hz.Size = new System.Drawing.Size(33, 20);
            this.label_Hz.TabIndex = 428;
            this.label_Hz.Text = "Hz";
            this.label_Hz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.AutoEllipsis = true;
            this.label_StartRefresh.Location = new System.Drawing.Point(7, 106);
            this.label_StartRefresh.Name = "label_StartRefresh";
            this.label_StartRefresh.Size = new System.Drawing.Size(81, 20);
            this.label_StartRefresh.TabIndex = 427;
            this.label_StartRefresh.Text = "起辉刷新率:";
            this.label_StartRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(8, 48);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(65, 20);
            this.label_sysClkAndPhase.TabIndex = 424;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHz
            // 
            this.label_MHz.AutoEllipsis = true;
            this.label_MHz.Location = new System.Drawing.Point(187, 49);
            this.label_MHz.Name = "label_MHz";
            this.label_MHz.Size = new System.Drawing.Size(33, 20);
            this.label_MHz.TabIndex = 426;
            this.label_MHz.Text = "MHz";
            this.label_MHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ROScaleRange
            // 
            this.label_ROScaleRange.AutoEllipsis = true;
            this.label_ROScaleRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ROScaleRange.Location = new System.Drawing.Point(181, 19);
            this.label_ROScaleRange.Name = "label_ROScaleRange";
            this.label_ROScaleRange.Size = new System.Drawing.Size(72, 20);
            this.label_ROScaleRange.TabIndex = 423;
            this.label_ROScaleRange.Text = "(9.0~20.0)";
            this.label_ROScaleRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ROScale
            // 
            this.numericUpDown_ROScale.DecimalPlaces = 1;
            this.numericUpDown_ROScale.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_ROScale.Location = new System.Drawing.Point(99, 19);
            this.numericUpDown_ROScale.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown_ROScale.Minimum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numericUpDown_ROScale.Name = "numericUpDown_ROScale";
            this.numericUpDown_ROScale.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ROScale.TabIndex = 422;
            this.numericUpDown_ROScale.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label_ROScale
            // 
            this.label_ROScale.AutoEllipsis = true;
            this.label_ROScale.Location = new System.Drawing.Point(8, 22);
            this.label_ROScale.Name = "label_ROScale";
            this.label_ROScale.Size = new System.Drawing.Size(77, 18);
            this.label_ROScale.TabIndex = 421;
            this.label_ROScale.Text = "小脉宽增益";
            this.label_ROScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayOffsetCompsention
            // 
            this.label_LowGrayOffsetCompsention.AutoEllipsis = true;
            this.label_LowGrayOffsetCompsention.Location = new System.Drawing.Point(5, 171);
            this.label_LowGrayOffsetCompsention.Name = "label_LowGrayOffsetCompsention";
            this.label_LowGrayOffsetCompsention.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayOffsetCompsention.TabIndex = 236;
            this.label_LowGrayOffsetCompsention.Text = "低灰偏色补偿";
            // 
            // label_LowGrayRange
            // 
            this.label_LowGrayRange.AutoEllipsis = true;
            this.label_LowGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LowGrayRange.Location = new System.Drawing.Point(269, 167);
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
            this.label_HighGrayRange.Location = new System.Drawing.Point(269, 132);
            this.label_HighGrayRange.Name = "label_HighGrayRange";
            this.label_HighGrayRange.Size = new System.Drawing.Size(77, 21);
            this.label_HighGrayRange.TabIndex = 351;
            this.label_HighGrayRange.Text = "(-64.0~64.0)";
            this.label_HighGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MidGrayCompsention
            // 
            this.label_MidGrayCompsention.AutoEllipsis = true;
            this.label_MidGrayCompsention.Location = new System.Drawing.Point(5, 138);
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
            // UC_LS9004Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Extend);
            this.Name = "UC_LS9004Extend";
            this.Size = new System.Drawing.Size(700, 476);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaStep)).EndInit();
            this.tabPage_Extend.ResumeLayout(false);
            this.tabPage_Extend.PerformLayout();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MultiRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_Extend;
        private System.Windows.Forms.TabPage tabPage_Common;
        private System.Windows.Forms.TabPage tabPage_Extend;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain;
        private System.Windows.Forms.GroupBox groupBox_NormalSet;
        private System.Windows.Forms.CheckBox checkBox_GammaParameter;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBrightValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_maxBrightValue;
        private System.Windows.Forms.Label label_lowGrayOffsetCompsentionRange;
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
        private System.Windows.Forms.Label label_GrayColorCompensation;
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
        private System.Windows.Forms.Label label_ROScale;
        private System.Windows.Forms.Label label_LowGrayOffsetCompsention;
        private System.Windows.Forms.Label label_LowGrayRange;
        private System.Windows.Forms.Label label_HighGrayRange;
        private System.Windows.Forms.Label label_MidGrayCompsention;
        private System.Windows.Forms.Label label_MultiRate;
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
        public System.Windows.Forms.CheckBox checkBox_CorrectionEnable;
        public System.Windows.Forms.CheckBox checkBox_PassThrough;
        public System.Windows.Forms.CheckBox checkBox_Is9004New;
        private System.Windows.Forms.NumericUpDown numericUpDown_redJumpOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueJumpOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenJumpOne;
        public Nova.Control.CrystalButton crystalButton_SendData;
    }
}
