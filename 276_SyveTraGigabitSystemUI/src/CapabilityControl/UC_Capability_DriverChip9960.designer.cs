using Nova.Control;
namespace SyveTra.GigabitSystem.UI.CapabilityControl
{
    partial class UC_Capability_DriverChip9960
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
            this.numericUpDown_GammaModulus9960 = new System.Windows.Forms.NumericUpDown();
            this.label_GammaModulus9960 = new System.Windows.Forms.Label();
            this.crystalButton_CommandStep = new Nova.Control.CrystalButton();
            this.crystalButton_RecommandQuhui6660 = new Nova.Control.CrystalButton();
            this.textBox_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.label_GammaStep6660 = new System.Windows.Forms.Label();
            this.numericUpDown_SerialConnectModualNum = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.label_sysClkAndPhaseLimit = new System.Windows.Forms.Label();
            this.label_FrameLimit = new System.Windows.Forms.Label();
            this.label_maxBrightValueLimit = new System.Windows.Forms.Label();
            this.label_maxBrightValue6660 = new System.Windows.Forms.Label();
            this.label_lineBlankRowLimit = new System.Windows.Forms.Label();
            this.label_PhaseLimit = new System.Windows.Forms.Label();
            this.label_BrightEfficiencyLimit = new System.Windows.Forms.Label();
            this.textBox_UnitICOrder = new System.Windows.Forms.TextBox();
            this.label_UnitICOrder6660 = new System.Windows.Forms.Label();
            this.textBox_IcCount = new System.Windows.Forms.TextBox();
            this.label_SerialConnectModualNum6660 = new System.Windows.Forms.Label();
            this.crystalButton_miuminRefreshRate = new Nova.Control.CrystalButton();
            this.crystalButton_addminRefreshRate = new Nova.Control.CrystalButton();
            this.crystalButton_miuMaxRefreshRate = new Nova.Control.CrystalButton();
            this.crystalButton_addMaxRefreshRate = new Nova.Control.CrystalButton();
            this.textBox_MinFreashRate = new System.Windows.Forms.TextBox();
            this.textBox_MaxFrashRate = new System.Windows.Forms.TextBox();
            this.numericUpDown_Phase = new System.Windows.Forms.NumericUpDown();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_FieldFrequency6660 = new System.Windows.Forms.Label();
            this.textBox_sysClkAndPhase = new System.Windows.Forms.TextBox();
            this.label_SystemClock6660 = new System.Windows.Forms.Label();
            this.label_lineBlankColLimit = new System.Windows.Forms.Label();
            this.numericUpDown_lineBlankCol = new System.Windows.Forms.NumericUpDown();
            this.label_RowBlanking6660 = new System.Windows.Forms.Label();
            this.numericUpDown_lineBlankRow = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlanking6660 = new System.Windows.Forms.Label();
            this.label_MinGamma6660 = new System.Windows.Forms.Label();
            this.label_MaxGamma6660 = new System.Windows.Forms.Label();
            this.label_Contrast6660 = new System.Windows.Forms.Label();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.textBox_contrast = new System.Windows.Forms.TextBox();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.textBox_BrightEfficiency = new System.Windows.Forms.TextBox();
            this.label_StartRefresh6660 = new System.Windows.Forms.Label();
            this.label_MaxRefresh6660 = new System.Windows.Forms.Label();
            this.label_BrightEfficiency6660 = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.label_Phase6660 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock6660 = new System.Windows.Forms.Label();
            this.textBox_staticPartNum = new System.Windows.Forms.TextBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.label_HZ36 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate36 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaModulus9960)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SerialConnectModualNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Phase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlankCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlankRow)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_GammaModulus9960
            // 
            this.numericUpDown_GammaModulus9960.DecimalPlaces = 1;
            this.numericUpDown_GammaModulus9960.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_GammaModulus9960.Location = new System.Drawing.Point(566, 30);
            this.numericUpDown_GammaModulus9960.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_GammaModulus9960.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GammaModulus9960.Name = "numericUpDown_GammaModulus9960";
            this.numericUpDown_GammaModulus9960.Size = new System.Drawing.Size(40, 21);
            this.numericUpDown_GammaModulus9960.TabIndex = 274;
            this.numericUpDown_GammaModulus9960.Value = new decimal(new int[] {
            28,
            0,
            0,
            65536});
            this.numericUpDown_GammaModulus9960.ValueChanged += new System.EventHandler(this.numericUpDown_GammaModulus9960_ValueChanged);
            // 
            // label_GammaModulus9960
            // 
            this.label_GammaModulus9960.AutoEllipsis = true;
            this.label_GammaModulus9960.Location = new System.Drawing.Point(494, 34);
            this.label_GammaModulus9960.Name = "label_GammaModulus9960";
            this.label_GammaModulus9960.Size = new System.Drawing.Size(65, 20);
            this.label_GammaModulus9960.TabIndex = 273;
            this.label_GammaModulus9960.Text = "Gamma系数";
            // 
            // crystalButton_CommandStep
            // 
            this.crystalButton_CommandStep.AutoEllipsis = true;
            this.crystalButton_CommandStep.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CommandStep.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CommandStep.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CommandStep.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_CommandStep.ButtonCornorRadius = 3;
            this.crystalButton_CommandStep.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CommandStep.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CommandStep.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CommandStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CommandStep.IsButtonFoucs = false;
            this.crystalButton_CommandStep.Location = new System.Drawing.Point(612, 4);
            this.crystalButton_CommandStep.Name = "crystalButton_CommandStep";
            this.crystalButton_CommandStep.Size = new System.Drawing.Size(52, 20);
            this.crystalButton_CommandStep.TabIndex = 272;
            this.crystalButton_CommandStep.Text = "推荐值";
            this.crystalButton_CommandStep.Transparency = ((byte)(50));
            this.crystalButton_CommandStep.UseVisualStyleBackColor = false;
            this.crystalButton_CommandStep.Click += new System.EventHandler(this.crystalButton_CommandStep_Click);
            // 
            // crystalButton_RecommandQuhui6660
            // 
            this.crystalButton_RecommandQuhui6660.AutoEllipsis = true;
            this.crystalButton_RecommandQuhui6660.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_RecommandQuhui6660.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RecommandQuhui6660.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_RecommandQuhui6660.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_RecommandQuhui6660.ButtonCornorRadius = 3;
            this.crystalButton_RecommandQuhui6660.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_RecommandQuhui6660.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RecommandQuhui6660.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_RecommandQuhui6660.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_RecommandQuhui6660.IsButtonFoucs = false;
            this.crystalButton_RecommandQuhui6660.Location = new System.Drawing.Point(490, 57);
            this.crystalButton_RecommandQuhui6660.Name = "crystalButton_RecommandQuhui6660";
            this.crystalButton_RecommandQuhui6660.Size = new System.Drawing.Size(45, 20);
            this.crystalButton_RecommandQuhui6660.TabIndex = 271;
            this.crystalButton_RecommandQuhui6660.Text = "推荐值";
            this.crystalButton_RecommandQuhui6660.Transparency = ((byte)(50));
            this.crystalButton_RecommandQuhui6660.UseVisualStyleBackColor = false;
            this.crystalButton_RecommandQuhui6660.Click += new System.EventHandler(this.crystalButton_RecommandQuhui_Click);
            // 
            // textBox_GammaStep
            // 
            this.textBox_GammaStep.Location = new System.Drawing.Point(566, 5);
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
            this.textBox_GammaStep.Size = new System.Drawing.Size(40, 21);
            this.textBox_GammaStep.TabIndex = 270;
            this.textBox_GammaStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.ValueChanged += new System.EventHandler(this.textBox1_ValueChanged);
            // 
            // label_GammaStep6660
            // 
            this.label_GammaStep6660.AutoEllipsis = true;
            this.label_GammaStep6660.Location = new System.Drawing.Point(494, 8);
            this.label_GammaStep6660.Name = "label_GammaStep6660";
            this.label_GammaStep6660.Size = new System.Drawing.Size(65, 20);
            this.label_GammaStep6660.TabIndex = 269;
            this.label_GammaStep6660.Text = "Gamma步长";
            // 
            // numericUpDown_SerialConnectModualNum
            // 
            this.numericUpDown_SerialConnectModualNum.Location = new System.Drawing.Point(114, 164);
            this.numericUpDown_SerialConnectModualNum.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_SerialConnectModualNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SerialConnectModualNum.Name = "numericUpDown_SerialConnectModualNum";
            this.numericUpDown_SerialConnectModualNum.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_SerialConnectModualNum.TabIndex = 268;
            this.numericUpDown_SerialConnectModualNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SerialConnectModualNum.ValueChanged += new System.EventHandler(this.numericUpDown_SerialConnectModualNum_ValueChanged);
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(381, 104);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 267;
            this.numericUpDown_maxBrightValue.ValueChanged += new System.EventHandler(this.numericUpDown_maxBrightValue_ValueChanged);
            // 
            // label_sysClkAndPhaseLimit
            // 
            this.label_sysClkAndPhaseLimit.AutoEllipsis = true;
            this.label_sysClkAndPhaseLimit.Location = new System.Drawing.Point(221, 53);
            this.label_sysClkAndPhaseLimit.Name = "label_sysClkAndPhaseLimit";
            this.label_sysClkAndPhaseLimit.Size = new System.Drawing.Size(33, 20);
            this.label_sysClkAndPhaseLimit.TabIndex = 266;
            this.label_sysClkAndPhaseLimit.Text = "MHz";
            // 
            // label_FrameLimit
            // 
            this.label_FrameLimit.AutoEllipsis = true;
            this.label_FrameLimit.Location = new System.Drawing.Point(221, 27);
            this.label_FrameLimit.Name = "label_FrameLimit";
            this.label_FrameLimit.Size = new System.Drawing.Size(33, 20);
            this.label_FrameLimit.TabIndex = 265;
            this.label_FrameLimit.Text = "Hz";
            // 
            // label_maxBrightValueLimit
            // 
            this.label_maxBrightValueLimit.AutoEllipsis = true;
            this.label_maxBrightValueLimit.Location = new System.Drawing.Point(488, 110);
            this.label_maxBrightValueLimit.Name = "label_maxBrightValueLimit";
            this.label_maxBrightValueLimit.Size = new System.Drawing.Size(32, 20);
            this.label_maxBrightValueLimit.TabIndex = 264;
            this.label_maxBrightValueLimit.Text = "%";
            // 
            // label_maxBrightValue6660
            // 
            this.label_maxBrightValue6660.AutoEllipsis = true;
            this.label_maxBrightValue6660.Location = new System.Drawing.Point(261, 112);
            this.label_maxBrightValue6660.Name = "label_maxBrightValue6660";
            this.label_maxBrightValue6660.Size = new System.Drawing.Size(114, 20);
            this.label_maxBrightValue6660.TabIndex = 262;
            this.label_maxBrightValue6660.Text = "最大亮度";
            // 
            // label_lineBlankRowLimit
            // 
            this.label_lineBlankRowLimit.AutoEllipsis = true;
            this.label_lineBlankRowLimit.Location = new System.Drawing.Point(488, 134);
            this.label_lineBlankRowLimit.Name = "label_lineBlankRowLimit";
            this.label_lineBlankRowLimit.Size = new System.Drawing.Size(47, 20);
            this.label_lineBlankRowLimit.TabIndex = 261;
            this.label_lineBlankRowLimit.Text = "(1-15)";
            // 
            // label_PhaseLimit
            // 
            this.label_PhaseLimit.AutoEllipsis = true;
            this.label_PhaseLimit.Location = new System.Drawing.Point(215, 140);
            this.label_PhaseLimit.Name = "label_PhaseLimit";
            this.label_PhaseLimit.Size = new System.Drawing.Size(48, 20);
            this.label_PhaseLimit.TabIndex = 260;
            this.label_PhaseLimit.Text = "(0-15)";
            // 
            // label_BrightEfficiencyLimit
            // 
            this.label_BrightEfficiencyLimit.AutoEllipsis = true;
            this.label_BrightEfficiencyLimit.Location = new System.Drawing.Point(488, 88);
            this.label_BrightEfficiencyLimit.Name = "label_BrightEfficiencyLimit";
            this.label_BrightEfficiencyLimit.Size = new System.Drawing.Size(32, 20);
            this.label_BrightEfficiencyLimit.TabIndex = 259;
            this.label_BrightEfficiencyLimit.Text = "%";
            // 
            // textBox_UnitICOrder
            // 
            this.textBox_UnitICOrder.Enabled = false;
            this.textBox_UnitICOrder.Location = new System.Drawing.Point(431, 181);
            this.textBox_UnitICOrder.Name = "textBox_UnitICOrder";
            this.textBox_UnitICOrder.Size = new System.Drawing.Size(164, 21);
            this.textBox_UnitICOrder.TabIndex = 258;
            // 
            // label_UnitICOrder6660
            // 
            this.label_UnitICOrder6660.AutoEllipsis = true;
            this.label_UnitICOrder6660.Location = new System.Drawing.Point(261, 184);
            this.label_UnitICOrder6660.Name = "label_UnitICOrder6660";
            this.label_UnitICOrder6660.Size = new System.Drawing.Size(115, 20);
            this.label_UnitICOrder6660.TabIndex = 256;
            this.label_UnitICOrder6660.Text = "单元IC个数:";
            // 
            // textBox_IcCount
            // 
            this.textBox_IcCount.Enabled = false;
            this.textBox_IcCount.Location = new System.Drawing.Point(381, 180);
            this.textBox_IcCount.Name = "textBox_IcCount";
            this.textBox_IcCount.Size = new System.Drawing.Size(44, 21);
            this.textBox_IcCount.TabIndex = 257;
            // 
            // label_SerialConnectModualNum6660
            // 
            this.label_SerialConnectModualNum6660.AutoEllipsis = true;
            this.label_SerialConnectModualNum6660.Location = new System.Drawing.Point(8, 166);
            this.label_SerialConnectModualNum6660.Name = "label_SerialConnectModualNum6660";
            this.label_SerialConnectModualNum6660.Size = new System.Drawing.Size(100, 20);
            this.label_SerialConnectModualNum6660.TabIndex = 254;
            this.label_SerialConnectModualNum6660.Text = "串接单元个数:";
            // 
            // crystalButton_miuminRefreshRate
            // 
            this.crystalButton_miuminRefreshRate.AutoEllipsis = true;
            this.crystalButton_miuminRefreshRate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_miuminRefreshRate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_miuminRefreshRate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_miuminRefreshRate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_miuminRefreshRate.ButtonCornorRadius = 3;
            this.crystalButton_miuminRefreshRate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_miuminRefreshRate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_miuminRefreshRate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_miuminRefreshRate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_miuminRefreshRate.IsButtonFoucs = false;
            this.crystalButton_miuminRefreshRate.Location = new System.Drawing.Point(200, 109);
            this.crystalButton_miuminRefreshRate.Name = "crystalButton_miuminRefreshRate";
            this.crystalButton_miuminRefreshRate.Size = new System.Drawing.Size(20, 24);
            this.crystalButton_miuminRefreshRate.TabIndex = 253;
            this.crystalButton_miuminRefreshRate.Text = "-";
            this.crystalButton_miuminRefreshRate.Transparency = ((byte)(50));
            this.crystalButton_miuminRefreshRate.UseVisualStyleBackColor = false;
            this.crystalButton_miuminRefreshRate.Click += new System.EventHandler(this.crystalButton_miuminRefreshRate_Click);
            // 
            // crystalButton_addminRefreshRate
            // 
            this.crystalButton_addminRefreshRate.AutoEllipsis = true;
            this.crystalButton_addminRefreshRate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_addminRefreshRate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addminRefreshRate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addminRefreshRate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_addminRefreshRate.ButtonCornorRadius = 3;
            this.crystalButton_addminRefreshRate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addminRefreshRate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addminRefreshRate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_addminRefreshRate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_addminRefreshRate.IsButtonFoucs = false;
            this.crystalButton_addminRefreshRate.Location = new System.Drawing.Point(174, 109);
            this.crystalButton_addminRefreshRate.Name = "crystalButton_addminRefreshRate";
            this.crystalButton_addminRefreshRate.Size = new System.Drawing.Size(20, 24);
            this.crystalButton_addminRefreshRate.TabIndex = 252;
            this.crystalButton_addminRefreshRate.Text = "+";
            this.crystalButton_addminRefreshRate.Transparency = ((byte)(50));
            this.crystalButton_addminRefreshRate.UseVisualStyleBackColor = false;
            this.crystalButton_addminRefreshRate.Click += new System.EventHandler(this.crystalButton_addminRefreshRate_Click);
            // 
            // crystalButton_miuMaxRefreshRate
            // 
            this.crystalButton_miuMaxRefreshRate.AutoEllipsis = true;
            this.crystalButton_miuMaxRefreshRate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_miuMaxRefreshRate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_miuMaxRefreshRate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_miuMaxRefreshRate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_miuMaxRefreshRate.ButtonCornorRadius = 3;
            this.crystalButton_miuMaxRefreshRate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_miuMaxRefreshRate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_miuMaxRefreshRate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_miuMaxRefreshRate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_miuMaxRefreshRate.IsButtonFoucs = false;
            this.crystalButton_miuMaxRefreshRate.Location = new System.Drawing.Point(200, 79);
            this.crystalButton_miuMaxRefreshRate.Name = "crystalButton_miuMaxRefreshRate";
            this.crystalButton_miuMaxRefreshRate.Size = new System.Drawing.Size(20, 24);
            this.crystalButton_miuMaxRefreshRate.TabIndex = 251;
            this.crystalButton_miuMaxRefreshRate.Text = "-";
            this.crystalButton_miuMaxRefreshRate.Transparency = ((byte)(50));
            this.crystalButton_miuMaxRefreshRate.UseVisualStyleBackColor = false;
            this.crystalButton_miuMaxRefreshRate.Click += new System.EventHandler(this.crystalButton_miuMaxRefreshRate_Click);
            // 
            // crystalButton_addMaxRefreshRate
            // 
            this.crystalButton_addMaxRefreshRate.AutoEllipsis = true;
            this.crystalButton_addMaxRefreshRate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_addMaxRefreshRate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addMaxRefreshRate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addMaxRefreshRate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_addMaxRefreshRate.ButtonCornorRadius = 3;
            this.crystalButton_addMaxRefreshRate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_addMaxRefreshRate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_addMaxRefreshRate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_addMaxRefreshRate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_addMaxRefreshRate.IsButtonFoucs = false;
            this.crystalButton_addMaxRefreshRate.Location = new System.Drawing.Point(174, 79);
            this.crystalButton_addMaxRefreshRate.Name = "crystalButton_addMaxRefreshRate";
            this.crystalButton_addMaxRefreshRate.Size = new System.Drawing.Size(20, 24);
            this.crystalButton_addMaxRefreshRate.TabIndex = 250;
            this.crystalButton_addMaxRefreshRate.Text = "+";
            this.crystalButton_addMaxRefreshRate.Transparency = ((byte)(50));
            this.crystalButton_addMaxRefreshRate.UseVisualStyleBackColor = false;
            this.crystalButton_addMaxRefreshRate.Click += new System.EventHandler(this.crystalButton_addMaxRefreshRate_Click);
            // 
            // textBox_MinFreashRate
            // 
            this.textBox_MinFreashRate.Enabled = false;
            this.textBox_MinFreashRate.Location = new System.Drawing.Point(114, 109);
            this.textBox_MinFreashRate.Name = "textBox_MinFreashRate";
            this.textBox_MinFreashRate.Size = new System.Drawing.Size(49, 21);
            this.textBox_MinFreashRate.TabIndex = 249;
            // 
            // textBox_MaxFrashRate
            // 
            this.textBox_MaxFrashRate.Enabled = false;
            this.textBox_MaxFrashRate.Location = new System.Drawing.Point(114, 81);
            this.textBox_MaxFrashRate.Name = "textBox_MaxFrashRate";
            this.textBox_MaxFrashRate.Size = new System.Drawing.Size(49, 21);
            this.textBox_MaxFrashRate.TabIndex = 248;
            // 
            // numericUpDown_Phase
            // 
            this.numericUpDown_Phase.Location = new System.Drawing.Point(114, 138);
            this.numericUpDown_Phase.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_Phase.Name = "numericUpDown_Phase";
            this.numericUpDown_Phase.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_Phase.TabIndex = 247;
            this.numericUpDown_Phase.TextChanged += new System.EventHandler(this.numericUpDown_Phase_TextChanged);
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(114, 27);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(96, 21);
            this.textBox_Frame.TabIndex = 246;
            this.textBox_Frame.TextChanged += new System.EventHandler(this.textBox_Frame_TextChanged);
            // 
            // label_FieldFrequency6660
            // 
            this.label_FieldFrequency6660.AutoEllipsis = true;
            this.label_FieldFrequency6660.Location = new System.Drawing.Point(8, 29);
            this.label_FieldFrequency6660.Name = "label_FieldFrequency6660";
            this.label_FieldFrequency6660.Size = new System.Drawing.Size(100, 20);
            this.label_FieldFrequency6660.TabIndex = 245;
            this.label_FieldFrequency6660.Text = "场频:";
            // 
            // textBox_sysClkAndPhase
            // 
            this.textBox_sysClkAndPhase.Location = new System.Drawing.Point(114, 53);
            this.textBox_sysClkAndPhase.Name = "textBox_sysClkAndPhase";
            this.textBox_sysClkAndPhase.Size = new System.Drawing.Size(96, 21);
            this.textBox_sysClkAndPhase.TabIndex = 244;
            this.textBox_sysClkAndPhase.TextChanged += new System.EventHandler(this.textBox_sysClkAndPhase_TextChanged);
            // 
            // label_SystemClock6660
            // 
            this.label_SystemClock6660.AutoEllipsis = true;
            this.label_SystemClock6660.Location = new System.Drawing.Point(8, 54);
            this.label_SystemClock6660.Name = "label_SystemClock6660";
            this.label_SystemClock6660.Size = new System.Drawing.Size(100, 20);
            this.label_SystemClock6660.TabIndex = 243;
            this.label_SystemClock6660.Text = "系统时钟:";
            // 
            // label_lineBlankColLimit
            // 
            this.label_lineBlankColLimit.AutoEllipsis = true;
            this.label_lineBlankColLimit.Location = new System.Drawing.Point(488, 159);
            this.label_lineBlankColLimit.Name = "label_lineBlankColLimit";
            this.label_lineBlankColLimit.Size = new System.Drawing.Size(50, 20);
            this.label_lineBlankColLimit.TabIndex = 241;
            this.label_lineBlankColLimit.Text = "(1-31)";
            // 
            // numericUpDown_lineBlankCol
            // 
            this.numericUpDown_lineBlankCol.Location = new System.Drawing.Point(381, 155);
            this.numericUpDown_lineBlankCol.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_lineBlankCol.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_lineBlankCol.Name = "numericUpDown_lineBlankCol";
            this.numericUpDown_lineBlankCol.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_lineBlankCol.TabIndex = 239;
            this.numericUpDown_lineBlankCol.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_lineBlankCol.TextChanged += new System.EventHandler(this.numericUpDown_lineBlankCol_TextChanged);
            // 
            // label_RowBlanking6660
            // 
            this.label_RowBlanking6660.AutoEllipsis = true;
            this.label_RowBlanking6660.Location = new System.Drawing.Point(261, 157);
            this.label_RowBlanking6660.Name = "label_RowBlanking6660";
            this.label_RowBlanking6660.Size = new System.Drawing.Size(114, 20);
            this.label_RowBlanking6660.TabIndex = 240;
            this.label_RowBlanking6660.Text = "短路参数：";
            this.label_RowBlanking6660.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineBlankRow
            // 
            this.numericUpDown_lineBlankRow.Location = new System.Drawing.Point(381, 130);
            this.numericUpDown_lineBlankRow.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_lineBlankRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_lineBlankRow.Name = "numericUpDown_lineBlankRow";
            this.numericUpDown_lineBlankRow.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_lineBlankRow.TabIndex = 236;
            this.numericUpDown_lineBlankRow.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_lineBlankRow.TextChanged += new System.EventHandler(this.numericUpDown_lineBlankRow_TextChanged);
            // 
            // label_LineBlanking6660
            // 
            this.label_LineBlanking6660.AutoEllipsis = true;
            this.label_LineBlanking6660.Location = new System.Drawing.Point(261, 132);
            this.label_LineBlanking6660.Name = "label_LineBlanking6660";
            this.label_LineBlanking6660.Size = new System.Drawing.Size(114, 20);
            this.label_LineBlanking6660.TabIndex = 237;
            this.label_LineBlanking6660.Text = "耦合参数:";
            this.label_LineBlanking6660.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MinGamma6660
            // 
            this.label_MinGamma6660.AutoEllipsis = true;
            this.label_MinGamma6660.Location = new System.Drawing.Point(261, 56);
            this.label_MinGamma6660.Name = "label_MinGamma6660";
            this.label_MinGamma6660.Size = new System.Drawing.Size(115, 20);
            this.label_MinGamma6660.TabIndex = 235;
            this.label_MinGamma6660.Text = "Gamma起辉值:";
            // 
            // label_MaxGamma6660
            // 
            this.label_MaxGamma6660.AutoEllipsis = true;
            this.label_MaxGamma6660.Location = new System.Drawing.Point(261, 32);
            this.label_MaxGamma6660.Name = "label_MaxGamma6660";
            this.label_MaxGamma6660.Size = new System.Drawing.Size(114, 20);
            this.label_MaxGamma6660.TabIndex = 234;
            this.label_MaxGamma6660.Text = "Gamma最大值:";
            // 
            // label_Contrast6660
            // 
            this.label_Contrast6660.AutoEllipsis = true;
            this.label_Contrast6660.Location = new System.Drawing.Point(258, 4);
            this.label_Contrast6660.Name = "label_Contrast6660";
            this.label_Contrast6660.Size = new System.Drawing.Size(117, 20);
            this.label_Contrast6660.TabIndex = 233;
            this.label_Contrast6660.Text = "对比度:";
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(381, 53);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_minGama.TabIndex = 232;
            this.textBox_minGama.TextChanged += new System.EventHandler(this.textBox_minGama_TextChanged);
            // 
            // textBox_contrast
            // 
            this.textBox_contrast.Enabled = false;
            this.textBox_contrast.Location = new System.Drawing.Point(381, 4);
            this.textBox_contrast.Name = "textBox_contrast";
            this.textBox_contrast.Size = new System.Drawing.Size(96, 21);
            this.textBox_contrast.TabIndex = 231;
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(381, 29);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_MaxGama.TabIndex = 230;
            // 
            // textBox_BrightEfficiency
            // 
            this.textBox_BrightEfficiency.Enabled = false;
            this.textBox_BrightEfficiency.Location = new System.Drawing.Point(381, 78);
            this.textBox_BrightEfficiency.Name = "textBox_BrightEfficiency";
            this.textBox_BrightEfficiency.Size = new System.Drawing.Size(96, 21);
            this.textBox_BrightEfficiency.TabIndex = 228;
            // 
            // label_StartRefresh6660
            // 
            this.label_StartRefresh6660.AutoEllipsis = true;
            this.label_StartRefresh6660.Location = new System.Drawing.Point(8, 112);
            this.label_StartRefresh6660.Name = "label_StartRefresh6660";
            this.label_StartRefresh6660.Size = new System.Drawing.Size(100, 20);
            this.label_StartRefresh6660.TabIndex = 221;
            this.label_StartRefresh6660.Text = "起辉刷新率:";
            // 
            // label_MaxRefresh6660
            // 
            this.label_MaxRefresh6660.AutoEllipsis = true;
            this.label_MaxRefresh6660.Location = new System.Drawing.Point(8, 84);
            this.label_MaxRefresh6660.Name = "label_MaxRefresh6660";
            this.label_MaxRefresh6660.Size = new System.Drawing.Size(100, 20);
            this.label_MaxRefresh6660.TabIndex = 219;
            this.label_MaxRefresh6660.Text = "最高刷新率:";
            // 
            // label_BrightEfficiency6660
            // 
            this.label_BrightEfficiency6660.AutoEllipsis = true;
            this.label_BrightEfficiency6660.Location = new System.Drawing.Point(261, 84);
            this.label_BrightEfficiency6660.Name = "label_BrightEfficiency6660";
            this.label_BrightEfficiency6660.Size = new System.Drawing.Size(114, 20);
            this.label_BrightEfficiency6660.TabIndex = 198;
            this.label_BrightEfficiency6660.Text = "亮度有效率:";
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(220, 4);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(33, 20);
            this.label_MHZ36.TabIndex = 196;
            this.label_MHZ36.Text = "MHz";
            // 
            // label_Phase6660
            // 
            this.label_Phase6660.AutoEllipsis = true;
            this.label_Phase6660.Location = new System.Drawing.Point(8, 136);
            this.label_Phase6660.Name = "label_Phase6660";
            this.label_Phase6660.Size = new System.Drawing.Size(100, 20);
            this.label_Phase6660.TabIndex = 195;
            this.label_Phase6660.Text = "时钟相位:";
            this.label_Phase6660.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(114, 1);
            this.comboBox_ShiftClock.MaxDropDownItems = 60;
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(96, 20);
            this.comboBox_ShiftClock.TabIndex = 181;
            this.comboBox_ShiftClock.TextChanged += new System.EventHandler(this.comboBox_ShiftClock_TextChanged);
            // 
            // label_ShiftClock6660
            // 
            this.label_ShiftClock6660.AutoEllipsis = true;
            this.label_ShiftClock6660.Location = new System.Drawing.Point(8, 4);
            this.label_ShiftClock6660.Name = "label_ShiftClock6660";
            this.label_ShiftClock6660.Size = new System.Drawing.Size(100, 20);
            this.label_ShiftClock6660.TabIndex = 192;
            this.label_ShiftClock6660.Text = "移位时钟频率:";
            this.label_ShiftClock6660.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_staticPartNum
            // 
            this.textBox_staticPartNum.Enabled = false;
            this.textBox_staticPartNum.Location = new System.Drawing.Point(300, -25);
            this.textBox_staticPartNum.Name = "textBox_staticPartNum";
            this.textBox_staticPartNum.Size = new System.Drawing.Size(117, 21);
            this.textBox_staticPartNum.TabIndex = 147;
            this.textBox_staticPartNum.Visible = false;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(300, -23);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(117, 20);
            this.comboBox_partNumPerRef.TabIndex = 146;
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(184, -25);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple36.TabIndex = 168;
            this.label_lineMultiple36.Text = "换行倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ36
            // 
            this.label_HZ36.AutoEllipsis = true;
            this.label_HZ36.Location = new System.Drawing.Point(115, -25);
            this.label_HZ36.Name = "label_HZ36";
            this.label_HZ36.Size = new System.Drawing.Size(63, 20);
            this.label_HZ36.TabIndex = 155;
            this.label_HZ36.Text = "Hz";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoEllipsis = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(-95, -25);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(100, 20);
            this.label_LEDRefreshRate36.TabIndex = 154;
            this.label_LEDRefreshRate36.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(11, -25);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(96, 20);
            this.comboBox_RefreshRate.TabIndex = 140;
            // 
            // UC_Capability_DriverChip9960
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.numericUpDown_GammaModulus9960);
            this.Controls.Add(this.label_GammaModulus9960);
            this.Controls.Add(this.crystalButton_CommandStep);
            this.Controls.Add(this.crystalButton_RecommandQuhui6660);
            this.Controls.Add(this.textBox_GammaStep);
            this.Controls.Add(this.label_GammaStep6660);
            this.Controls.Add(this.numericUpDown_SerialConnectModualNum);
            this.Controls.Add(this.numericUpDown_maxBrightValue);
            this.Controls.Add(this.label_sysClkAndPhaseLimit);
            this.Controls.Add(this.label_FrameLimit);
            this.Controls.Add(this.label_maxBrightValueLimit);
            this.Controls.Add(this.label_maxBrightValue6660);
            this.Controls.Add(this.label_lineBlankRowLimit);
            this.Controls.Add(this.label_PhaseLimit);
            this.Controls.Add(this.label_BrightEfficiencyLimit);
            this.Controls.Add(this.textBox_UnitICOrder);
            this.Controls.Add(this.label_UnitICOrder6660);
            this.Controls.Add(this.textBox_IcCount);
            this.Controls.Add(this.label_SerialConnectModualNum6660);
            this.Controls.Add(this.crystalButton_miuminRefreshRate);
            this.Controls.Add(this.crystalButton_addminRefreshRate);
            this.Controls.Add(this.crystalButton_miuMaxRefreshRate);
            this.Controls.Add(this.crystalButton_addMaxRefreshRate);
            this.Controls.Add(this.textBox_MinFreashRate);
            this.Controls.Add(this.textBox_MaxFrashRate);
            this.Controls.Add(this.numericUpDown_Phase);
            this.Controls.Add(this.textBox_Frame);
            this.Controls.Add(this.label_FieldFrequency6660);
            this.Controls.Add(this.textBox_sysClkAndPhase);
            this.Controls.Add(this.label_SystemClock6660);
            this.Controls.Add(this.label_lineBlankColLimit);
            this.Controls.Add(this.numericUpDown_lineBlankCol);
            this.Controls.Add(this.label_RowBlanking6660);
            this.Controls.Add(this.numericUpDown_lineBlankRow);
            this.Controls.Add(this.label_LineBlanking6660);
            this.Controls.Add(this.label_MinGamma6660);
            this.Controls.Add(this.label_MaxGamma6660);
            this.Controls.Add(this.label_Contrast6660);
            this.Controls.Add(this.textBox_minGama);
            this.Controls.Add(this.textBox_contrast);
            this.Controls.Add(this.textBox_MaxGama);
            this.Controls.Add(this.textBox_BrightEfficiency);
            this.Controls.Add(this.label_StartRefresh6660);
            this.Controls.Add(this.label_MaxRefresh6660);
            this.Controls.Add(this.label_BrightEfficiency6660);
            this.Controls.Add(this.label_MHZ36);
            this.Controls.Add(this.label_Phase6660);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock6660);
            this.Controls.Add(this.textBox_staticPartNum);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_lineMultiple36);
            this.Controls.Add(this.label_HZ36);
            this.Controls.Add(this.label_LEDRefreshRate36);
            this.Controls.Add(this.comboBox_RefreshRate);
            this.Name = "UC_Capability_DriverChip9960";
            this.Size = new System.Drawing.Size(685, 217);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip9960_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaModulus9960)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SerialConnectModualNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Phase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlankCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlankRow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region designer variable
        private ComboBoxWithTooltip comboBox_RefreshRate;
        private System.Windows.Forms.Label label_LEDRefreshRate36;
        private System.Windows.Forms.Label label_HZ36;
        private System.Windows.Forms.Label label_lineMultiple36;
        private ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.TextBox textBox_staticPartNum;
        private System.Windows.Forms.Label label_ShiftClock6660;
        private ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_Phase6660;
        private System.Windows.Forms.Label label_MHZ36;
        private System.Windows.Forms.Label label_BrightEfficiency6660;
        private System.Windows.Forms.Label label_MaxRefresh6660;
        private System.Windows.Forms.Label label_StartRefresh6660;
        
        private System.Windows.Forms.TextBox textBox_BrightEfficiency;
        private System.Windows.Forms.TextBox textBox_minGama;
        private System.Windows.Forms.TextBox textBox_contrast;
        private System.Windows.Forms.TextBox textBox_MaxGama;

        private System.Windows.Forms.Label label_MinGamma6660;
        private System.Windows.Forms.Label label_MaxGamma6660;
        private System.Windows.Forms.Label label_Contrast6660;
        private System.Windows.Forms.Label label_lineBlankColLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlankCol;
        private System.Windows.Forms.Label label_RowBlanking6660;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlankRow;
        private System.Windows.Forms.Label label_LineBlanking6660;

        private System.Windows.Forms.TextBox textBox_sysClkAndPhase;
        private System.Windows.Forms.Label label_SystemClock6660;
        private System.Windows.Forms.Label label_FieldFrequency6660;
        private System.Windows.Forms.TextBox textBox_Frame;
        private System.Windows.Forms.NumericUpDown numericUpDown_Phase;
        private System.Windows.Forms.TextBox textBox_MaxFrashRate;
        private System.Windows.Forms.TextBox textBox_MinFreashRate;
        private CrystalButton crystalButton_miuMaxRefreshRate;
        private CrystalButton crystalButton_addMaxRefreshRate;
        private CrystalButton crystalButton_miuminRefreshRate;
        private CrystalButton crystalButton_addminRefreshRate;
        private System.Windows.Forms.Label label_SerialConnectModualNum6660;
        private System.Windows.Forms.TextBox textBox_UnitICOrder;
        private System.Windows.Forms.Label label_UnitICOrder6660;
        private System.Windows.Forms.TextBox textBox_IcCount;
        private System.Windows.Forms.Label label_BrightEfficiencyLimit;
        private System.Windows.Forms.Label label_PhaseLimit;
        private System.Windows.Forms.Label label_lineBlankRowLimit;
        private System.Windows.Forms.Label label_maxBrightValueLimit;
        private System.Windows.Forms.Label label_maxBrightValue6660;
        private System.Windows.Forms.Label label_FrameLimit;
        private System.Windows.Forms.Label label_sysClkAndPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxBrightValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_SerialConnectModualNum;

        private System.Windows.Forms.NumericUpDown textBox_GammaStep;
        private System.Windows.Forms.Label label_GammaStep6660;
        private CrystalButton crystalButton_RecommandQuhui6660;
        private CrystalButton crystalButton_CommandStep;
        private System.Windows.Forms.Label label_GammaModulus9960;
        private System.Windows.Forms.NumericUpDown numericUpDown_GammaModulus9960;
        #endregion
    }
}
