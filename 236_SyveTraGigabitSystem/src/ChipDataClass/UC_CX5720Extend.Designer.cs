
namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CX5720Extend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.groupBox_ErrorDetectionSetting = new System.Windows.Forms.GroupBox();
            this.numericUpDown_ShortCircuitDetectionLevel_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShortCircuitDetectionLevel_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ShortCircuitDetectionLevel_B = new System.Windows.Forms.NumericUpDown();
            this.checkBox_ShortCircuitDetectionResult_G = new System.Windows.Forms.CheckBox();
            this.checkBox_ShortCircuitDetectionResult_B = new System.Windows.Forms.CheckBox();
            this.checkBox_ShortCircuitDetectionResult_R = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCircuitDetectionResult_G = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCircuitDetectionResult_B = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCircuitDetectionResult_R = new System.Windows.Forms.CheckBox();
            this.label_OpenCircuitDetectionResult = new System.Windows.Forms.Label();
            this.label_ShortCircuitDetectionResult = new System.Windows.Forms.Label();
            this.numericUpDown_OpenCircuitDetectionLevel_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenCircuitDetectionLevel_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_OpenCircuitDetectionLevel_B = new System.Windows.Forms.NumericUpDown();
            this.label_OpenCircuitDetectionLevel = new System.Windows.Forms.Label();
            this.label_ShortCircuitDetectionLevel = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.groupBox_EnergySaveSetting = new System.Windows.Forms.GroupBox();
            this.label_SuperSaveModel = new System.Windows.Forms.Label();
            this.checkBox_ChannelEnergySaveModel = new System.Windows.Forms.CheckBox();
            this.checkBox_SuperSaveModel = new System.Windows.Forms.CheckBox();
            this.label_ChannelEnergySaveModel = new System.Windows.Forms.Label();
            this.groupBox_CoupledEliminationSetting = new System.Windows.Forms.GroupBox();
            this.label_CoupledElimination = new System.Windows.Forms.Label();
            this.checkBox_CoupledElimination_G = new System.Windows.Forms.CheckBox();
            this.numericUpDown_CoupledEliminationLevel_R = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CoupledElimination_B = new System.Windows.Forms.CheckBox();
            this.numericUpDown_CoupledEliminationLevel_G = new System.Windows.Forms.NumericUpDown();
            this.checkBox_CoupledElimination_R = new System.Windows.Forms.CheckBox();
            this.numericUpDown_CoupledEliminationLevel_B = new System.Windows.Forms.NumericUpDown();
            this.label_CoupledEliminationLevel = new System.Windows.Forms.Label();
            this.groupBox_LowGrayishBiasColorSetting = new System.Windows.Forms.GroupBox();
            this.checkBox_SlowMotionEffect_G = new System.Windows.Forms.CheckBox();
            this.numericUpDown_FirstLineDark_R = new System.Windows.Forms.NumericUpDown();
            this.checkBox_SlowMotionEffect_B = new System.Windows.Forms.CheckBox();
            this.numericUpDown_FirstLineDark_G = new System.Windows.Forms.NumericUpDown();
            this.checkBox_SlowMotionEffect_R = new System.Windows.Forms.CheckBox();
            this.numericUpDown_FirstLineDark_B = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLineDark = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationOne_R = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationOne_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationOne_B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationTwo_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationTwo_G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshCompensationTwo_B = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
            this.label_SlowMotionEffect = new System.Windows.Forms.Label();
            this.groupBox_GhostShadowEliminationSetting = new System.Windows.Forms.GroupBox();
            this.numericUpDown_GhostShadowEliminationLevel_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GhostShadowEliminationLevel_G = new System.Windows.Forms.NumericUpDown();
            this.checkBox_ShadowEhancedModeEn_G = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GhostShadowEliminationLevel_B = new System.Windows.Forms.NumericUpDown();
            this.checkBox_ShadowEhancedModeEn_B = new System.Windows.Forms.CheckBox();
            this.checkBox_ShadowEhancedModeEn_R = new System.Windows.Forms.CheckBox();
            this.label_ShadowEhancedModeEn = new System.Windows.Forms.Label();
            this.label_GhostShadowEliminationLevel = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_AdvanceModel = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtendReg3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtendReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtendReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_DefaultValue = new Nova.Control.CrystalButton();
            this.crystalButton_SendData = new Nova.Control.CrystalButton();
            this.panel_Normal.SuspendLayout();
            this.groupBox_ErrorDetectionSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortCircuitDetectionLevel_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortCircuitDetectionLevel_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortCircuitDetectionLevel_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenCircuitDetectionLevel_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenCircuitDetectionLevel_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenCircuitDetectionLevel_B)).BeginInit();
            this.groupBox_EnergySaveSetting.SuspendLayout();
            this.groupBox_CoupledEliminationSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledEliminationLevel_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledEliminationLevel_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledEliminationLevel_B)).BeginInit();
            this.groupBox_LowGrayishBiasColorSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDark_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDark_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDark_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo_B)).BeginInit();
            this.groupBox_GhostShadowEliminationSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostShadowEliminationLevel_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostShadowEliminationLevel_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostShadowEliminationLevel_B)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.BackColor = System.Drawing.Color.AliceBlue;
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.groupBox_ErrorDetectionSetting);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.groupBox_EnergySaveSetting);
            this.panel_Normal.Controls.Add(this.groupBox_CoupledEliminationSetting);
            this.panel_Normal.Controls.Add(this.groupBox_LowGrayishBiasColorSetting);
            this.panel_Normal.Controls.Add(this.groupBox_GhostShadowEliminationSetting);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 769);
            this.panel_Normal.TabIndex = 278;
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(304, 733);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(122, 28);
            this.crystalButton_SetConfig.TabIndex = 632;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.CrystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(10, 738);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(223, 23);
            this.checkBox_SetConfig.TabIndex = 631;
            this.checkBox_SetConfig.Text = "启用去坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.CheckBox_SetConfig_CheckedChanged);
            this.checkBox_SetConfig.Click += new System.EventHandler(this.CheckBox_SetConfig_CheckedChanged);
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(141, 13);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 628;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(304, 13);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 629;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_ErrorDetectionSetting
            // 
            this.groupBox_ErrorDetectionSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.numericUpDown_ShortCircuitDetectionLevel_R);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.numericUpDown_ShortCircuitDetectionLevel_G);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.numericUpDown_ShortCircuitDetectionLevel_B);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.checkBox_ShortCircuitDetectionResult_G);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.checkBox_ShortCircuitDetectionResult_B);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.checkBox_ShortCircuitDetectionResult_R);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.checkBox_OpenCircuitDetectionResult_G);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.checkBox_OpenCircuitDetectionResult_B);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.checkBox_OpenCircuitDetectionResult_R);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.label_OpenCircuitDetectionResult);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.label_ShortCircuitDetectionResult);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.numericUpDown_OpenCircuitDetectionLevel_R);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.numericUpDown_OpenCircuitDetectionLevel_G);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.numericUpDown_OpenCircuitDetectionLevel_B);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.label_OpenCircuitDetectionLevel);
            this.groupBox_ErrorDetectionSetting.Controls.Add(this.label_ShortCircuitDetectionLevel);
            this.groupBox_ErrorDetectionSetting.Location = new System.Drawing.Point(8, 443);
            this.groupBox_ErrorDetectionSetting.Name = "groupBox_ErrorDetectionSetting";
            this.groupBox_ErrorDetectionSetting.Size = new System.Drawing.Size(583, 135);
            this.groupBox_ErrorDetectionSetting.TabIndex = 619;
            this.groupBox_ErrorDetectionSetting.TabStop = false;
            this.groupBox_ErrorDetectionSetting.Text = "错误侦测设置（启用侦测时会闪烁）";
            // 
            // numericUpDown_ShortCircuitDetectionLevel_R
            // 
            this.numericUpDown_ShortCircuitDetectionLevel_R.Location = new System.Drawing.Point(133, 108);
            this.numericUpDown_ShortCircuitDetectionLevel_R.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_ShortCircuitDetectionLevel_R.Name = "numericUpDown_ShortCircuitDetectionLevel_R";
            this.numericUpDown_ShortCircuitDetectionLevel_R.Size = new System.Drawing.Size(86, 21);
            this.numericUpDown_ShortCircuitDetectionLevel_R.TabIndex = 625;
            this.numericUpDown_ShortCircuitDetectionLevel_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ShortCircuitDetectionLevel_G
            // 
            this.numericUpDown_ShortCircuitDetectionLevel_G.Location = new System.Drawing.Point(293, 108);
            this.numericUpDown_ShortCircuitDetectionLevel_G.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_ShortCircuitDetectionLevel_G.Name = "numericUpDown_ShortCircuitDetectionLevel_G";
            this.numericUpDown_ShortCircuitDetectionLevel_G.Size = new System.Drawing.Size(92, 21);
            this.numericUpDown_ShortCircuitDetectionLevel_G.TabIndex = 626;
            this.numericUpDown_ShortCircuitDetectionLevel_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ShortCircuitDetectionLevel_B
            // 
            this.numericUpDown_ShortCircuitDetectionLevel_B.Location = new System.Drawing.Point(450, 108);
            this.numericUpDown_ShortCircuitDetectionLevel_B.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_ShortCircuitDetectionLevel_B.Name = "numericUpDown_ShortCircuitDetectionLevel_B";
            this.numericUpDown_ShortCircuitDetectionLevel_B.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_ShortCircuitDetectionLevel_B.TabIndex = 627;
            this.numericUpDown_ShortCircuitDetectionLevel_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_ShortCircuitDetectionResult_G
            // 
            this.checkBox_ShortCircuitDetectionResult_G.AutoSize = true;
            this.checkBox_ShortCircuitDetectionResult_G.Location = new System.Drawing.Point(293, 54);
            this.checkBox_ShortCircuitDetectionResult_G.Name = "checkBox_ShortCircuitDetectionResult_G";
            this.checkBox_ShortCircuitDetectionResult_G.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShortCircuitDetectionResult_G.TabIndex = 624;
            this.checkBox_ShortCircuitDetectionResult_G.Text = "开启";
            this.checkBox_ShortCircuitDetectionResult_G.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShortCircuitDetectionResult_B
            // 
            this.checkBox_ShortCircuitDetectionResult_B.AutoSize = true;
            this.checkBox_ShortCircuitDetectionResult_B.Location = new System.Drawing.Point(450, 54);
            this.checkBox_ShortCircuitDetectionResult_B.Name = "checkBox_ShortCircuitDetectionResult_B";
            this.checkBox_ShortCircuitDetectionResult_B.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShortCircuitDetectionResult_B.TabIndex = 623;
            this.checkBox_ShortCircuitDetectionResult_B.Text = "开启";
            this.checkBox_ShortCircuitDetectionResult_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShortCircuitDetectionResult_R
            // 
            this.checkBox_ShortCircuitDetectionResult_R.AutoSize = true;
            this.checkBox_ShortCircuitDetectionResult_R.Location = new System.Drawing.Point(133, 54);
            this.checkBox_ShortCircuitDetectionResult_R.Name = "checkBox_ShortCircuitDetectionResult_R";
            this.checkBox_ShortCircuitDetectionResult_R.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShortCircuitDetectionResult_R.TabIndex = 622;
            this.checkBox_ShortCircuitDetectionResult_R.Text = "开启";
            this.checkBox_ShortCircuitDetectionResult_R.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCircuitDetectionResult_G
            // 
            this.checkBox_OpenCircuitDetectionResult_G.AutoSize = true;
            this.checkBox_OpenCircuitDetectionResult_G.Location = new System.Drawing.Point(293, 27);
            this.checkBox_OpenCircuitDetectionResult_G.Name = "checkBox_OpenCircuitDetectionResult_G";
            this.checkBox_OpenCircuitDetectionResult_G.Size = new System.Drawing.Size(48, 16);
            this.checkBox_OpenCircuitDetectionResult_G.TabIndex = 621;
            this.checkBox_OpenCircuitDetectionResult_G.Text = "开启";
            this.checkBox_OpenCircuitDetectionResult_G.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCircuitDetectionResult_B
            // 
            this.checkBox_OpenCircuitDetectionResult_B.AutoSize = true;
            this.checkBox_OpenCircuitDetectionResult_B.Location = new System.Drawing.Point(450, 27);
            this.checkBox_OpenCircuitDetectionResult_B.Name = "checkBox_OpenCircuitDetectionResult_B";
            this.checkBox_OpenCircuitDetectionResult_B.Size = new System.Drawing.Size(48, 16);
            this.checkBox_OpenCircuitDetectionResult_B.TabIndex = 620;
            this.checkBox_OpenCircuitDetectionResult_B.Text = "开启";
            this.checkBox_OpenCircuitDetectionResult_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCircuitDetectionResult_R
            // 
            this.checkBox_OpenCircuitDetectionResult_R.AutoSize = true;
            this.checkBox_OpenCircuitDetectionResult_R.Location = new System.Drawing.Point(133, 27);
            this.checkBox_OpenCircuitDetectionResult_R.Name = "checkBox_OpenCircuitDetectionResult_R";
            this.checkBox_OpenCircuitDetectionResult_R.Size = new System.Drawing.Size(48, 16);
            this.checkBox_OpenCircuitDetectionResult_R.TabIndex = 619;
            this.checkBox_OpenCircuitDetectionResult_R.Text = "开启";
            this.checkBox_OpenCircuitDetectionResult_R.UseVisualStyleBackColor = true;
            // 
            // label_OpenCircuitDetectionResult
            // 
            this.label_OpenCircuitDetectionResult.AutoEllipsis = true;
            this.label_OpenCircuitDetectionResult.Location = new System.Drawing.Point(6, 28);
            this.label_OpenCircuitDetectionResult.Name = "label_OpenCircuitDetectionResult";
            this.label_OpenCircuitDetectionResult.Size = new System.Drawing.Size(127, 23);
            this.label_OpenCircuitDetectionResult.TabIndex = 307;
            this.label_OpenCircuitDetectionResult.Text = "开路侦测结果：";
            // 
            // label_ShortCircuitDetectionResult
            // 
            this.label_ShortCircuitDetectionResult.AutoEllipsis = true;
            this.label_ShortCircuitDetectionResult.Location = new System.Drawing.Point(6, 54);
            this.label_ShortCircuitDetectionResult.Name = "label_ShortCircuitDetectionResult";
            this.label_ShortCircuitDetectionResult.Size = new System.Drawing.Size(127, 23);
            this.label_ShortCircuitDetectionResult.TabIndex = 278;
            this.label_ShortCircuitDetectionResult.Text = "短路侦测结果：";
            // 
            // numericUpDown_OpenCircuitDetectionLevel_R
            // 
            this.numericUpDown_OpenCircuitDetectionLevel_R.Location = new System.Drawing.Point(133, 79);
            this.numericUpDown_OpenCircuitDetectionLevel_R.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionLevel_R.Name = "numericUpDown_OpenCircuitDetectionLevel_R";
            this.numericUpDown_OpenCircuitDetectionLevel_R.Size = new System.Drawing.Size(86, 21);
            this.numericUpDown_OpenCircuitDetectionLevel_R.TabIndex = 200;
            this.numericUpDown_OpenCircuitDetectionLevel_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_OpenCircuitDetectionLevel_G
            // 
            this.numericUpDown_OpenCircuitDetectionLevel_G.Location = new System.Drawing.Point(293, 79);
            this.numericUpDown_OpenCircuitDetectionLevel_G.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionLevel_G.Name = "numericUpDown_OpenCircuitDetectionLevel_G";
            this.numericUpDown_OpenCircuitDetectionLevel_G.Size = new System.Drawing.Size(92, 21);
            this.numericUpDown_OpenCircuitDetectionLevel_G.TabIndex = 257;
            this.numericUpDown_OpenCircuitDetectionLevel_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_OpenCircuitDetectionLevel_B
            // 
            this.numericUpDown_OpenCircuitDetectionLevel_B.Location = new System.Drawing.Point(450, 79);
            this.numericUpDown_OpenCircuitDetectionLevel_B.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionLevel_B.Name = "numericUpDown_OpenCircuitDetectionLevel_B";
            this.numericUpDown_OpenCircuitDetectionLevel_B.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_OpenCircuitDetectionLevel_B.TabIndex = 258;
            this.numericUpDown_OpenCircuitDetectionLevel_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_OpenCircuitDetectionLevel
            // 
            this.label_OpenCircuitDetectionLevel.AutoEllipsis = true;
            this.label_OpenCircuitDetectionLevel.Location = new System.Drawing.Point(6, 81);
            this.label_OpenCircuitDetectionLevel.Name = "label_OpenCircuitDetectionLevel";
            this.label_OpenCircuitDetectionLevel.Size = new System.Drawing.Size(127, 23);
            this.label_OpenCircuitDetectionLevel.TabIndex = 311;
            this.label_OpenCircuitDetectionLevel.Text = "开路侦测等级：";
            // 
            // label_ShortCircuitDetectionLevel
            // 
            this.label_ShortCircuitDetectionLevel.AutoEllipsis = true;
            this.label_ShortCircuitDetectionLevel.Location = new System.Drawing.Point(6, 111);
            this.label_ShortCircuitDetectionLevel.Name = "label_ShortCircuitDetectionLevel";
            this.label_ShortCircuitDetectionLevel.Size = new System.Drawing.Size(127, 23);
            this.label_ShortCircuitDetectionLevel.TabIndex = 308;
            this.label_ShortCircuitDetectionLevel.Text = "短路侦测等级：";
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(463, 13);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 630;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox_EnergySaveSetting
            // 
            this.groupBox_EnergySaveSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_EnergySaveSetting.Controls.Add(this.label_SuperSaveModel);
            this.groupBox_EnergySaveSetting.Controls.Add(this.checkBox_ChannelEnergySaveModel);
            this.groupBox_EnergySaveSetting.Controls.Add(this.checkBox_SuperSaveModel);
            this.groupBox_EnergySaveSetting.Controls.Add(this.label_ChannelEnergySaveModel);
            this.groupBox_EnergySaveSetting.Location = new System.Drawing.Point(8, 355);
            this.groupBox_EnergySaveSetting.Name = "groupBox_EnergySaveSetting";
            this.groupBox_EnergySaveSetting.Size = new System.Drawing.Size(583, 82);
            this.groupBox_EnergySaveSetting.TabIndex = 616;
            this.groupBox_EnergySaveSetting.TabStop = false;
            this.groupBox_EnergySaveSetting.Text = "节能设置";
            // 
            // label_SuperSaveModel
            // 
            this.label_SuperSaveModel.AutoEllipsis = true;
            this.label_SuperSaveModel.Location = new System.Drawing.Point(6, 55);
            this.label_SuperSaveModel.Name = "label_SuperSaveModel";
            this.label_SuperSaveModel.Size = new System.Drawing.Size(127, 23);
            this.label_SuperSaveModel.TabIndex = 615;
            this.label_SuperSaveModel.Text = "超级省电模式：";
            // 
            // checkBox_ChannelEnergySaveModel
            // 
            this.checkBox_ChannelEnergySaveModel.AutoSize = true;
            this.checkBox_ChannelEnergySaveModel.Location = new System.Drawing.Point(134, 27);
            this.checkBox_ChannelEnergySaveModel.Name = "checkBox_ChannelEnergySaveModel";
            this.checkBox_ChannelEnergySaveModel.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ChannelEnergySaveModel.TabIndex = 614;
            this.checkBox_ChannelEnergySaveModel.Text = "开启";
            this.checkBox_ChannelEnergySaveModel.UseVisualStyleBackColor = true;
            // 
            // checkBox_SuperSaveModel
            // 
            this.checkBox_SuperSaveModel.AutoSize = true;
            this.checkBox_SuperSaveModel.Location = new System.Drawing.Point(134, 55);
            this.checkBox_SuperSaveModel.Name = "checkBox_SuperSaveModel";
            this.checkBox_SuperSaveModel.Size = new System.Drawing.Size(48, 16);
            this.checkBox_SuperSaveModel.TabIndex = 612;
            this.checkBox_SuperSaveModel.Text = "开启";
            this.checkBox_SuperSaveModel.UseVisualStyleBackColor = true;
            // 
            // label_ChannelEnergySaveModel
            // 
            this.label_ChannelEnergySaveModel.AutoEllipsis = true;
            this.label_ChannelEnergySaveModel.Location = new System.Drawing.Point(6, 28);
            this.label_ChannelEnergySaveModel.Name = "label_ChannelEnergySaveModel";
            this.label_ChannelEnergySaveModel.Size = new System.Drawing.Size(127, 23);
            this.label_ChannelEnergySaveModel.TabIndex = 307;
            this.label_ChannelEnergySaveModel.Text = "通道节电模式：";
            // 
            // groupBox_CoupledEliminationSetting
            // 
            this.groupBox_CoupledEliminationSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_CoupledEliminationSetting.Controls.Add(this.label_CoupledElimination);
            this.groupBox_CoupledEliminationSetting.Controls.Add(this.checkBox_CoupledElimination_G);
            this.groupBox_CoupledEliminationSetting.Controls.Add(this.numericUpDown_CoupledEliminationLevel_R);
            this.groupBox_CoupledEliminationSetting.Controls.Add(this.checkBox_CoupledElimination_B);
            this.groupBox_CoupledEliminationSetting.Controls.Add(this.numericUpDown_CoupledEliminationLevel_G);
            this.groupBox_CoupledEliminationSetting.Controls.Add(this.checkBox_CoupledElimination_R);
            this.groupBox_CoupledEliminationSetting.Controls.Add(this.numericUpDown_CoupledEliminationLevel_B);
            this.groupBox_CoupledEliminationSetting.Controls.Add(this.label_CoupledEliminationLevel);
            this.groupBox_CoupledEliminationSetting.Location = new System.Drawing.Point(8, 126);
            this.groupBox_CoupledEliminationSetting.Name = "groupBox_CoupledEliminationSetting";
            this.groupBox_CoupledEliminationSetting.Size = new System.Drawing.Size(583, 82);
            this.groupBox_CoupledEliminationSetting.TabIndex = 337;
            this.groupBox_CoupledEliminationSetting.TabStop = false;
            this.groupBox_CoupledEliminationSetting.Text = "耦合消除设置";
            // 
            // label_CoupledElimination
            // 
            this.label_CoupledElimination.AutoEllipsis = true;
            this.label_CoupledElimination.Location = new System.Drawing.Point(6, 55);
            this.label_CoupledElimination.Name = "label_CoupledElimination";
            this.label_CoupledElimination.Size = new System.Drawing.Size(127, 23);
            this.label_CoupledElimination.TabIndex = 615;
            this.label_CoupledElimination.Text = "耦合消除：";
            // 
            // checkBox_CoupledElimination_G
            // 
            this.checkBox_CoupledElimination_G.AutoSize = true;
            this.checkBox_CoupledElimination_G.Location = new System.Drawing.Point(294, 55);
            this.checkBox_CoupledElimination_G.Name = "checkBox_CoupledElimination_G";
            this.checkBox_CoupledElimination_G.Size = new System.Drawing.Size(48, 16);
            this.checkBox_CoupledElimination_G.TabIndex = 614;
            this.checkBox_CoupledElimination_G.Text = "开启";
            this.checkBox_CoupledElimination_G.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_CoupledEliminationLevel_R
            // 
            this.numericUpDown_CoupledEliminationLevel_R.Location = new System.Drawing.Point(134, 25);
            this.numericUpDown_CoupledEliminationLevel_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_CoupledEliminationLevel_R.Name = "numericUpDown_CoupledEliminationLevel_R";
            this.numericUpDown_CoupledEliminationLevel_R.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_CoupledEliminationLevel_R.TabIndex = 312;
            this.numericUpDown_CoupledEliminationLevel_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_CoupledElimination_B
            // 
            this.checkBox_CoupledElimination_B.AutoSize = true;
            this.checkBox_CoupledElimination_B.Location = new System.Drawing.Point(453, 55);
            this.checkBox_CoupledElimination_B.Name = "checkBox_CoupledElimination_B";
            this.checkBox_CoupledElimination_B.Size = new System.Drawing.Size(48, 16);
            this.checkBox_CoupledElimination_B.TabIndex = 613;
            this.checkBox_CoupledElimination_B.Text = "开启";
            this.checkBox_CoupledElimination_B.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_CoupledEliminationLevel_G
            // 
            this.numericUpDown_CoupledEliminationLevel_G.Location = new System.Drawing.Point(294, 25);
            this.numericUpDown_CoupledEliminationLevel_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_CoupledEliminationLevel_G.Name = "numericUpDown_CoupledEliminationLevel_G";
            this.numericUpDown_CoupledEliminationLevel_G.Size = new System.Drawing.Size(89, 21);
            this.numericUpDown_CoupledEliminationLevel_G.TabIndex = 257;
            this.numericUpDown_CoupledEliminationLevel_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_CoupledElimination_R
            // 
            this.checkBox_CoupledElimination_R.AutoSize = true;
            this.checkBox_CoupledElimination_R.Location = new System.Drawing.Point(134, 55);
            this.checkBox_CoupledElimination_R.Name = "checkBox_CoupledElimination_R";
            this.checkBox_CoupledElimination_R.Size = new System.Drawing.Size(48, 16);
            this.checkBox_CoupledElimination_R.TabIndex = 612;
            this.checkBox_CoupledElimination_R.Text = "开启";
            this.checkBox_CoupledElimination_R.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_CoupledEliminationLevel_B
            // 
            this.numericUpDown_CoupledEliminationLevel_B.Location = new System.Drawing.Point(453, 25);
            this.numericUpDown_CoupledEliminationLevel_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_CoupledEliminationLevel_B.Name = "numericUpDown_CoupledEliminationLevel_B";
            this.numericUpDown_CoupledEliminationLevel_B.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_CoupledEliminationLevel_B.TabIndex = 258;
            this.numericUpDown_CoupledEliminationLevel_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CoupledEliminationLevel
            // 
            this.label_CoupledEliminationLevel.AutoEllipsis = true;
            this.label_CoupledEliminationLevel.Location = new System.Drawing.Point(6, 28);
            this.label_CoupledEliminationLevel.Name = "label_CoupledEliminationLevel";
            this.label_CoupledEliminationLevel.Size = new System.Drawing.Size(127, 23);
            this.label_CoupledEliminationLevel.TabIndex = 307;
            this.label_CoupledEliminationLevel.Text = "耦合消除等级：";
            // 
            // groupBox_LowGrayishBiasColorSetting
            // 
            this.groupBox_LowGrayishBiasColorSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.checkBox_SlowMotionEffect_G);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_FirstLineDark_R);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.checkBox_SlowMotionEffect_B);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_FirstLineDark_G);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.checkBox_SlowMotionEffect_R);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_FirstLineDark_B);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.label_FirstLineDark);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_LowAshCompensationOne_R);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.label_LowAshCompensationOne);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_LowAshCompensationOne_G);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_LowAshCompensationOne_B);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_LowAshCompensationTwo_R);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_LowAshCompensationTwo_G);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.numericUpDown_LowAshCompensationTwo_B);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.label_LowAshCompensationTwo);
            this.groupBox_LowGrayishBiasColorSetting.Controls.Add(this.label_SlowMotionEffect);
            this.groupBox_LowGrayishBiasColorSetting.Location = new System.Drawing.Point(8, 214);
            this.groupBox_LowGrayishBiasColorSetting.Name = "groupBox_LowGrayishBiasColorSetting";
            this.groupBox_LowGrayishBiasColorSetting.Size = new System.Drawing.Size(583, 135);
            this.groupBox_LowGrayishBiasColorSetting.TabIndex = 333;
            this.groupBox_LowGrayishBiasColorSetting.TabStop = false;
            this.groupBox_LowGrayishBiasColorSetting.Text = "低灰偏色设置";
            // 
            // checkBox_SlowMotionEffect_G
            // 
            this.checkBox_SlowMotionEffect_G.AutoSize = true;
            this.checkBox_SlowMotionEffect_G.Location = new System.Drawing.Point(294, 110);
            this.checkBox_SlowMotionEffect_G.Name = "checkBox_SlowMotionEffect_G";
            this.checkBox_SlowMotionEffect_G.Size = new System.Drawing.Size(48, 16);
            this.checkBox_SlowMotionEffect_G.TabIndex = 618;
            this.checkBox_SlowMotionEffect_G.Text = "开启";
            this.checkBox_SlowMotionEffect_G.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_FirstLineDark_R
            // 
            this.numericUpDown_FirstLineDark_R.Location = new System.Drawing.Point(135, 26);
            this.numericUpDown_FirstLineDark_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDark_R.Name = "numericUpDown_FirstLineDark_R";
            this.numericUpDown_FirstLineDark_R.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_FirstLineDark_R.TabIndex = 200;
            this.numericUpDown_FirstLineDark_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_SlowMotionEffect_B
            // 
            this.checkBox_SlowMotionEffect_B.AutoSize = true;
            this.checkBox_SlowMotionEffect_B.Location = new System.Drawing.Point(453, 110);
            this.checkBox_SlowMotionEffect_B.Name = "checkBox_SlowMotionEffect_B";
            this.checkBox_SlowMotionEffect_B.Size = new System.Drawing.Size(48, 16);
            this.checkBox_SlowMotionEffect_B.TabIndex = 617;
            this.checkBox_SlowMotionEffect_B.Text = "开启";
            this.checkBox_SlowMotionEffect_B.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_FirstLineDark_G
            // 
            this.numericUpDown_FirstLineDark_G.Location = new System.Drawing.Point(294, 25);
            this.numericUpDown_FirstLineDark_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDark_G.Name = "numericUpDown_FirstLineDark_G";
            this.numericUpDown_FirstLineDark_G.Size = new System.Drawing.Size(89, 21);
            this.numericUpDown_FirstLineDark_G.TabIndex = 257;
            this.numericUpDown_FirstLineDark_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_SlowMotionEffect_R
            // 
            this.checkBox_SlowMotionEffect_R.AutoSize = true;
            this.checkBox_SlowMotionEffect_R.Location = new System.Drawing.Point(134, 110);
            this.checkBox_SlowMotionEffect_R.Name = "checkBox_SlowMotionEffect_R";
            this.checkBox_SlowMotionEffect_R.Size = new System.Drawing.Size(48, 16);
            this.checkBox_SlowMotionEffect_R.TabIndex = 616;
            this.checkBox_SlowMotionEffect_R.Text = "开启";
            this.checkBox_SlowMotionEffect_R.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_FirstLineDark_B
            // 
            this.numericUpDown_FirstLineDark_B.Location = new System.Drawing.Point(453, 25);
            this.numericUpDown_FirstLineDark_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDark_B.Name = "numericUpDown_FirstLineDark_B";
            this.numericUpDown_FirstLineDark_B.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_FirstLineDark_B.TabIndex = 258;
            this.numericUpDown_FirstLineDark_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_FirstLineDark
            // 
            this.label_FirstLineDark.AutoEllipsis = true;
            this.label_FirstLineDark.Location = new System.Drawing.Point(6, 28);
            this.label_FirstLineDark.Name = "label_FirstLineDark";
            this.label_FirstLineDark.Size = new System.Drawing.Size(127, 23);
            this.label_FirstLineDark.TabIndex = 307;
            this.label_FirstLineDark.Text = "第一行扫偏暗：";
            // 
            // numericUpDown_LowAshCompensationOne_R
            // 
            this.numericUpDown_LowAshCompensationOne_R.Location = new System.Drawing.Point(135, 53);
            this.numericUpDown_LowAshCompensationOne_R.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne_R.Name = "numericUpDown_LowAshCompensationOne_R";
            this.numericUpDown_LowAshCompensationOne_R.Size = new System.Drawing.Size(84, 21);
            this.numericUpDown_LowAshCompensationOne_R.TabIndex = 296;
            this.numericUpDown_LowAshCompensationOne_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshCompensationOne
            // 
            this.label_LowAshCompensationOne.AutoEllipsis = true;
            this.label_LowAshCompensationOne.Location = new System.Drawing.Point(6, 54);
            this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
            this.label_LowAshCompensationOne.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshCompensationOne.TabIndex = 278;
            this.label_LowAshCompensationOne.Text = "低灰补偿1：";
            // 
            // numericUpDown_LowAshCompensationOne_G
            // 
            this.numericUpDown_LowAshCompensationOne_G.Location = new System.Drawing.Point(294, 52);
            this.numericUpDown_LowAshCompensationOne_G.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne_G.Name = "numericUpDown_LowAshCompensationOne_G";
            this.numericUpDown_LowAshCompensationOne_G.Size = new System.Drawing.Size(89, 21);
            this.numericUpDown_LowAshCompensationOne_G.TabIndex = 292;
            this.numericUpDown_LowAshCompensationOne_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshCompensationOne_B
            // 
            this.numericUpDown_LowAshCompensationOne_B.Location = new System.Drawing.Point(453, 52);
            this.numericUpDown_LowAshCompensationOne_B.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne_B.Name = "numericUpDown_LowAshCompensationOne_B";
            this.numericUpDown_LowAshCompensationOne_B.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_LowAshCompensationOne_B.TabIndex = 293;
            this.numericUpDown_LowAshCompensationOne_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshCompensationTwo_R
            // 
            this.numericUpDown_LowAshCompensationTwo_R.Location = new System.Drawing.Point(134, 79);
            this.numericUpDown_LowAshCompensationTwo_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo_R.Name = "numericUpDown_LowAshCompensationTwo_R";
            this.numericUpDown_LowAshCompensationTwo_R.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_LowAshCompensationTwo_R.TabIndex = 200;
            this.numericUpDown_LowAshCompensationTwo_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshCompensationTwo_G
            // 
            this.numericUpDown_LowAshCompensationTwo_G.Location = new System.Drawing.Point(294, 79);
            this.numericUpDown_LowAshCompensationTwo_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo_G.Name = "numericUpDown_LowAshCompensationTwo_G";
            this.numericUpDown_LowAshCompensationTwo_G.Size = new System.Drawing.Size(89, 21);
            this.numericUpDown_LowAshCompensationTwo_G.TabIndex = 257;
            this.numericUpDown_LowAshCompensationTwo_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshCompensationTwo_B
            // 
            this.numericUpDown_LowAshCompensationTwo_B.Location = new System.Drawing.Point(453, 79);
            this.numericUpDown_LowAshCompensationTwo_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo_B.Name = "numericUpDown_LowAshCompensationTwo_B";
            this.numericUpDown_LowAshCompensationTwo_B.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_LowAshCompensationTwo_B.TabIndex = 258;
            this.numericUpDown_LowAshCompensationTwo_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshCompensationTwo
            // 
            this.label_LowAshCompensationTwo.AutoEllipsis = true;
            this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(6, 81);
            this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
            this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshCompensationTwo.TabIndex = 311;
            this.label_LowAshCompensationTwo.Text = "低灰补偿2：";
            // 
            // label_SlowMotionEffect
            // 
            this.label_SlowMotionEffect.AutoEllipsis = true;
            this.label_SlowMotionEffect.Location = new System.Drawing.Point(6, 111);
            this.label_SlowMotionEffect.Name = "label_SlowMotionEffect";
            this.label_SlowMotionEffect.Size = new System.Drawing.Size(127, 23);
            this.label_SlowMotionEffect.TabIndex = 308;
            this.label_SlowMotionEffect.Text = "慢速效果：";
            // 
            // groupBox_GhostShadowEliminationSetting
            // 
            this.groupBox_GhostShadowEliminationSetting.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_GhostShadowEliminationSetting.Controls.Add(this.numericUpDown_GhostShadowEliminationLevel_R);
            this.groupBox_GhostShadowEliminationSetting.Controls.Add(this.numericUpDown_GhostShadowEliminationLevel_G);
            this.groupBox_GhostShadowEliminationSetting.Controls.Add(this.checkBox_ShadowEhancedModeEn_G);
            this.groupBox_GhostShadowEliminationSetting.Controls.Add(this.numericUpDown_GhostShadowEliminationLevel_B);
            this.groupBox_GhostShadowEliminationSetting.Controls.Add(this.checkBox_ShadowEhancedModeEn_B);
            this.groupBox_GhostShadowEliminationSetting.Controls.Add(this.checkBox_ShadowEhancedModeEn_R);
            this.groupBox_GhostShadowEliminationSetting.Controls.Add(this.label_ShadowEhancedModeEn);
            this.groupBox_GhostShadowEliminationSetting.Controls.Add(this.label_GhostShadowEliminationLevel);
            this.groupBox_GhostShadowEliminationSetting.Location = new System.Drawing.Point(3, 40);
            this.groupBox_GhostShadowEliminationSetting.Name = "groupBox_GhostShadowEliminationSetting";
            this.groupBox_GhostShadowEliminationSetting.Size = new System.Drawing.Size(588, 85);
            this.groupBox_GhostShadowEliminationSetting.TabIndex = 332;
            this.groupBox_GhostShadowEliminationSetting.TabStop = false;
            this.groupBox_GhostShadowEliminationSetting.Text = "鬼影消除设置";
            // 
            // numericUpDown_GhostShadowEliminationLevel_R
            // 
            this.numericUpDown_GhostShadowEliminationLevel_R.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.numericUpDown_GhostShadowEliminationLevel_R.Location = new System.Drawing.Point(139, 20);
            this.numericUpDown_GhostShadowEliminationLevel_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GhostShadowEliminationLevel_R.Name = "numericUpDown_GhostShadowEliminationLevel_R";
            this.numericUpDown_GhostShadowEliminationLevel_R.Size = new System.Drawing.Size(85, 21);
            this.numericUpDown_GhostShadowEliminationLevel_R.TabIndex = 618;
            this.numericUpDown_GhostShadowEliminationLevel_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GhostShadowEliminationLevel_G
            // 
            this.numericUpDown_GhostShadowEliminationLevel_G.Location = new System.Drawing.Point(300, 20);
            this.numericUpDown_GhostShadowEliminationLevel_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GhostShadowEliminationLevel_G.Name = "numericUpDown_GhostShadowEliminationLevel_G";
            this.numericUpDown_GhostShadowEliminationLevel_G.Size = new System.Drawing.Size(88, 21);
            this.numericUpDown_GhostShadowEliminationLevel_G.TabIndex = 616;
            this.numericUpDown_GhostShadowEliminationLevel_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_ShadowEhancedModeEn_G
            // 
            this.checkBox_ShadowEhancedModeEn_G.AutoSize = true;
            this.checkBox_ShadowEhancedModeEn_G.Location = new System.Drawing.Point(299, 54);
            this.checkBox_ShadowEhancedModeEn_G.Name = "checkBox_ShadowEhancedModeEn_G";
            this.checkBox_ShadowEhancedModeEn_G.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEhancedModeEn_G.TabIndex = 610;
            this.checkBox_ShadowEhancedModeEn_G.Text = "开启";
            this.checkBox_ShadowEhancedModeEn_G.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GhostShadowEliminationLevel_B
            // 
            this.numericUpDown_GhostShadowEliminationLevel_B.Location = new System.Drawing.Point(458, 20);
            this.numericUpDown_GhostShadowEliminationLevel_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GhostShadowEliminationLevel_B.Name = "numericUpDown_GhostShadowEliminationLevel_B";
            this.numericUpDown_GhostShadowEliminationLevel_B.Size = new System.Drawing.Size(91, 21);
            this.numericUpDown_GhostShadowEliminationLevel_B.TabIndex = 617;
            this.numericUpDown_GhostShadowEliminationLevel_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_ShadowEhancedModeEn_B
            // 
            this.checkBox_ShadowEhancedModeEn_B.AutoSize = true;
            this.checkBox_ShadowEhancedModeEn_B.Location = new System.Drawing.Point(458, 54);
            this.checkBox_ShadowEhancedModeEn_B.Name = "checkBox_ShadowEhancedModeEn_B";
            this.checkBox_ShadowEhancedModeEn_B.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEhancedModeEn_B.TabIndex = 609;
            this.checkBox_ShadowEhancedModeEn_B.Text = "开启";
            this.checkBox_ShadowEhancedModeEn_B.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShadowEhancedModeEn_R
            // 
            this.checkBox_ShadowEhancedModeEn_R.AutoSize = true;
            this.checkBox_ShadowEhancedModeEn_R.Location = new System.Drawing.Point(140, 54);
            this.checkBox_ShadowEhancedModeEn_R.Name = "checkBox_ShadowEhancedModeEn_R";
            this.checkBox_ShadowEhancedModeEn_R.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEhancedModeEn_R.TabIndex = 608;
            this.checkBox_ShadowEhancedModeEn_R.Text = "开启";
            this.checkBox_ShadowEhancedModeEn_R.UseVisualStyleBackColor = true;
            // 
            // label_ShadowEhancedModeEn
            // 
            this.label_ShadowEhancedModeEn.AutoEllipsis = true;
            this.label_ShadowEhancedModeEn.Location = new System.Drawing.Point(6, 54);
            this.label_ShadowEhancedModeEn.Name = "label_ShadowEhancedModeEn";
            this.label_ShadowEhancedModeEn.Size = new System.Drawing.Size(127, 23);
            this.label_ShadowEhancedModeEn.TabIndex = 310;
            this.label_ShadowEhancedModeEn.Text = "消影增强：";
            // 
            // label_GhostShadowEliminationLevel
            // 
            this.label_GhostShadowEliminationLevel.AutoEllipsis = true;
            this.label_GhostShadowEliminationLevel.Location = new System.Drawing.Point(6, 20);
            this.label_GhostShadowEliminationLevel.Name = "label_GhostShadowEliminationLevel";
            this.label_GhostShadowEliminationLevel.Size = new System.Drawing.Size(127, 23);
            this.label_GhostShadowEliminationLevel.TabIndex = 310;
            this.label_GhostShadowEliminationLevel.Text = "鬼影消除等级：";
            this.label_GhostShadowEliminationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 578);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(602, 148);
            this.uC_ChipCurrentGain1.TabIndex = 287;
            // 
            // crystalButton_AdvanceModel
            // 
            this.crystalButton_AdvanceModel.AutoEllipsis = true;
            this.crystalButton_AdvanceModel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AdvanceModel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceModel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceModel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AdvanceModel.ButtonCornorRadius = 5;
            this.crystalButton_AdvanceModel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AdvanceModel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AdvanceModel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AdvanceModel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AdvanceModel.IsButtonFoucs = false;
            this.crystalButton_AdvanceModel.Location = new System.Drawing.Point(6, 787);
            this.crystalButton_AdvanceModel.Name = "crystalButton_AdvanceModel";
            this.crystalButton_AdvanceModel.Size = new System.Drawing.Size(74, 26);
            this.crystalButton_AdvanceModel.TabIndex = 276;
            this.crystalButton_AdvanceModel.Text = "高级模式";
            this.crystalButton_AdvanceModel.Transparency = 50;
            this.crystalButton_AdvanceModel.UseVisualStyleBackColor = false;
            this.crystalButton_AdvanceModel.TextChanged += new System.EventHandler(this.CrystalButton_expert_TextChanged);
            this.crystalButton_AdvanceModel.Click += new System.EventHandler(this.CrystalButton_expert_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtendReg3);
            this.panel_Expert.Controls.Add(this.ChipExtendReg2);
            this.panel_Expert.Controls.Add(this.ChipExtendReg1);
            this.panel_Expert.Location = new System.Drawing.Point(656, 4);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 769);
            this.panel_Expert.TabIndex = 288;
            // 
            // ChipExtendReg3
            // 
            this.ChipExtendReg3.Location = new System.Drawing.Point(18, 222);
            this.ChipExtendReg3.Name = "ChipExtendReg3";
            this.ChipExtendReg3.RegName = "缓存器3";
            this.ChipExtendReg3.Size = new System.Drawing.Size(277, 184);
            this.ChipExtendReg3.TabIndex = 3;
            // 
            // ChipExtendReg2
            // 
            this.ChipExtendReg2.Location = new System.Drawing.Point(325, 13);
            this.ChipExtendReg2.Name = "ChipExtendReg2";
            this.ChipExtendReg2.RegName = "缓存器2";
            this.ChipExtendReg2.Size = new System.Drawing.Size(269, 184);
            this.ChipExtendReg2.TabIndex = 2;
            // 
            // ChipExtendReg1
            // 
            this.ChipExtendReg1.Location = new System.Drawing.Point(18, 13);
            this.ChipExtendReg1.Name = "ChipExtendReg1";
            this.ChipExtendReg1.RegName = "缓存器1";
            this.ChipExtendReg1.Size = new System.Drawing.Size(277, 184);
            this.ChipExtendReg1.TabIndex = 1;
            // 
            // crystalButton_DefaultValue
            // 
            this.crystalButton_DefaultValue.AutoEllipsis = true;
            this.crystalButton_DefaultValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultValue.ButtonCornorRadius = 5;
            this.crystalButton_DefaultValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultValue.IsButtonFoucs = false;
            this.crystalButton_DefaultValue.Location = new System.Drawing.Point(461, 788);
            this.crystalButton_DefaultValue.Name = "crystalButton_DefaultValue";
            this.crystalButton_DefaultValue.Size = new System.Drawing.Size(74, 26);
            this.crystalButton_DefaultValue.TabIndex = 290;
            this.crystalButton_DefaultValue.Text = "默认设置";
            this.crystalButton_DefaultValue.Transparency = 50;
            this.crystalButton_DefaultValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultValue.Click += new System.EventHandler(this.CrystalButton_DefalutValue_Click);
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
            this.crystalButton_SendData.Location = new System.Drawing.Point(571, 787);
            this.crystalButton_SendData.Name = "crystalButton_SendData";
            this.crystalButton_SendData.Size = new System.Drawing.Size(74, 26);
            this.crystalButton_SendData.TabIndex = 289;
            this.crystalButton_SendData.Text = "发送";
            this.crystalButton_SendData.Transparency = 50;
            this.crystalButton_SendData.UseVisualStyleBackColor = false;
            this.crystalButton_SendData.Click += new System.EventHandler(this.CrystalButton_SendData_Click);
            // 
            // UC_CX5720Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_DefaultValue);
            this.Controls.Add(this.crystalButton_SendData);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_AdvanceModel);
            this.Name = "UC_CX5720Extend";
            this.Size = new System.Drawing.Size(1298, 823);
            this.Load += new System.EventHandler(this.UC_CX5720Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.groupBox_ErrorDetectionSetting.ResumeLayout(false);
            this.groupBox_ErrorDetectionSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortCircuitDetectionLevel_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortCircuitDetectionLevel_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShortCircuitDetectionLevel_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenCircuitDetectionLevel_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenCircuitDetectionLevel_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OpenCircuitDetectionLevel_B)).EndInit();
            this.groupBox_EnergySaveSetting.ResumeLayout(false);
            this.groupBox_EnergySaveSetting.PerformLayout();
            this.groupBox_CoupledEliminationSetting.ResumeLayout(false);
            this.groupBox_CoupledEliminationSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledEliminationLevel_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledEliminationLevel_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupledEliminationLevel_B)).EndInit();
            this.groupBox_LowGrayishBiasColorSetting.ResumeLayout(false);
            this.groupBox_LowGrayishBiasColorSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDark_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDark_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDark_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo_B)).EndInit();
            this.groupBox_GhostShadowEliminationSetting.ResumeLayout(false);
            this.groupBox_GhostShadowEliminationSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostShadowEliminationLevel_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostShadowEliminationLevel_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GhostShadowEliminationLevel_B)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.Panel panel_Expert;
        private UI.UC_ChipExtendReg ChipExtendReg3;
        private UI.UC_ChipExtendReg ChipExtendReg2;
        private UI.UC_ChipExtendReg ChipExtendReg1;
        private Nova.Control.CrystalButton crystalButton_AdvanceModel;
        private UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Panel panel_Normal;
        private Nova.Control.CrystalButton crystalButton_DefaultValue;
        private Nova.Control.CrystalButton crystalButton_SendData;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        #region CheckBox
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_ChannelEnergySaveModel;
        private System.Windows.Forms.CheckBox checkBox_SuperSaveModel;
        private System.Windows.Forms.CheckBox checkBox_ShadowEhancedModeEn_G;
        private System.Windows.Forms.CheckBox checkBox_ShadowEhancedModeEn_B;
        private System.Windows.Forms.CheckBox checkBox_ShadowEhancedModeEn_R;
        private System.Windows.Forms.CheckBox checkBox_CoupledElimination_G;
        private System.Windows.Forms.CheckBox checkBox_CoupledElimination_B;
        private System.Windows.Forms.CheckBox checkBox_CoupledElimination_R;
        private System.Windows.Forms.CheckBox checkBox_SlowMotionEffect_G;
        private System.Windows.Forms.CheckBox checkBox_SlowMotionEffect_B;
        private System.Windows.Forms.CheckBox checkBox_SlowMotionEffect_R;
        private System.Windows.Forms.CheckBox checkBox_ShortCircuitDetectionResult_G;
        private System.Windows.Forms.CheckBox checkBox_ShortCircuitDetectionResult_B;
        private System.Windows.Forms.CheckBox checkBox_ShortCircuitDetectionResult_R;
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitDetectionResult_G;
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitDetectionResult_B;
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitDetectionResult_R;
        #endregion
        #region Button
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        #endregion
        #region GroupBox
        private System.Windows.Forms.GroupBox groupBox_ErrorDetectionSetting;
        private System.Windows.Forms.GroupBox groupBox_EnergySaveSetting;
        private System.Windows.Forms.GroupBox groupBox_CoupledEliminationSetting;
        private System.Windows.Forms.GroupBox groupBox_LowGrayishBiasColorSetting;
        private System.Windows.Forms.GroupBox groupBox_GhostShadowEliminationSetting;
        #endregion
        #region Label
        private System.Windows.Forms.Label label_OpenCircuitDetectionResult;
        private System.Windows.Forms.Label label_SuperSaveModel;
        private System.Windows.Forms.Label label_CoupledElimination;
        private System.Windows.Forms.Label label_FirstLineDark;
        private System.Windows.Forms.Label label_LowAshCompensationOne;
        private System.Windows.Forms.Label label_LowAshCompensationTwo;
        private System.Windows.Forms.Label label_ShadowEhancedModeEn;
        private System.Windows.Forms.Label label_GhostShadowEliminationLevel;
        private System.Windows.Forms.Label label_ChannelEnergySaveModel;
        private System.Windows.Forms.Label label_ShortCircuitDetectionResult;
        private System.Windows.Forms.Label label_OpenCircuitDetectionLevel;
        private System.Windows.Forms.Label label_ShortCircuitDetectionLevel;
        private System.Windows.Forms.Label label_SlowMotionEffect;
        private System.Windows.Forms.Label label_CoupledEliminationLevel;
        #endregion
        #region NumericUpDown
        private System.Windows.Forms.NumericUpDown numericUpDown_GhostShadowEliminationLevel_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_GhostShadowEliminationLevel_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_GhostShadowEliminationLevel_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupledEliminationLevel_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupledEliminationLevel_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupledEliminationLevel_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDark_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDark_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDark_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationOne_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensationTwo_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortCircuitDetectionLevel_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortCircuitDetectionLevel_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShortCircuitDetectionLevel_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenCircuitDetectionLevel_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenCircuitDetectionLevel_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_OpenCircuitDetectionLevel_B;
        #endregion
    }
}
