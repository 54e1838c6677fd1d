namespace SyveTra.GigabitSystem.UI
{
    partial class UC_RT5965Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegThird = new UC_ChipExtendReg();
            this.uC_ChipExtendRegSec = new UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new UC_ChipExtendReg();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.numericUpDown_BOpenCircuitDetectionLevel = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_OpenTestGrade = new System.Windows.Forms.Label();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.numericUpDown_GOpenCircuitDetectionLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ROpenCircuitDetectionLevel = new System.Windows.Forms.NumericUpDown();
            this.groupBox_CouplingSetting = new System.Windows.Forms.GroupBox();
            this.checkBox_BCouplingEliminationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingEliminationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingEliminationEn = new System.Windows.Forms.CheckBox();
            this.label_CouplingEliminationEn = new System.Windows.Forms.Label();
            this.label_CouplingEliminationLevel = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.groupBox_SavingSetting = new System.Windows.Forms.GroupBox();
            this.checkBox_RPowerSavinModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GPowerSavinModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_BChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_BPowerSavinModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.label_PowerSavinModeEn = new System.Windows.Forms.Label();
            this.label_ChannelPowerSavinModeEn = new System.Windows.Forms.Label();
            this.groupBox_LowAshColorCastCompensation = new System.Windows.Forms.GroupBox();
            this.label_FirstScanDarkEliminationLevel = new System.Windows.Forms.Label();
            this.numericUpDown_BFirstScanDarkEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstScanDarkEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowCompsentionTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowCompsentionTwo = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.numericUpDown_RFirstScanDarkEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowCompsentionTwo = new System.Windows.Forms.NumericUpDown();
            this.label_SlowOpen = new System.Windows.Forms.Label();
            this.numericUpDown_BLowCompsentionOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowCompsentionOne = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BSlowOpen = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RLowCompsentionOne = new System.Windows.Forms.NumericUpDown();
            this.checkBox_RSlowOpen = new System.Windows.Forms.CheckBox();
            this.label_LowCompsentionOne = new System.Windows.Forms.Label();
            this.checkBox_GSlowOpen = new System.Windows.Forms.CheckBox();
            this.groupBox_UnderEliminateGhosting = new System.Windows.Forms.GroupBox();
            this.numericUpDown_BGhostEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGhostEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGhostEliminationLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBoxn_BUnderGhost = new System.Windows.Forms.CheckBox();
            this.checkBoxn_GUnderGhost = new System.Windows.Forms.CheckBox();
            this.checkBoxn_RUnderGhost = new System.Windows.Forms.CheckBox();
            this.label_GhostEliminationLevel = new System.Windows.Forms.Label();
            this.label_ShadowEhancedModeEn = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenCircuitDetectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenCircuitDetectionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenCircuitDetectionLevel)).BeginInit();
            this.groupBox_CouplingSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingEliminationLevel)).BeginInit();
            this.groupBox_SavingSetting.SuspendLayout();
            this.groupBox_LowAshColorCastCompensation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstScanDarkEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstScanDarkEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowCompsentionTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowCompsentionTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstScanDarkEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowCompsentionTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowCompsentionOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowCompsentionOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowCompsentionOne)).BeginInit();
            this.groupBox_UnderEliminateGhosting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGhostEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGhostEliminationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGhostEliminationLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegSec);
            this.panel_Expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_Expert.Location = new System.Drawing.Point(639, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(630, 577);
            this.panel_Expert.TabIndex = 1;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(8, 164);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegThird.TabIndex = 5;
            // 
            // uC_ChipExtendRegSec
            // 
            this.uC_ChipExtendRegSec.Location = new System.Drawing.Point(323, 22);
            this.uC_ChipExtendRegSec.Name = "uC_ChipExtendRegSec";
            this.uC_ChipExtendRegSec.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSec.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegSec.TabIndex = 4;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(8, 15);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(288, 143);
            this.uC_ChipExtendRegFirst.TabIndex = 3;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(9, 423);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(602, 142);
            this.uC_ChipCurrentGain1.TabIndex = 211;
            this.uC_ChipCurrentGain1.Visible = false;
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.checkBox_Gain);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.groupBox_CouplingSetting);
            this.panel_Normal.Controls.Add(this.groupBox_SavingSetting);
            this.panel_Normal.Controls.Add(this.groupBox_LowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.groupBox_UnderEliminateGhosting);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Location = new System.Drawing.Point(3, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(630, 576);
            this.panel_Normal.TabIndex = 63;
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(11, 401);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 210;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_BOpenCircuitDetectionLevel);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_OpenTestGrade);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_GOpenCircuitDetectionLevel);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_ROpenCircuitDetectionLevel);
            this.groupBox_SerCong.Location = new System.Drawing.Point(17, 430);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(580, 123);
            this.groupBox_SerCong.TabIndex = 92;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // numericUpDown_BOpenCircuitDetectionLevel
            // 
            this.numericUpDown_BOpenCircuitDetectionLevel.Location = new System.Drawing.Point(430, 18);
            this.numericUpDown_BOpenCircuitDetectionLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BOpenCircuitDetectionLevel.Name = "numericUpDown_BOpenCircuitDetectionLevel";
            this.numericUpDown_BOpenCircuitDetectionLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BOpenCircuitDetectionLevel.TabIndex = 103;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(174, 73);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_OpenTestGrade
            // 
            this.label_OpenTestGrade.AutoEllipsis = true;
            this.label_OpenTestGrade.Location = new System.Drawing.Point(17, 21);
            this.label_OpenTestGrade.Name = "label_OpenTestGrade";
            this.label_OpenTestGrade.Size = new System.Drawing.Size(119, 20);
            this.label_OpenTestGrade.TabIndex = 100;
            this.label_OpenTestGrade.Text = "开路侦测等级：";
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(300, 84);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(181, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // numericUpDown_GOpenCircuitDetectionLevel
            // 
            this.numericUpDown_GOpenCircuitDetectionLevel.Location = new System.Drawing.Point(302, 18);
            this.numericUpDown_GOpenCircuitDetectionLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GOpenCircuitDetectionLevel.Name = "numericUpDown_GOpenCircuitDetectionLevel";
            this.numericUpDown_GOpenCircuitDetectionLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GOpenCircuitDetectionLevel.TabIndex = 102;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(17, 76);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(119, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // numericUpDown_ROpenCircuitDetectionLevel
            // 
            this.numericUpDown_ROpenCircuitDetectionLevel.Location = new System.Drawing.Point(174, 18);
            this.numericUpDown_ROpenCircuitDetectionLevel.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_ROpenCircuitDetectionLevel.Name = "numericUpDown_ROpenCircuitDetectionLevel";
            this.numericUpDown_ROpenCircuitDetectionLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_ROpenCircuitDetectionLevel.TabIndex = 101;
            // 
            // groupBox_CouplingSetting
            // 
            this.groupBox_CouplingSetting.Controls.Add(this.checkBox_BCouplingEliminationEn);
            this.groupBox_CouplingSetting.Controls.Add(this.checkBox_RCouplingEliminationEn);
            this.groupBox_CouplingSetting.Controls.Add(this.checkBox_GCouplingEliminationEn);
            this.groupBox_CouplingSetting.Controls.Add(this.label_CouplingEliminationEn);
            this.groupBox_CouplingSetting.Controls.Add(this.label_CouplingEliminationLevel);
            this.groupBox_CouplingSetting.Controls.Add(this.numericUpDown_BCouplingEliminationLevel);
            this.groupBox_CouplingSetting.Controls.Add(this.numericUpDown_GCouplingEliminationLevel);
            this.groupBox_CouplingSetting.Controls.Add(this.numericUpDown_RCouplingEliminationLevel);
            this.groupBox_CouplingSetting.Location = new System.Drawing.Point(9, 106);
            this.groupBox_CouplingSetting.Name = "groupBox_CouplingSetting";
            this.groupBox_CouplingSetting.Size = new System.Drawing.Size(588, 73);
            this.groupBox_CouplingSetting.TabIndex = 93;
            this.groupBox_CouplingSetting.TabStop = false;
            this.groupBox_CouplingSetting.Text = "耦合设置";
            // 
            // checkBox_BCouplingEliminationEn
            // 
            this.checkBox_BCouplingEliminationEn.AutoEllipsis = true;
            this.checkBox_BCouplingEliminationEn.Location = new System.Drawing.Point(447, 45);
            this.checkBox_BCouplingEliminationEn.Name = "checkBox_BCouplingEliminationEn";
            this.checkBox_BCouplingEliminationEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BCouplingEliminationEn.TabIndex = 74;
            this.checkBox_BCouplingEliminationEn.Text = "开启";
            this.checkBox_BCouplingEliminationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingEliminationEn
            // 
            this.checkBox_RCouplingEliminationEn.AutoEllipsis = true;
            this.checkBox_RCouplingEliminationEn.Location = new System.Drawing.Point(191, 45);
            this.checkBox_RCouplingEliminationEn.Name = "checkBox_RCouplingEliminationEn";
            this.checkBox_RCouplingEliminationEn.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RCouplingEliminationEn.TabIndex = 72;
            this.checkBox_RCouplingEliminationEn.Text = "开启";
            this.checkBox_RCouplingEliminationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingEliminationEn
            // 
            this.checkBox_GCouplingEliminationEn.AutoEllipsis = true;
            this.checkBox_GCouplingEliminationEn.Location = new System.Drawing.Point(319, 45);
            this.checkBox_GCouplingEliminationEn.Name = "checkBox_GCouplingEliminationEn";
            this.checkBox_GCouplingEliminationEn.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GCouplingEliminationEn.TabIndex = 73;
            this.checkBox_GCouplingEliminationEn.Text = "开启";
            this.checkBox_GCouplingEliminationEn.UseVisualStyleBackColor = true;
            // 
            // label_CouplingEliminationEn
            // 
            this.label_CouplingEliminationEn.AutoEllipsis = true;
            this.label_CouplingEliminationEn.Location = new System.Drawing.Point(8, 45);
            this.label_CouplingEliminationEn.Name = "label_CouplingEliminationEn";
            this.label_CouplingEliminationEn.Size = new System.Drawing.Size(177, 23);
            this.label_CouplingEliminationEn.TabIndex = 75;
            this.label_CouplingEliminationEn.Text = "耦合消除：";
            // 
            // label_CouplingEliminationLevel
            // 
            this.label_CouplingEliminationLevel.AutoEllipsis = true;
            this.label_CouplingEliminationLevel.Location = new System.Drawing.Point(6, 20);
            this.label_CouplingEliminationLevel.Name = "label_CouplingEliminationLevel";
            this.label_CouplingEliminationLevel.Size = new System.Drawing.Size(177, 19);
            this.label_CouplingEliminationLevel.TabIndex = 62;
            this.label_CouplingEliminationLevel.Text = "耦合消除等级：";
            // 
            // numericUpDown_BCouplingEliminationLevel
            // 
            this.numericUpDown_BCouplingEliminationLevel.Location = new System.Drawing.Point(447, 16);
            this.numericUpDown_BCouplingEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BCouplingEliminationLevel.Name = "numericUpDown_BCouplingEliminationLevel";
            this.numericUpDown_BCouplingEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BCouplingEliminationLevel.TabIndex = 65;
            // 
            // numericUpDown_GCouplingEliminationLevel
            // 
            this.numericUpDown_GCouplingEliminationLevel.Location = new System.Drawing.Point(319, 17);
            this.numericUpDown_GCouplingEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GCouplingEliminationLevel.Name = "numericUpDown_GCouplingEliminationLevel";
            this.numericUpDown_GCouplingEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GCouplingEliminationLevel.TabIndex = 64;
            // 
            // numericUpDown_RCouplingEliminationLevel
            // 
            this.numericUpDown_RCouplingEliminationLevel.Location = new System.Drawing.Point(191, 18);
            this.numericUpDown_RCouplingEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RCouplingEliminationLevel.Name = "numericUpDown_RCouplingEliminationLevel";
            this.numericUpDown_RCouplingEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RCouplingEliminationLevel.TabIndex = 63;
            // 
            // groupBox_SavingSetting
            // 
            this.groupBox_SavingSetting.Controls.Add(this.checkBox_RPowerSavinModeEn);
            this.groupBox_SavingSetting.Controls.Add(this.checkBox_GPowerSavinModeEn);
            this.groupBox_SavingSetting.Controls.Add(this.checkBox_BChannelPowerSavingModeEn);
            this.groupBox_SavingSetting.Controls.Add(this.checkBox_RChannelPowerSavingModeEn);
            this.groupBox_SavingSetting.Controls.Add(this.checkBox_BPowerSavinModeEn);
            this.groupBox_SavingSetting.Controls.Add(this.checkBox_GChannelPowerSavingModeEn);
            this.groupBox_SavingSetting.Controls.Add(this.label_PowerSavinModeEn);
            this.groupBox_SavingSetting.Controls.Add(this.label_ChannelPowerSavinModeEn);
            this.groupBox_SavingSetting.Location = new System.Drawing.Point(9, 316);
            this.groupBox_SavingSetting.Name = "groupBox_SavingSetting";
            this.groupBox_SavingSetting.Size = new System.Drawing.Size(588, 79);
            this.groupBox_SavingSetting.TabIndex = 90;
            this.groupBox_SavingSetting.TabStop = false;
            this.groupBox_SavingSetting.Text = "节能设置";
            // 
            // checkBox_RPowerSavinModeEn
            // 
            this.checkBox_RPowerSavinModeEn.AutoEllipsis = true;
            this.checkBox_RPowerSavinModeEn.Location = new System.Drawing.Point(189, 19);
            this.checkBox_RPowerSavinModeEn.Name = "checkBox_RPowerSavinModeEn";
            this.checkBox_RPowerSavinModeEn.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RPowerSavinModeEn.TabIndex = 51;
            this.checkBox_RPowerSavinModeEn.Text = "开启";
            this.checkBox_RPowerSavinModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GPowerSavinModeEn
            // 
            this.checkBox_GPowerSavinModeEn.AutoEllipsis = true;
            this.checkBox_GPowerSavinModeEn.Location = new System.Drawing.Point(317, 19);
            this.checkBox_GPowerSavinModeEn.Name = "checkBox_GPowerSavinModeEn";
            this.checkBox_GPowerSavinModeEn.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GPowerSavinModeEn.TabIndex = 52;
            this.checkBox_GPowerSavinModeEn.Text = "开启";
            this.checkBox_GPowerSavinModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_BChannelPowerSavingModeEn
            // 
            this.checkBox_BChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_BChannelPowerSavingModeEn.Location = new System.Drawing.Point(445, 47);
            this.checkBox_BChannelPowerSavingModeEn.Name = "checkBox_BChannelPowerSavingModeEn";
            this.checkBox_BChannelPowerSavingModeEn.Size = new System.Drawing.Size(89, 23);
            this.checkBox_BChannelPowerSavingModeEn.TabIndex = 14;
            this.checkBox_BChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_BChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RChannelPowerSavingModeEn
            // 
            this.checkBox_RChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_RChannelPowerSavingModeEn.Location = new System.Drawing.Point(189, 47);
            this.checkBox_RChannelPowerSavingModeEn.Name = "checkBox_RChannelPowerSavingModeEn";
            this.checkBox_RChannelPowerSavingModeEn.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RChannelPowerSavingModeEn.TabIndex = 12;
            this.checkBox_RChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_RChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_BPowerSavinModeEn
            // 
            this.checkBox_BPowerSavinModeEn.AutoEllipsis = true;
            this.checkBox_BPowerSavinModeEn.Location = new System.Drawing.Point(445, 19);
            this.checkBox_BPowerSavinModeEn.Name = "checkBox_BPowerSavinModeEn";
            this.checkBox_BPowerSavinModeEn.Size = new System.Drawing.Size(82, 23);
            this.checkBox_BPowerSavinModeEn.TabIndex = 53;
            this.checkBox_BPowerSavinModeEn.Text = "开启";
            this.checkBox_BPowerSavinModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GChannelPowerSavingModeEn
            // 
            this.checkBox_GChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_GChannelPowerSavingModeEn.Location = new System.Drawing.Point(317, 47);
            this.checkBox_GChannelPowerSavingModeEn.Name = "checkBox_GChannelPowerSavingModeEn";
            this.checkBox_GChannelPowerSavingModeEn.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GChannelPowerSavingModeEn.TabIndex = 13;
            this.checkBox_GChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_GChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // label_PowerSavinModeEn
            // 
            this.label_PowerSavinModeEn.AutoEllipsis = true;
            this.label_PowerSavinModeEn.Location = new System.Drawing.Point(6, 23);
            this.label_PowerSavinModeEn.Name = "label_PowerSavinModeEn";
            this.label_PowerSavinModeEn.Size = new System.Drawing.Size(177, 23);
            this.label_PowerSavinModeEn.TabIndex = 70;
            this.label_PowerSavinModeEn.Text = "省电模式：";
            // 
            // label_ChannelPowerSavinModeEn
            // 
            this.label_ChannelPowerSavinModeEn.AutoEllipsis = true;
            this.label_ChannelPowerSavinModeEn.Location = new System.Drawing.Point(6, 50);
            this.label_ChannelPowerSavinModeEn.Name = "label_ChannelPowerSavinModeEn";
            this.label_ChannelPowerSavinModeEn.Size = new System.Drawing.Size(177, 23);
            this.label_ChannelPowerSavinModeEn.TabIndex = 71;
            this.label_ChannelPowerSavinModeEn.Text = "通道省电模式：";
            // 
            // groupBox_LowAshColorCastCompensation
            // 
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_FirstScanDarkEliminationLevel);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_BFirstScanDarkEliminationLevel);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_GFirstScanDarkEliminationLevel);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_RLowCompsentionTwo);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_GLowCompsentionTwo);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_RFirstScanDarkEliminationLevel);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_BLowCompsentionTwo);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_SlowOpen);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_BLowCompsentionOne);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_GLowCompsentionOne);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.checkBox_BSlowOpen);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.numericUpDown_RLowCompsentionOne);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.checkBox_RSlowOpen);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.label_LowCompsentionOne);
            this.groupBox_LowAshColorCastCompensation.Controls.Add(this.checkBox_GSlowOpen);
            this.groupBox_LowAshColorCastCompensation.Location = new System.Drawing.Point(9, 185);
            this.groupBox_LowAshColorCastCompensation.Name = "groupBox_LowAshColorCastCompensation";
            this.groupBox_LowAshColorCastCompensation.Size = new System.Drawing.Size(588, 130);
            this.groupBox_LowAshColorCastCompensation.TabIndex = 91;
            this.groupBox_LowAshColorCastCompensation.TabStop = false;
            this.groupBox_LowAshColorCastCompensation.Text = "低灰偏色补偿";
            // 
            // label_FirstScanDarkEliminationLevel
            // 
            this.label_FirstScanDarkEliminationLevel.AutoEllipsis = true;
            this.label_FirstScanDarkEliminationLevel.Location = new System.Drawing.Point(6, 23);
            this.label_FirstScanDarkEliminationLevel.Name = "label_FirstScanDarkEliminationLevel";
            this.label_FirstScanDarkEliminationLevel.Size = new System.Drawing.Size(177, 20);
            this.label_FirstScanDarkEliminationLevel.TabIndex = 58;
            this.label_FirstScanDarkEliminationLevel.Text = "第一扫偏暗消除等级：";
            // 
            // numericUpDown_BFirstScanDarkEliminationLevel
            // 
            this.numericUpDown_BFirstScanDarkEliminationLevel.Location = new System.Drawing.Point(447, 19);
            this.numericUpDown_BFirstScanDarkEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BFirstScanDarkEliminationLevel.Name = "numericUpDown_BFirstScanDarkEliminationLevel";
            this.numericUpDown_BFirstScanDarkEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BFirstScanDarkEliminationLevel.TabIndex = 61;
            // 
            // numericUpDown_GFirstScanDarkEliminationLevel
            // 
            this.numericUpDown_GFirstScanDarkEliminationLevel.Location = new System.Drawing.Point(319, 20);
            this.numericUpDown_GFirstScanDarkEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GFirstScanDarkEliminationLevel.Name = "numericUpDown_GFirstScanDarkEliminationLevel";
            this.numericUpDown_GFirstScanDarkEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GFirstScanDarkEliminationLevel.TabIndex = 60;
            // 
            // numericUpDown_RLowCompsentionTwo
            // 
            this.numericUpDown_RLowCompsentionTwo.Location = new System.Drawing.Point(191, 77);
            this.numericUpDown_RLowCompsentionTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowCompsentionTwo.Name = "numericUpDown_RLowCompsentionTwo";
            this.numericUpDown_RLowCompsentionTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RLowCompsentionTwo.TabIndex = 67;
            // 
            // numericUpDown_GLowCompsentionTwo
            // 
            this.numericUpDown_GLowCompsentionTwo.Location = new System.Drawing.Point(319, 76);
            this.numericUpDown_GLowCompsentionTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowCompsentionTwo.Name = "numericUpDown_GLowCompsentionTwo";
            this.numericUpDown_GLowCompsentionTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GLowCompsentionTwo.TabIndex = 68;
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(6, 76);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(177, 22);
            this.label_LowAshColorCastCompensation2.TabIndex = 66;
            this.label_LowAshColorCastCompensation2.Text = "低灰补偿2：";
            // 
            // numericUpDown_RFirstScanDarkEliminationLevel
            // 
            this.numericUpDown_RFirstScanDarkEliminationLevel.Location = new System.Drawing.Point(191, 21);
            this.numericUpDown_RFirstScanDarkEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RFirstScanDarkEliminationLevel.Name = "numericUpDown_RFirstScanDarkEliminationLevel";
            this.numericUpDown_RFirstScanDarkEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RFirstScanDarkEliminationLevel.TabIndex = 59;
            // 
            // numericUpDown_BLowCompsentionTwo
            // 
            this.numericUpDown_BLowCompsentionTwo.Location = new System.Drawing.Point(447, 75);
            this.numericUpDown_BLowCompsentionTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowCompsentionTwo.Name = "numericUpDown_BLowCompsentionTwo";
            this.numericUpDown_BLowCompsentionTwo.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BLowCompsentionTwo.TabIndex = 69;
            // 
            // label_SlowOpen
            // 
            this.label_SlowOpen.AutoEllipsis = true;
            this.label_SlowOpen.Location = new System.Drawing.Point(6, 103);
            this.label_SlowOpen.Name = "label_SlowOpen";
            this.label_SlowOpen.Size = new System.Drawing.Size(177, 20);
            this.label_SlowOpen.TabIndex = 99;
            this.label_SlowOpen.Text = "慢速开启：";
            // 
            // numericUpDown_BLowCompsentionOne
            // 
            this.numericUpDown_BLowCompsentionOne.Location = new System.Drawing.Point(447, 46);
            this.numericUpDown_BLowCompsentionOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowCompsentionOne.Name = "numericUpDown_BLowCompsentionOne";
            this.numericUpDown_BLowCompsentionOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BLowCompsentionOne.TabIndex = 65;
            // 
            // numericUpDown_GLowCompsentionOne
            // 
            this.numericUpDown_GLowCompsentionOne.Location = new System.Drawing.Point(319, 47);
            this.numericUpDown_GLowCompsentionOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowCompsentionOne.Name = "numericUpDown_GLowCompsentionOne";
            this.numericUpDown_GLowCompsentionOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GLowCompsentionOne.TabIndex = 64;
            // 
            // checkBox_BSlowOpen
            // 
            this.checkBox_BSlowOpen.AutoEllipsis = true;
            this.checkBox_BSlowOpen.Location = new System.Drawing.Point(445, 102);
            this.checkBox_BSlowOpen.Name = "checkBox_BSlowOpen";
            this.checkBox_BSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_BSlowOpen.TabIndex = 97;
            this.checkBox_BSlowOpen.Text = "开启";
            this.checkBox_BSlowOpen.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RLowCompsentionOne
            // 
            this.numericUpDown_RLowCompsentionOne.Location = new System.Drawing.Point(191, 48);
            this.numericUpDown_RLowCompsentionOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowCompsentionOne.Name = "numericUpDown_RLowCompsentionOne";
            this.numericUpDown_RLowCompsentionOne.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RLowCompsentionOne.TabIndex = 63;
            // 
            // checkBox_RSlowOpen
            // 
            this.checkBox_RSlowOpen.AutoEllipsis = true;
            this.checkBox_RSlowOpen.Location = new System.Drawing.Point(189, 102);
            this.checkBox_RSlowOpen.Name = "checkBox_RSlowOpen";
            this.checkBox_RSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_RSlowOpen.TabIndex = 96;
            this.checkBox_RSlowOpen.Text = "开启";
            this.checkBox_RSlowOpen.UseVisualStyleBackColor = true;
            // 
            // label_LowCompsentionOne
            // 
            this.label_LowCompsentionOne.AutoEllipsis = true;
            this.label_LowCompsentionOne.Location = new System.Drawing.Point(6, 47);
            this.label_LowCompsentionOne.Name = "label_LowCompsentionOne";
            this.label_LowCompsentionOne.Size = new System.Drawing.Size(177, 20);
            this.label_LowCompsentionOne.TabIndex = 62;
            this.label_LowCompsentionOne.Text = "低灰补偿1：";
            // 
            // checkBox_GSlowOpen
            // 
            this.checkBox_GSlowOpen.AutoEllipsis = true;
            this.checkBox_GSlowOpen.Location = new System.Drawing.Point(317, 104);
            this.checkBox_GSlowOpen.Name = "checkBox_GSlowOpen";
            this.checkBox_GSlowOpen.Size = new System.Drawing.Size(93, 23);
            this.checkBox_GSlowOpen.TabIndex = 98;
            this.checkBox_GSlowOpen.Text = "开启";
            this.checkBox_GSlowOpen.UseVisualStyleBackColor = true;
            // 
            // groupBox_UnderEliminateGhosting
            // 
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.numericUpDown_BGhostEliminationLevel);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.numericUpDown_GGhostEliminationLevel);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.numericUpDown_RGhostEliminationLevel);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBoxn_BUnderGhost);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBoxn_GUnderGhost);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.checkBoxn_RUnderGhost);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.label_GhostEliminationLevel);
            this.groupBox_UnderEliminateGhosting.Controls.Add(this.label_ShadowEhancedModeEn);
            this.groupBox_UnderEliminateGhosting.Location = new System.Drawing.Point(9, 26);
            this.groupBox_UnderEliminateGhosting.Name = "groupBox_UnderEliminateGhosting";
            this.groupBox_UnderEliminateGhosting.Size = new System.Drawing.Size(588, 74);
            this.groupBox_UnderEliminateGhosting.TabIndex = 90;
            this.groupBox_UnderEliminateGhosting.TabStop = false;
            this.groupBox_UnderEliminateGhosting.Text = "下鬼影消除";
            // 
            // numericUpDown_BGhostEliminationLevel
            // 
            this.numericUpDown_BGhostEliminationLevel.Location = new System.Drawing.Point(445, 14);
            this.numericUpDown_BGhostEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BGhostEliminationLevel.Name = "numericUpDown_BGhostEliminationLevel";
            this.numericUpDown_BGhostEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_BGhostEliminationLevel.TabIndex = 75;
            // 
            // numericUpDown_GGhostEliminationLevel
            // 
            this.numericUpDown_GGhostEliminationLevel.Location = new System.Drawing.Point(317, 15);
            this.numericUpDown_GGhostEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GGhostEliminationLevel.Name = "numericUpDown_GGhostEliminationLevel";
            this.numericUpDown_GGhostEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GGhostEliminationLevel.TabIndex = 74;
            // 
            // numericUpDown_RGhostEliminationLevel
            // 
            this.numericUpDown_RGhostEliminationLevel.Location = new System.Drawing.Point(189, 15);
            this.numericUpDown_RGhostEliminationLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RGhostEliminationLevel.Name = "numericUpDown_RGhostEliminationLevel";
            this.numericUpDown_RGhostEliminationLevel.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_RGhostEliminationLevel.TabIndex = 73;
            // 
            // checkBoxn_BUnderGhost
            // 
            this.checkBoxn_BUnderGhost.AutoEllipsis = true;
            this.checkBoxn_BUnderGhost.Location = new System.Drawing.Point(445, 44);
            this.checkBoxn_BUnderGhost.Name = "checkBoxn_BUnderGhost";
            this.checkBoxn_BUnderGhost.Size = new System.Drawing.Size(82, 20);
            this.checkBoxn_BUnderGhost.TabIndex = 10;
            this.checkBoxn_BUnderGhost.Text = "开启";
            this.checkBoxn_BUnderGhost.UseVisualStyleBackColor = true;
            // 
            // checkBoxn_GUnderGhost
            // 
            this.checkBoxn_GUnderGhost.AutoEllipsis = true;
            this.checkBoxn_GUnderGhost.Location = new System.Drawing.Point(319, 44);
            this.checkBoxn_GUnderGhost.Name = "checkBoxn_GUnderGhost";
            this.checkBoxn_GUnderGhost.Size = new System.Drawing.Size(93, 23);
            this.checkBoxn_GUnderGhost.TabIndex = 9;
            this.checkBoxn_GUnderGhost.Text = "开启";
            this.checkBoxn_GUnderGhost.UseVisualStyleBackColor = true;
            // 
            // checkBoxn_RUnderGhost
            // 
            this.checkBoxn_RUnderGhost.AutoEllipsis = true;
            this.checkBoxn_RUnderGhost.Location = new System.Drawing.Point(190, 43);
            this.checkBoxn_RUnderGhost.Name = "checkBoxn_RUnderGhost";
            this.checkBoxn_RUnderGhost.Size = new System.Drawing.Size(93, 23);
            this.checkBoxn_RUnderGhost.TabIndex = 8;
            this.checkBoxn_RUnderGhost.Text = "开启";
            this.checkBoxn_RUnderGhost.UseVisualStyleBackColor = true;
            // 
            // label_GhostEliminationLevel
            // 
            this.label_GhostEliminationLevel.AutoEllipsis = true;
            this.label_GhostEliminationLevel.Location = new System.Drawing.Point(15, 22);
            this.label_GhostEliminationLevel.Name = "label_GhostEliminationLevel";
            this.label_GhostEliminationLevel.Size = new System.Drawing.Size(140, 14);
            this.label_GhostEliminationLevel.TabIndex = 54;
            this.label_GhostEliminationLevel.Text = "鬼影消除等级：";
            // 
            // label_ShadowEhancedModeEn
            // 
            this.label_ShadowEhancedModeEn.AutoEllipsis = true;
            this.label_ShadowEhancedModeEn.Location = new System.Drawing.Point(15, 45);
            this.label_ShadowEhancedModeEn.Name = "label_ShadowEhancedModeEn";
            this.label_ShadowEhancedModeEn.Size = new System.Drawing.Size(140, 23);
            this.label_ShadowEhancedModeEn.TabIndex = 72;
            this.label_ShadowEhancedModeEn.Text = "消影增强：";
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(464, 3);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 2;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(213, 3);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 0;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(335, 3);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 1;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(22, 588);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_expert.TabIndex = 203;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(376, 588);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 205;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(499, 589);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 204;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // UC_RT5965Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_RT5965Extend";
            this.Size = new System.Drawing.Size(1270, 639);
            this.Load += new System.EventHandler(this.UC_RT5965Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenCircuitDetectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenCircuitDetectionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenCircuitDetectionLevel)).EndInit();
            this.groupBox_CouplingSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingEliminationLevel)).EndInit();
            this.groupBox_SavingSetting.ResumeLayout(false);
            this.groupBox_LowAshColorCastCompensation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstScanDarkEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstScanDarkEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowCompsentionTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowCompsentionTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstScanDarkEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowCompsentionTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowCompsentionOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowCompsentionOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowCompsentionOne)).EndInit();
            this.groupBox_UnderEliminateGhosting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGhostEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGhostEliminationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGhostEliminationLevel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.GroupBox groupBox_SavingSetting;
        private System.Windows.Forms.CheckBox checkBox_RPowerSavinModeEn;
        private System.Windows.Forms.CheckBox checkBox_GPowerSavinModeEn;
        private System.Windows.Forms.CheckBox checkBox_BChannelPowerSavingModeEn;
        private System.Windows.Forms.CheckBox checkBox_RChannelPowerSavingModeEn;
        private System.Windows.Forms.CheckBox checkBox_BPowerSavinModeEn;
        private System.Windows.Forms.Label label_SlowOpen;
        private System.Windows.Forms.CheckBox checkBox_GChannelPowerSavingModeEn;
        private System.Windows.Forms.CheckBox checkBox_BSlowOpen;
        private System.Windows.Forms.Label label_PowerSavinModeEn;
        private System.Windows.Forms.CheckBox checkBox_RSlowOpen;
        private System.Windows.Forms.Label label_ChannelPowerSavinModeEn;
        private System.Windows.Forms.CheckBox checkBox_GSlowOpen;
        private System.Windows.Forms.GroupBox groupBox_LowAshColorCastCompensation;
        private System.Windows.Forms.Label label_FirstScanDarkEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstScanDarkEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstScanDarkEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowCompsentionTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowCompsentionTwo;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstScanDarkEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowCompsentionTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowCompsentionOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowCompsentionOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowCompsentionOne;
        private System.Windows.Forms.Label label_LowCompsentionOne;
        private System.Windows.Forms.GroupBox groupBox_UnderEliminateGhosting;
        private System.Windows.Forms.CheckBox checkBoxn_BUnderGhost;
        private System.Windows.Forms.CheckBox checkBoxn_GUnderGhost;
        private System.Windows.Forms.CheckBox checkBoxn_RUnderGhost;
        private System.Windows.Forms.Label label_GhostEliminationLevel;
        private System.Windows.Forms.Label label_ShadowEhancedModeEn;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private System.Windows.Forms.NumericUpDown numericUpDown_BOpenCircuitDetectionLevel;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_OpenTestGrade;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.NumericUpDown numericUpDown_GOpenCircuitDetectionLevel;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROpenCircuitDetectionLevel;
        private System.Windows.Forms.GroupBox groupBox_CouplingSetting;
        private System.Windows.Forms.CheckBox checkBox_BCouplingEliminationEn;
        private System.Windows.Forms.CheckBox checkBox_RCouplingEliminationEn;
        private System.Windows.Forms.CheckBox checkBox_GCouplingEliminationEn;
        private System.Windows.Forms.Label label_CouplingEliminationEn;
        private System.Windows.Forms.Label label_CouplingEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGhostEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGhostEliminationLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGhostEliminationLevel;
        private UC_ChipExtendReg uC_ChipExtendRegThird;
        private UC_ChipExtendReg uC_ChipExtendRegSec;
        private UC_ChipExtendReg uC_ChipExtendRegFirst;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_SewndData;
    }
}
