using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    ///     UC_CFD555BExtend
    /// </summary>
    partial class UC_CFD555BExtend
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var fontAdjuster = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg6 = new UC_ChipExtendReg();
            this.ChipExtReg5 = new UC_ChipExtendReg();
            this.ChipExtReg4 = new UC_ChipExtendReg();
            this.ChipExtReg1 = new UC_ChipExtendReg();
            this.ChipExtReg2 = new UC_ChipExtendReg();
            this.ChipExtReg3 = new UC_ChipExtendReg();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.checkBox_lowGrayAdB = new System.Windows.Forms.CheckBox();
            this.checkBox_lowGrayAddG = new System.Windows.Forms.CheckBox();
            this.checkBox_lowGrayAddR = new System.Windows.Forms.CheckBox();
            this.label_lowGrayAdd = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_AshCompensationSettingB1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AshCompensationSettingG1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AshCompensationSettingR1 = new System.Windows.Forms.NumericUpDown();
            this.label_AshCompensationSetting2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_AshCompensationSettingB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AshCompensationSettingG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AshCompensationSettingR = new System.Windows.Forms.NumericUpDown();
            this.label_AshCompensationSetting = new System.Windows.Forms.Label();
            this.label1321312 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayCompsentionModeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionModeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionModeR = new System.Windows.Forms.NumericUpDown();
            this.lbLowGrayscaleCompensation = new System.Windows.Forms.Label();
            this.label_PreDriverStrengthRange = new System.Windows.Forms.Label();
            this.numericUpDown_PreDriverStrengthB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreDriverStrengthG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PreDriverStrengthR = new System.Windows.Forms.NumericUpDown();
            this.label_PredriveStrength = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_BPerDriverMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GPerDriverMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RPerDriverMode = new System.Windows.Forms.ComboBox();
            this.label_PerDriverMode = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            this.comboBox_CoupledBlankingModeB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CoupledBlankingModeG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CoupledBlankingModeR = new Nova.Control.ComboBoxWithTooltip();
            this.label_CoupledBlankingMode = new System.Windows.Forms.Label();
            this.label2312 = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationSettingB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationSettingG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationSettingR = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.comboBox_OpenDetectionVoltageB = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageG = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageR = new System.Windows.Forms.ComboBox();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.checkBox_OpenCircuitDetectionSuspendsB = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCircuitDetectionSuspendsG = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCircuitDetectionSuspendsR = new System.Windows.Forms.CheckBox();
            this.label_OpenCircuitDetectionSuspends = new System.Windows.Forms.Label();
            this.checkBox_BOpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GOpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_ROpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.label_OpenProtectEnable = new System.Windows.Forms.Label();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label_ConstantSettings = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentLowCompsention = new System.Windows.Forms.Label();
            this.numericUpDown6B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown6G = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.label_LineBreakBlankingAddMode = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDown_BPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.label_LineBreakBlankingAddLevel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDown_LIEB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LIEG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LIER = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_CouplingBlankingLevelB = new System.Windows.Forms.NumericUpDown();
            this.comboBox_CouplingBlankingLevelG = new System.Windows.Forms.NumericUpDown();
            this.comboBox_CouplingBlankingLevelR = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_ChangeLineBlankingLevelB = new System.Windows.Forms.NumericUpDown();
            this.comboBox_ChangeLineBlankingLevelG = new System.Windows.Forms.NumericUpDown();
            this.comboBox_ChangeLineBlankingLevelR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_ParityScanningEnableB = new System.Windows.Forms.CheckBox();
            this.checkBox_ParityScanningEnableG = new System.Windows.Forms.CheckBox();
            this.checkBox_ParityScanningEnableR = new System.Windows.Forms.CheckBox();
            this.label_ParityScanningEnable = new System.Windows.Forms.Label();
            this.comboBox_LineBreakBlankingModeB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_LineBreakBlankingModeG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_LineBreakBlankingModeR = new Nova.Control.ComboBoxWithTooltip();
            this.label_LineBreakBlankingMode = new System.Windows.Forms.Label();
            this.label_ColumnBlankingInterval = new System.Windows.Forms.Label();
            this.label_CouplingBlankingLevel = new System.Windows.Forms.Label();
            this.label_ChangeLineBlankingLevel = new System.Windows.Forms.Label();
            this.checkBox_OpenTestToZeroers = new System.Windows.Forms.CheckBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_BLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            this.label_LineBlankEnhanceModeEn2122 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingG1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreDriverStrengthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreDriverStrengthG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreDriverStrengthR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIEB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIEG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtReg6);
            this.panel_Expert.Controls.Add(this.ChipExtReg5);
            this.panel_Expert.Controls.Add(this.ChipExtReg4);
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg3);
            this.panel_Expert.Location = new System.Drawing.Point(700, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 625);
            this.panel_Expert.TabIndex = 209;
            // 
            // ChipExtReg6
            // 
            this.ChipExtReg6.Location = new System.Drawing.Point(345, 328);
            this.ChipExtReg6.Name = "ChipExtReg6";
            this.ChipExtReg6.RegName = "第六组寄存器";
            this.ChipExtReg6.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg6.TabIndex = 5;
            // 
            // ChipExtReg5
            // 
            this.ChipExtReg5.Location = new System.Drawing.Point(24, 328);
            this.ChipExtReg5.Name = "ChipExtReg5";
            this.ChipExtReg5.RegName = "第五组寄存器";
            this.ChipExtReg5.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg5.TabIndex = 4;
            // 
            // ChipExtReg4
            // 
            this.ChipExtReg4.Location = new System.Drawing.Point(345, 172);
            this.ChipExtReg4.Name = "ChipExtReg4";
            this.ChipExtReg4.RegName = "第四组寄存器";
            this.ChipExtReg4.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg4.TabIndex = 3;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.Location = new System.Drawing.Point(24, 16);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg1.TabIndex = 0;
            // 
            // ChipExtReg2
            // 
            this.ChipExtReg2.Location = new System.Drawing.Point(345, 16);
            this.ChipExtReg2.Name = "ChipExtReg2";
            this.ChipExtReg2.RegName = "第二组寄存器";
            this.ChipExtReg2.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg2.TabIndex = 1;
            // 
            // ChipExtReg3
            // 
            this.ChipExtReg3.Location = new System.Drawing.Point(24, 172);
            this.ChipExtReg3.Name = "ChipExtReg3";
            this.ChipExtReg3.RegName = "第三组寄存器";
            this.ChipExtReg3.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg3.TabIndex = 2;
            // 
            // crystalButton_setDefineValue
            // 
            this.crystalButton_setDefineValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_setDefineValue.AutoEllipsis = true;
            this.crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setDefineValue.ButtonCornorRadius = 5;
            this.crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setDefineValue.IsButtonFoucs = false;
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(424, 637);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(119, 28);
            this.crystalButton_setDefineValue.TabIndex = 212;
            this.crystalButton_setDefineValue.Text = "恢复寄存器默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalBt_SetDefaultVaule_Click);
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(3, 635);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_Advance.TabIndex = 210;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalBt_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalBt_expert_Click);
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(579, 635);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_Send.TabIndex = 211;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.CrystalBt_SendData_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.checkBox_lowGrayAdB);
            this.panel_Normal.Controls.Add(this.checkBox_lowGrayAddG);
            this.panel_Normal.Controls.Add(this.checkBox_lowGrayAddR);
            this.panel_Normal.Controls.Add(this.label_lowGrayAdd);
            this.panel_Normal.Controls.Add(this.label5);
            this.panel_Normal.Controls.Add(this.numericUpDown_AshCompensationSettingB1);
            this.panel_Normal.Controls.Add(this.numericUpDown_AshCompensationSettingG1);
            this.panel_Normal.Controls.Add(this.numericUpDown_AshCompensationSettingR1);
            this.panel_Normal.Controls.Add(this.label_AshCompensationSetting2);
            this.panel_Normal.Controls.Add(this.label3);
            this.panel_Normal.Controls.Add(this.numericUpDown_AshCompensationSettingB);
            this.panel_Normal.Controls.Add(this.numericUpDown_AshCompensationSettingG);
            this.panel_Normal.Controls.Add(this.numericUpDown_AshCompensationSettingR);
            this.panel_Normal.Controls.Add(this.label_AshCompensationSetting);
            this.panel_Normal.Controls.Add(this.label1321312);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionModeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionModeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionModeR);
            this.panel_Normal.Controls.Add(this.lbLowGrayscaleCompensation);
            this.panel_Normal.Controls.Add(this.label_PreDriverStrengthRange);
            this.panel_Normal.Controls.Add(this.numericUpDown_PreDriverStrengthB);
            this.panel_Normal.Controls.Add(this.numericUpDown_PreDriverStrengthG);
            this.panel_Normal.Controls.Add(this.numericUpDown_PreDriverStrengthR);
            this.panel_Normal.Controls.Add(this.label_PredriveStrength);
            this.panel_Normal.Controls.Add(this.label7);
            this.panel_Normal.Controls.Add(this.comboBox_BPerDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_GPerDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_RPerDriverMode);
            this.panel_Normal.Controls.Add(this.label_PerDriverMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.comboBox_CoupledBlankingModeB);
            this.panel_Normal.Controls.Add(this.comboBox_CoupledBlankingModeG);
            this.panel_Normal.Controls.Add(this.comboBox_CoupledBlankingModeR);
            this.panel_Normal.Controls.Add(this.label_CoupledBlankingMode);
            this.panel_Normal.Controls.Add(this.label2312);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationSettingB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationSettingG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationSettingR);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageB);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageG);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageR);
            this.panel_Normal.Controls.Add(this.label_OpenDetectionVoltage);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCircuitDetectionSuspendsB);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCircuitDetectionSuspendsG);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCircuitDetectionSuspendsR);
            this.panel_Normal.Controls.Add(this.label_OpenCircuitDetectionSuspends);
            this.panel_Normal.Controls.Add(this.checkBox_BOpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GOpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_ROpenProtectEnable);
            this.panel_Normal.Controls.Add(this.label_OpenProtectEnable);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_ConstantSettings);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentLowCompsention);
            this.panel_Normal.Controls.Add(this.numericUpDown6B);
            this.panel_Normal.Controls.Add(this.numericUpDown6G);
            this.panel_Normal.Controls.Add(this.label8);
            this.panel_Normal.Controls.Add(this.numericUpDown6);
            this.panel_Normal.Controls.Add(this.label_LineBreakBlankingAddMode);
            this.panel_Normal.Controls.Add(this.label10);
            this.panel_Normal.Controls.Add(this.numericUpDown_BPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_GPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_RPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.label_LineBreakBlankingAddLevel);
            this.panel_Normal.Controls.Add(this.label13);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIEB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIEG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIER);
            this.panel_Normal.Controls.Add(this.label12);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankingLevelB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankingLevelG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankingLevelR);
            this.panel_Normal.Controls.Add(this.label11);
            this.panel_Normal.Controls.Add(this.comboBox_ChangeLineBlankingLevelB);
            this.panel_Normal.Controls.Add(this.comboBox_ChangeLineBlankingLevelG);
            this.panel_Normal.Controls.Add(this.comboBox_ChangeLineBlankingLevelR);
            this.panel_Normal.Controls.Add(this.checkBox_ParityScanningEnableB);
            this.panel_Normal.Controls.Add(this.checkBox_ParityScanningEnableG);
            this.panel_Normal.Controls.Add(this.checkBox_ParityScanningEnableR);
            this.panel_Normal.Controls.Add(this.label_ParityScanningEnable);
            this.panel_Normal.Controls.Add(this.comboBox_LineBreakBlankingModeB);
            this.panel_Normal.Controls.Add(this.comboBox_LineBreakBlankingModeG);
            this.panel_Normal.Controls.Add(this.comboBox_LineBreakBlankingModeR);
            this.panel_Normal.Controls.Add(this.label_LineBreakBlankingMode);
            this.panel_Normal.Controls.Add(this.label_ColumnBlankingInterval);
            this.panel_Normal.Controls.Add(this.label_CouplingBlankingLevel);
            this.panel_Normal.Controls.Add(this.label_ChangeLineBlankingLevel);
            this.panel_Normal.Controls.Add(this.checkBox_OpenTestToZeroers);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label4);
            this.panel_Normal.Controls.Add(this.checkBox_BLineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_GLineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_RLineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.label_LineBlankEnhanceModeEn2122);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(3, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(674, 625);
            this.panel_Normal.TabIndex = 213;
            // 
            // checkBox_lowGrayAdB
            // 
            this.checkBox_lowGrayAdB.AutoEllipsis = true;
            this.checkBox_lowGrayAdB.Location = new System.Drawing.Point(503, 679);
            this.checkBox_lowGrayAdB.Name = "checkBox_lowGrayAdB";
            this.checkBox_lowGrayAdB.Size = new System.Drawing.Size(62, 23);
            this.checkBox_lowGrayAdB.TabIndex = 834;
            this.checkBox_lowGrayAdB.UseVisualStyleBackColor = true;
            // 
            // checkBox_lowGrayAddG
            // 
            this.checkBox_lowGrayAddG.AutoEllipsis = true;
            this.checkBox_lowGrayAddG.Location = new System.Drawing.Point(338, 679);
            this.checkBox_lowGrayAddG.Name = "checkBox_lowGrayAddG";
            this.checkBox_lowGrayAddG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_lowGrayAddG.TabIndex = 833;
            this.checkBox_lowGrayAddG.UseVisualStyleBackColor = true;
            // 
            // checkBox_lowGrayAddR
            // 
            this.checkBox_lowGrayAddR.AutoEllipsis = true;
            this.checkBox_lowGrayAddR.Location = new System.Drawing.Point(189, 679);
            this.checkBox_lowGrayAddR.Name = "checkBox_lowGrayAddR";
            this.checkBox_lowGrayAddR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_lowGrayAddR.TabIndex = 832;
            this.checkBox_lowGrayAddR.UseVisualStyleBackColor = true;
            // 
            // label_lowGrayAdd
            // 
            this.label_lowGrayAdd.AutoEllipsis = true;
            this.label_lowGrayAdd.Location = new System.Drawing.Point(20, 680);
            this.label_lowGrayAdd.Name = "label_lowGrayAdd";
            this.label_lowGrayAdd.Size = new System.Drawing.Size(127, 23);
            this.label_lowGrayAdd.TabIndex = 831;
            this.label_lowGrayAdd.Text = "低灰刷新增强:";
            this.label_lowGrayAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(575, 364);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 830;
            this.label5.Text = "（0~3）";
            // 
            // numericUpDown_AshCompensationSettingB1
            // 
            this.numericUpDown_AshCompensationSettingB1.Location = new System.Drawing.Point(501, 362);
            this.numericUpDown_AshCompensationSettingB1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_AshCompensationSettingB1.Name = "numericUpDown_AshCompensationSettingB1";
            this.numericUpDown_AshCompensationSettingB1.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_AshCompensationSettingB1.TabIndex = 829;
            this.numericUpDown_AshCompensationSettingB1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_AshCompensationSettingG1
            // 
            this.numericUpDown_AshCompensationSettingG1.Location = new System.Drawing.Point(335, 362);
            this.numericUpDown_AshCompensationSettingG1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_AshCompensationSettingG1.Name = "numericUpDown_AshCompensationSettingG1";
            this.numericUpDown_AshCompensationSettingG1.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_AshCompensationSettingG1.TabIndex = 828;
            this.numericUpDown_AshCompensationSettingG1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_AshCompensationSettingR1
            // 
            this.numericUpDown_AshCompensationSettingR1.Location = new System.Drawing.Point(186, 362);
            this.numericUpDown_AshCompensationSettingR1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_AshCompensationSettingR1.Name = "numericUpDown_AshCompensationSettingR1";
            this.numericUpDown_AshCompensationSettingR1.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_AshCompensationSettingR1.TabIndex = 827;
            this.numericUpDown_AshCompensationSettingR1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_AshCompensationSetting2
            // 
            this.label_AshCompensationSetting2.AutoEllipsis = true;
            this.label_AshCompensationSetting2.Location = new System.Drawing.Point(19, 361);
            this.label_AshCompensationSetting2.Name = "label_AshCompensationSetting2";
            this.label_AshCompensationSetting2.Size = new System.Drawing.Size(127, 23);
            this.label_AshCompensationSetting2.TabIndex = 826;
            this.label_AshCompensationSetting2.Text = "启辉补偿设置2:";
            this.label_AshCompensationSetting2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(576, 337);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 825;
            this.label3.Text = "（0~3）";
            // 
            // numericUpDown_AshCompensationSettingB
            // 
            this.numericUpDown_AshCompensationSettingB.Location = new System.Drawing.Point(502, 335);
            this.numericUpDown_AshCompensationSettingB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_AshCompensationSettingB.Name = "numericUpDown_AshCompensationSettingB";
            this.numericUpDown_AshCompensationSettingB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_AshCompensationSettingB.TabIndex = 824;
            this.numericUpDown_AshCompensationSettingB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_AshCompensationSettingG
            // 
            this.numericUpDown_AshCompensationSettingG.Location = new System.Drawing.Point(336, 335);
            this.numericUpDown_AshCompensationSettingG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_AshCompensationSettingG.Name = "numericUpDown_AshCompensationSettingG";
            this.numericUpDown_AshCompensationSettingG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_AshCompensationSettingG.TabIndex = 823;
            this.numericUpDown_AshCompensationSettingG.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_AshCompensationSettingR
            // 
            this.numericUpDown_AshCompensationSettingR.Location = new System.Drawing.Point(187, 335);
            this.numericUpDown_AshCompensationSettingR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_AshCompensationSettingR.Name = "numericUpDown_AshCompensationSettingR";
            this.numericUpDown_AshCompensationSettingR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_AshCompensationSettingR.TabIndex = 822;
            this.numericUpDown_AshCompensationSettingR.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_AshCompensationSetting
            // 
            this.label_AshCompensationSetting.AutoEllipsis = true;
            this.label_AshCompensationSetting.Location = new System.Drawing.Point(19, 334);
            this.label_AshCompensationSetting.Name = "label_AshCompensationSetting";
            this.label_AshCompensationSetting.Size = new System.Drawing.Size(127, 23);
            this.label_AshCompensationSetting.TabIndex = 821;
            this.label_AshCompensationSetting.Text = "启辉补偿设置:";
            this.label_AshCompensationSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1321312
            // 
            this.label1321312.AutoSize = true;
            this.label1321312.Location = new System.Drawing.Point(576, 446);
            this.label1321312.Name = "label1321312";
            this.label1321312.Size = new System.Drawing.Size(47, 12);
            this.label1321312.TabIndex = 820;
            this.label1321312.Text = "（0~3）";
            // 
            // numericUpDown_LowGrayCompsentionModeB
            // 
            this.numericUpDown_LowGrayCompsentionModeB.Location = new System.Drawing.Point(502, 444);
            this.numericUpDown_LowGrayCompsentionModeB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompsentionModeB.Name = "numericUpDown_LowGrayCompsentionModeB";
            this.numericUpDown_LowGrayCompsentionModeB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionModeB.TabIndex = 819;
            this.numericUpDown_LowGrayCompsentionModeB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayCompsentionModeG
            // 
            this.numericUpDown_LowGrayCompsentionModeG.Location = new System.Drawing.Point(336, 444);
            this.numericUpDown_LowGrayCompsentionModeG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompsentionModeG.Name = "numericUpDown_LowGrayCompsentionModeG";
            this.numericUpDown_LowGrayCompsentionModeG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionModeG.TabIndex = 818;
            this.numericUpDown_LowGrayCompsentionModeG.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayCompsentionModeR
            // 
            this.numericUpDown_LowGrayCompsentionModeR.Location = new System.Drawing.Point(187, 444);
            this.numericUpDown_LowGrayCompsentionModeR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompsentionModeR.Name = "numericUpDown_LowGrayCompsentionModeR";
            this.numericUpDown_LowGrayCompsentionModeR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionModeR.TabIndex = 817;
            this.numericUpDown_LowGrayCompsentionModeR.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lbLowGrayscaleCompensation
            // 
            this.lbLowGrayscaleCompensation.AutoEllipsis = true;
            this.lbLowGrayscaleCompensation.Location = new System.Drawing.Point(19, 443);
            this.lbLowGrayscaleCompensation.Name = "lbLowGrayscaleCompensation";
            this.lbLowGrayscaleCompensation.Size = new System.Drawing.Size(127, 23);
            this.lbLowGrayscaleCompensation.TabIndex = 816;
            this.lbLowGrayscaleCompensation.Text = "低辉补偿模式:";
            this.lbLowGrayscaleCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PreDriverStrengthRange
            // 
            this.label_PreDriverStrengthRange.AutoSize = true;
            this.label_PreDriverStrengthRange.Location = new System.Drawing.Point(574, 396);
            this.label_PreDriverStrengthRange.Name = "label_PreDriverStrengthRange";
            this.label_PreDriverStrengthRange.Size = new System.Drawing.Size(53, 12);
            this.label_PreDriverStrengthRange.TabIndex = 815;
            this.label_PreDriverStrengthRange.Text = "（0~15）";
            // 
            // numericUpDown_PreDriverStrengthB
            // 
            this.numericUpDown_PreDriverStrengthB.Location = new System.Drawing.Point(503, 392);
            this.numericUpDown_PreDriverStrengthB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PreDriverStrengthB.Name = "numericUpDown_PreDriverStrengthB";
            this.numericUpDown_PreDriverStrengthB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_PreDriverStrengthB.TabIndex = 814;
            this.numericUpDown_PreDriverStrengthB.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_PreDriverStrengthG
            // 
            this.numericUpDown_PreDriverStrengthG.Location = new System.Drawing.Point(337, 394);
            this.numericUpDown_PreDriverStrengthG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PreDriverStrengthG.Name = "numericUpDown_PreDriverStrengthG";
            this.numericUpDown_PreDriverStrengthG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_PreDriverStrengthG.TabIndex = 813;
            this.numericUpDown_PreDriverStrengthG.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_PreDriverStrengthR
            // 
            this.numericUpDown_PreDriverStrengthR.Location = new System.Drawing.Point(188, 392);
            this.numericUpDown_PreDriverStrengthR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PreDriverStrengthR.Name = "numericUpDown_PreDriverStrengthR";
            this.numericUpDown_PreDriverStrengthR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_PreDriverStrengthR.TabIndex = 812;
            this.numericUpDown_PreDriverStrengthR.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label_PredriveStrength
            // 
            this.label_PredriveStrength.AutoEllipsis = true;
            this.label_PredriveStrength.Location = new System.Drawing.Point(19, 387);
            this.label_PredriveStrength.Name = "label_PredriveStrength";
            this.label_PredriveStrength.Size = new System.Drawing.Size(127, 23);
            this.label_PredriveStrength.TabIndex = 811;
            this.label_PredriveStrength.Text = "预驱动强度:";
            this.label_PredriveStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(572, 504);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 810;
            this.label7.Text = "（0~15）";
            // 
            // comboBox_BPerDriverMode
            // 
            this.comboBox_BPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BPerDriverMode.FormattingEnabled = true;
            this.comboBox_BPerDriverMode.Location = new System.Drawing.Point(502, 417);
            this.comboBox_BPerDriverMode.Name = "comboBox_BPerDriverMode";
            this.comboBox_BPerDriverMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BPerDriverMode.TabIndex = 809;
            // 
            // comboBox_GPerDriverMode
            // 
            this.comboBox_GPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GPerDriverMode.FormattingEnabled = true;
            this.comboBox_GPerDriverMode.Location = new System.Drawing.Point(336, 417);
            this.comboBox_GPerDriverMode.Name = "comboBox_GPerDriverMode";
            this.comboBox_GPerDriverMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GPerDriverMode.TabIndex = 808;
            // 
            // comboBox_RPerDriverMode
            // 
            this.comboBox_RPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RPerDriverMode.FormattingEnabled = true;
            this.comboBox_RPerDriverMode.Location = new System.Drawing.Point(187, 417);
            this.comboBox_RPerDriverMode.Name = "comboBox_RPerDriverMode";
            this.comboBox_RPerDriverMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RPerDriverMode.TabIndex = 807;
            // 
            // label_PerDriverMode
            // 
            this.label_PerDriverMode.AutoEllipsis = true;
            this.label_PerDriverMode.Location = new System.Drawing.Point(19, 416);
            this.label_PerDriverMode.Name = "label_PerDriverMode";
            this.label_PerDriverMode.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverMode.TabIndex = 806;
            this.label_PerDriverMode.Text = "预驱动模式:";
            this.label_PerDriverMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowGrayCompsentionStrength
            // 
            this.numericUpDown_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(501, 500);
            this.numericUpDown_BLowGrayCompsentionStrength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayCompsentionStrength.Name = "numericUpDown_BLowGrayCompsentionStrength";
            this.numericUpDown_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowGrayCompsentionStrength.TabIndex = 805;
            this.numericUpDown_BLowGrayCompsentionStrength.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayCompsentionStrength
            // 
            this.numericUpDown_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(335, 502);
            this.numericUpDown_GLowGrayCompsentionStrength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayCompsentionStrength.Name = "numericUpDown_GLowGrayCompsentionStrength";
            this.numericUpDown_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowGrayCompsentionStrength.TabIndex = 804;
            this.numericUpDown_GLowGrayCompsentionStrength.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayCompsentionStrength
            // 
            this.numericUpDown_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(184, 502);
            this.numericUpDown_RLowGrayCompsentionStrength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayCompsentionStrength.Name = "numericUpDown_RLowGrayCompsentionStrength";
            this.numericUpDown_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowGrayCompsentionStrength.TabIndex = 803;
            this.numericUpDown_RLowGrayCompsentionStrength.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(19, 505);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 802;
            this.label_LowGrayCompsentionStrength.Text = "低辉补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            this.checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(503, 471);
            this.checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            this.checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynamicEnergySavingEn.TabIndex = 801;
            this.checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            this.checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(337, 473);
            this.checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            this.checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynamicEnergySavingEn.TabIndex = 800;
            this.checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            this.checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(188, 473);
            this.checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            this.checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynamicEnergySavingEn.TabIndex = 799;
            this.checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(19, 475);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySavingEn.TabIndex = 798;
            this.label_DynamicEnergySavingEn.Text = "动态节能:";
            this.label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CoupledBlankingModeB
            // 
            this.comboBox_CoupledBlankingModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoupledBlankingModeB.FormattingEnabled = true;
            this.comboBox_CoupledBlankingModeB.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_CoupledBlankingModeB.Location = new System.Drawing.Point(502, 113);
            this.comboBox_CoupledBlankingModeB.Name = "comboBox_CoupledBlankingModeB";
            this.comboBox_CoupledBlankingModeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CoupledBlankingModeB.TabIndex = 797;
            // 
            // comboBox_CoupledBlankingModeG
            // 
            this.comboBox_CoupledBlankingModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoupledBlankingModeG.FormattingEnabled = true;
            this.comboBox_CoupledBlankingModeG.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_CoupledBlankingModeG.Location = new System.Drawing.Point(336, 113);
            this.comboBox_CoupledBlankingModeG.Name = "comboBox_CoupledBlankingModeG";
            this.comboBox_CoupledBlankingModeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CoupledBlankingModeG.TabIndex = 796;
            // 
            // comboBox_CoupledBlankingModeR
            // 
            this.comboBox_CoupledBlankingModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoupledBlankingModeR.FormattingEnabled = true;
            this.comboBox_CoupledBlankingModeR.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_CoupledBlankingModeR.Location = new System.Drawing.Point(187, 113);
            this.comboBox_CoupledBlankingModeR.Name = "comboBox_CoupledBlankingModeR";
            this.comboBox_CoupledBlankingModeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CoupledBlankingModeR.TabIndex = 795;
            // 
            // label_CoupledBlankingMode
            // 
            this.label_CoupledBlankingMode.AutoEllipsis = true;
            this.label_CoupledBlankingMode.Location = new System.Drawing.Point(19, 117);
            this.label_CoupledBlankingMode.Name = "label_CoupledBlankingMode";
            this.label_CoupledBlankingMode.Size = new System.Drawing.Size(89, 12);
            this.label_CoupledBlankingMode.TabIndex = 794;
            this.label_CoupledBlankingMode.Text = "耦合消隐模式：";
            // 
            // label2312
            // 
            this.label2312.AutoSize = true;
            this.label2312.Location = new System.Drawing.Point(577, 84);
            this.label2312.Name = "label2312";
            this.label2312.Size = new System.Drawing.Size(47, 12);
            this.label2312.TabIndex = 793;
            this.label2312.Text = "（0~3）";
            // 
            // numericUpDown_CouplingOptimizationSettingB
            // 
            this.numericUpDown_CouplingOptimizationSettingB.Location = new System.Drawing.Point(503, 82);
            this.numericUpDown_CouplingOptimizationSettingB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationSettingB.Name = "numericUpDown_CouplingOptimizationSettingB";
            this.numericUpDown_CouplingOptimizationSettingB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationSettingB.TabIndex = 792;
            this.numericUpDown_CouplingOptimizationSettingB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationSettingG
            // 
            this.numericUpDown_CouplingOptimizationSettingG.Location = new System.Drawing.Point(337, 82);
            this.numericUpDown_CouplingOptimizationSettingG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationSettingG.Name = "numericUpDown_CouplingOptimizationSettingG";
            this.numericUpDown_CouplingOptimizationSettingG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationSettingG.TabIndex = 791;
            this.numericUpDown_CouplingOptimizationSettingG.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationSettingR
            // 
            this.numericUpDown_CouplingOptimizationSettingR.Location = new System.Drawing.Point(188, 82);
            this.numericUpDown_CouplingOptimizationSettingR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationSettingR.Name = "numericUpDown_CouplingOptimizationSettingR";
            this.numericUpDown_CouplingOptimizationSettingR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationSettingR.TabIndex = 790;
            this.numericUpDown_CouplingOptimizationSettingR.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(19, 81);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationEnModel.TabIndex = 789;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化设置:";
            this.label_CouplingOptimizationEnModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_OpenDetectionVoltageB
            // 
            this.comboBox_OpenDetectionVoltageB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageB.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageB.Items.AddRange(new object[] {
            "0.2",
            "0.4",
            "0.6",
            "1.6"});
            this.comboBox_OpenDetectionVoltageB.Location = new System.Drawing.Point(498, 582);
            this.comboBox_OpenDetectionVoltageB.Name = "comboBox_OpenDetectionVoltageB";
            this.comboBox_OpenDetectionVoltageB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenDetectionVoltageB.TabIndex = 768;
            // 
            // comboBox_OpenDetectionVoltageG
            // 
            this.comboBox_OpenDetectionVoltageG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageG.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageG.Items.AddRange(new object[] {
            "0.2",
            "0.4",
            "0.6",
            "1.6"});
            this.comboBox_OpenDetectionVoltageG.Location = new System.Drawing.Point(332, 582);
            this.comboBox_OpenDetectionVoltageG.Name = "comboBox_OpenDetectionVoltageG";
            this.comboBox_OpenDetectionVoltageG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenDetectionVoltageG.TabIndex = 767;
            // 
            // comboBox_OpenDetectionVoltageR
            // 
            this.comboBox_OpenDetectionVoltageR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageR.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageR.Items.AddRange(new object[] {
            "0.2",
            "0.4",
            "0.6",
            "1.6"});
            this.comboBox_OpenDetectionVoltageR.Location = new System.Drawing.Point(183, 582);
            this.comboBox_OpenDetectionVoltageR.Name = "comboBox_OpenDetectionVoltageR";
            this.comboBox_OpenDetectionVoltageR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenDetectionVoltageR.TabIndex = 766;
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(19, 581);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDetectionVoltage.TabIndex = 765;
            this.label_OpenDetectionVoltage.Text = "开路检测电压:";
            this.label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_OpenCircuitDetectionSuspendsB
            // 
            this.checkBox_OpenCircuitDetectionSuspendsB.AutoEllipsis = true;
            this.checkBox_OpenCircuitDetectionSuspendsB.Location = new System.Drawing.Point(503, 630);
            this.checkBox_OpenCircuitDetectionSuspendsB.Name = "checkBox_OpenCircuitDetectionSuspendsB";
            this.checkBox_OpenCircuitDetectionSuspendsB.Size = new System.Drawing.Size(62, 23);
            this.checkBox_OpenCircuitDetectionSuspendsB.TabIndex = 764;
            this.checkBox_OpenCircuitDetectionSuspendsB.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCircuitDetectionSuspendsG
            // 
            this.checkBox_OpenCircuitDetectionSuspendsG.AutoEllipsis = true;
            this.checkBox_OpenCircuitDetectionSuspendsG.Location = new System.Drawing.Point(338, 630);
            this.checkBox_OpenCircuitDetectionSuspendsG.Name = "checkBox_OpenCircuitDetectionSuspendsG";
            this.checkBox_OpenCircuitDetectionSuspendsG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_OpenCircuitDetectionSuspendsG.TabIndex = 763;
            this.checkBox_OpenCircuitDetectionSuspendsG.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCircuitDetectionSuspendsR
            // 
            this.checkBox_OpenCircuitDetectionSuspendsR.AutoEllipsis = true;
            this.checkBox_OpenCircuitDetectionSuspendsR.Location = new System.Drawing.Point(189, 630);
            this.checkBox_OpenCircuitDetectionSuspendsR.Name = "checkBox_OpenCircuitDetectionSuspendsR";
            this.checkBox_OpenCircuitDetectionSuspendsR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_OpenCircuitDetectionSuspendsR.TabIndex = 762;
            this.checkBox_OpenCircuitDetectionSuspendsR.UseVisualStyleBackColor = true;
            // 
            // label_OpenCircuitDetectionSuspends
            // 
            this.label_OpenCircuitDetectionSuspends.AutoEllipsis = true;
            this.label_OpenCircuitDetectionSuspends.Location = new System.Drawing.Point(19, 625);
            this.label_OpenCircuitDetectionSuspends.Name = "label_OpenCircuitDetectionSuspends";
            this.label_OpenCircuitDetectionSuspends.Size = new System.Drawing.Size(127, 23);
            this.label_OpenCircuitDetectionSuspends.TabIndex = 761;
            this.label_OpenCircuitDetectionSuspends.Text = "开路检测挂起:";
            this.label_OpenCircuitDetectionSuspends.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BOpenProtectEnable
            // 
            this.checkBox_BOpenProtectEnable.AutoEllipsis = true;
            this.checkBox_BOpenProtectEnable.Location = new System.Drawing.Point(503, 608);
            this.checkBox_BOpenProtectEnable.Name = "checkBox_BOpenProtectEnable";
            this.checkBox_BOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BOpenProtectEnable.TabIndex = 760;
            this.checkBox_BOpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GOpenProtectEnable
            // 
            this.checkBox_GOpenProtectEnable.AutoEllipsis = true;
            this.checkBox_GOpenProtectEnable.Location = new System.Drawing.Point(338, 607);
            this.checkBox_GOpenProtectEnable.Name = "checkBox_GOpenProtectEnable";
            this.checkBox_GOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GOpenProtectEnable.TabIndex = 759;
            this.checkBox_GOpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_ROpenProtectEnable
            // 
            this.checkBox_ROpenProtectEnable.AutoEllipsis = true;
            this.checkBox_ROpenProtectEnable.Location = new System.Drawing.Point(189, 607);
            this.checkBox_ROpenProtectEnable.Name = "checkBox_ROpenProtectEnable";
            this.checkBox_ROpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ROpenProtectEnable.TabIndex = 758;
            this.checkBox_ROpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // label_OpenProtectEnable
            // 
            this.label_OpenProtectEnable.AutoEllipsis = true;
            this.label_OpenProtectEnable.Location = new System.Drawing.Point(19, 602);
            this.label_OpenProtectEnable.Name = "label_OpenProtectEnable";
            this.label_OpenProtectEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenProtectEnable.TabIndex = 757;
            this.label_OpenProtectEnable.Text = "开路保护使能:";
            this.label_OpenProtectEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(498, 556);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 756;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(332, 556);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 755;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(184, 556);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 754;
            // 
            // label_ConstantSettings
            // 
            this.label_ConstantSettings.AutoEllipsis = true;
            this.label_ConstantSettings.Location = new System.Drawing.Point(19, 554);
            this.label_ConstantSettings.Name = "label_ConstantSettings";
            this.label_ConstantSettings.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantSettings.TabIndex = 748;
            this.label_ConstantSettings.Text = "恒流拐点:";
            this.label_ConstantSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(499, 530);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_BCurrentGear.TabIndex = 743;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(333, 530);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCurrentGear.TabIndex = 742;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(184, 530);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCurrentGear.TabIndex = 741;
            // 
            // label_CurrentLowCompsention
            // 
            this.label_CurrentLowCompsention.AutoEllipsis = true;
            this.label_CurrentLowCompsention.Location = new System.Drawing.Point(19, 533);
            this.label_CurrentLowCompsention.Name = "label_CurrentLowCompsention";
            this.label_CurrentLowCompsention.Size = new System.Drawing.Size(83, 23);
            this.label_CurrentLowCompsention.TabIndex = 740;
            this.label_CurrentLowCompsention.Text = "电流档位:";
            this.label_CurrentLowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown6B
            // 
            this.numericUpDown6B.Location = new System.Drawing.Point(501, 257);
            this.numericUpDown6B.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown6B.Name = "numericUpDown6B";
            this.numericUpDown6B.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown6B.TabIndex = 739;
            this.numericUpDown6B.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown6G
            // 
            this.numericUpDown6G.Location = new System.Drawing.Point(337, 255);
            this.numericUpDown6G.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown6G.Name = "numericUpDown6G";
            this.numericUpDown6G.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown6G.TabIndex = 738;
            this.numericUpDown6G.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(576, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 737;
            this.label8.Text = "（0~3）";
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(186, 255);
            this.numericUpDown6.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown6.TabIndex = 736;
            this.numericUpDown6.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_LineBreakBlankingAddMode
            // 
            this.label_LineBreakBlankingAddMode.AutoEllipsis = true;
            this.label_LineBreakBlankingAddMode.Location = new System.Drawing.Point(19, 255);
            this.label_LineBreakBlankingAddMode.Name = "label_LineBreakBlankingAddMode";
            this.label_LineBreakBlankingAddMode.Size = new System.Drawing.Size(127, 23);
            this.label_LineBreakBlankingAddMode.TabIndex = 735;
            this.label_LineBreakBlankingAddMode.Text = "消隐增强模式";
            this.label_LineBreakBlankingAddMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(573, 289);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 729;
            this.label10.Text = "（0~15）";
            // 
            // numericUpDown_BPerDriverTimeSetting
            // 
            this.numericUpDown_BPerDriverTimeSetting.Location = new System.Drawing.Point(502, 285);
            this.numericUpDown_BPerDriverTimeSetting.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BPerDriverTimeSetting.Name = "numericUpDown_BPerDriverTimeSetting";
            this.numericUpDown_BPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BPerDriverTimeSetting.TabIndex = 728;
            // 
            // numericUpDown_GPerDriverTimeSetting
            // 
            this.numericUpDown_GPerDriverTimeSetting.Location = new System.Drawing.Point(335, 285);
            this.numericUpDown_GPerDriverTimeSetting.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GPerDriverTimeSetting.Name = "numericUpDown_GPerDriverTimeSetting";
            this.numericUpDown_GPerDriverTimeSetting.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_GPerDriverTimeSetting.TabIndex = 727;
            // 
            // numericUpDown_RPerDriverTimeSetting
            // 
            this.numericUpDown_RPerDriverTimeSetting.Location = new System.Drawing.Point(186, 285);
            this.numericUpDown_RPerDriverTimeSetting.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RPerDriverTimeSetting.Name = "numericUpDown_RPerDriverTimeSetting";
            this.numericUpDown_RPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RPerDriverTimeSetting.TabIndex = 726;
            // 
            // label_LineBreakBlankingAddLevel
            // 
            this.label_LineBreakBlankingAddLevel.AutoEllipsis = true;
            this.label_LineBreakBlankingAddLevel.Location = new System.Drawing.Point(19, 285);
            this.label_LineBreakBlankingAddLevel.Name = "label_LineBreakBlankingAddLevel";
            this.label_LineBreakBlankingAddLevel.Size = new System.Drawing.Size(127, 23);
            this.label_LineBreakBlankingAddLevel.TabIndex = 725;
            this.label_LineBreakBlankingAddLevel.Text = "消隐增强等级:";
            this.label_LineBreakBlankingAddLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(575, 175);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 712;
            this.label13.Text = "（0~3）";
            // 
            // numericUpDown_LIEB
            // 
            this.numericUpDown_LIEB.Location = new System.Drawing.Point(501, 171);
            this.numericUpDown_LIEB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LIEB.Name = "numericUpDown_LIEB";
            this.numericUpDown_LIEB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIEB.TabIndex = 711;
            // 
            // numericUpDown_LIEG
            // 
            this.numericUpDown_LIEG.Location = new System.Drawing.Point(335, 171);
            this.numericUpDown_LIEG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LIEG.Name = "numericUpDown_LIEG";
            this.numericUpDown_LIEG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIEG.TabIndex = 710;
            // 
            // numericUpDown_LIER
            // 
            this.numericUpDown_LIER.Location = new System.Drawing.Point(186, 171);
            this.numericUpDown_LIER.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LIER.Name = "numericUpDown_LIER";
            this.numericUpDown_LIER.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIER.TabIndex = 709;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(579, 146);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 708;
            this.label12.Text = "（0~7）";
            // 
            // comboBox_CouplingBlankingLevelB
            // 
            this.comboBox_CouplingBlankingLevelB.Location = new System.Drawing.Point(502, 142);
            this.comboBox_CouplingBlankingLevelB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.comboBox_CouplingBlankingLevelB.Name = "comboBox_CouplingBlankingLevelB";
            this.comboBox_CouplingBlankingLevelB.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelB.TabIndex = 707;
            // 
            // comboBox_CouplingBlankingLevelG
            // 
            this.comboBox_CouplingBlankingLevelG.Location = new System.Drawing.Point(336, 142);
            this.comboBox_CouplingBlankingLevelG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.comboBox_CouplingBlankingLevelG.Name = "comboBox_CouplingBlankingLevelG";
            this.comboBox_CouplingBlankingLevelG.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelG.TabIndex = 706;
            // 
            // comboBox_CouplingBlankingLevelR
            // 
            this.comboBox_CouplingBlankingLevelR.Location = new System.Drawing.Point(187, 143);
            this.comboBox_CouplingBlankingLevelR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.comboBox_CouplingBlankingLevelR.Name = "comboBox_CouplingBlankingLevelR";
            this.comboBox_CouplingBlankingLevelR.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelR.TabIndex = 705;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(577, 206);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 704;
            this.label11.Text = "（0~7）";
            // 
            // comboBox_ChangeLineBlankingLevelB
            // 
            this.comboBox_ChangeLineBlankingLevelB.Location = new System.Drawing.Point(502, 201);
            this.comboBox_ChangeLineBlankingLevelB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.comboBox_ChangeLineBlankingLevelB.Name = "comboBox_ChangeLineBlankingLevelB";
            this.comboBox_ChangeLineBlankingLevelB.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelB.TabIndex = 703;
            // 
            // comboBox_ChangeLineBlankingLevelG
            // 
            this.comboBox_ChangeLineBlankingLevelG.Location = new System.Drawing.Point(336, 201);
            this.comboBox_ChangeLineBlankingLevelG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.comboBox_ChangeLineBlankingLevelG.Name = "comboBox_ChangeLineBlankingLevelG";
            this.comboBox_ChangeLineBlankingLevelG.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelG.TabIndex = 702;
            // 
            // comboBox_ChangeLineBlankingLevelR
            // 
            this.comboBox_ChangeLineBlankingLevelR.Location = new System.Drawing.Point(187, 201);
            this.comboBox_ChangeLineBlankingLevelR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.comboBox_ChangeLineBlankingLevelR.Name = "comboBox_ChangeLineBlankingLevelR";
            this.comboBox_ChangeLineBlankingLevelR.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelR.TabIndex = 701;
            // 
            // checkBox_ParityScanningEnableB
            // 
            this.checkBox_ParityScanningEnableB.AutoEllipsis = true;
            this.checkBox_ParityScanningEnableB.Location = new System.Drawing.Point(503, 653);
            this.checkBox_ParityScanningEnableB.Name = "checkBox_ParityScanningEnableB";
            this.checkBox_ParityScanningEnableB.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ParityScanningEnableB.TabIndex = 679;
            this.checkBox_ParityScanningEnableB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParityScanningEnableG
            // 
            this.checkBox_ParityScanningEnableG.AutoEllipsis = true;
            this.checkBox_ParityScanningEnableG.Location = new System.Drawing.Point(338, 653);
            this.checkBox_ParityScanningEnableG.Name = "checkBox_ParityScanningEnableG";
            this.checkBox_ParityScanningEnableG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ParityScanningEnableG.TabIndex = 678;
            this.checkBox_ParityScanningEnableG.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParityScanningEnableR
            // 
            this.checkBox_ParityScanningEnableR.AutoEllipsis = true;
            this.checkBox_ParityScanningEnableR.Location = new System.Drawing.Point(189, 653);
            this.checkBox_ParityScanningEnableR.Name = "checkBox_ParityScanningEnableR";
            this.checkBox_ParityScanningEnableR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ParityScanningEnableR.TabIndex = 677;
            this.checkBox_ParityScanningEnableR.UseVisualStyleBackColor = true;
            // 
            // label_ParityScanningEnable
            // 
            this.label_ParityScanningEnable.AutoEllipsis = true;
            this.label_ParityScanningEnable.Location = new System.Drawing.Point(20, 649);
            this.label_ParityScanningEnable.Name = "label_ParityScanningEnable";
            this.label_ParityScanningEnable.Size = new System.Drawing.Size(127, 23);
            this.label_ParityScanningEnable.TabIndex = 676;
            this.label_ParityScanningEnable.Text = "奇偶扫描:";
            this.label_ParityScanningEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LineBreakBlankingModeB
            // 
            this.comboBox_LineBreakBlankingModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineBreakBlankingModeB.FormattingEnabled = true;
            this.comboBox_LineBreakBlankingModeB.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_LineBreakBlankingModeB.Location = new System.Drawing.Point(502, 230);
            this.comboBox_LineBreakBlankingModeB.Name = "comboBox_LineBreakBlankingModeB";
            this.comboBox_LineBreakBlankingModeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LineBreakBlankingModeB.TabIndex = 653;
            // 
            // comboBox_LineBreakBlankingModeG
            // 
            this.comboBox_LineBreakBlankingModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineBreakBlankingModeG.FormattingEnabled = true;
            this.comboBox_LineBreakBlankingModeG.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_LineBreakBlankingModeG.Location = new System.Drawing.Point(336, 230);
            this.comboBox_LineBreakBlankingModeG.Name = "comboBox_LineBreakBlankingModeG";
            this.comboBox_LineBreakBlankingModeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LineBreakBlankingModeG.TabIndex = 652;
            // 
            // comboBox_LineBreakBlankingModeR
            // 
            this.comboBox_LineBreakBlankingModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineBreakBlankingModeR.FormattingEnabled = true;
            this.comboBox_LineBreakBlankingModeR.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_LineBreakBlankingModeR.Location = new System.Drawing.Point(187, 230);
            this.comboBox_LineBreakBlankingModeR.Name = "comboBox_LineBreakBlankingModeR";
            this.comboBox_LineBreakBlankingModeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LineBreakBlankingModeR.TabIndex = 651;
            // 
            // label_LineBreakBlankingMode
            // 
            this.label_LineBreakBlankingMode.AutoEllipsis = true;
            this.label_LineBreakBlankingMode.Location = new System.Drawing.Point(19, 234);
            this.label_LineBreakBlankingMode.Name = "label_LineBreakBlankingMode";
            this.label_LineBreakBlankingMode.Size = new System.Drawing.Size(89, 12);
            this.label_LineBreakBlankingMode.TabIndex = 650;
            this.label_LineBreakBlankingMode.Text = "换行消隐模式：";
            // 
            // label_ColumnBlankingInterval
            // 
            this.label_ColumnBlankingInterval.AutoEllipsis = true;
            this.label_ColumnBlankingInterval.Location = new System.Drawing.Point(19, 176);
            this.label_ColumnBlankingInterval.Name = "label_ColumnBlankingInterval";
            this.label_ColumnBlankingInterval.Size = new System.Drawing.Size(77, 12);
            this.label_ColumnBlankingInterval.TabIndex = 642;
            this.label_ColumnBlankingInterval.Text = "列消隐区间：";
            // 
            // label_CouplingBlankingLevel
            // 
            this.label_CouplingBlankingLevel.AutoEllipsis = true;
            this.label_CouplingBlankingLevel.Location = new System.Drawing.Point(19, 148);
            this.label_CouplingBlankingLevel.Name = "label_CouplingBlankingLevel";
            this.label_CouplingBlankingLevel.Size = new System.Drawing.Size(89, 12);
            this.label_CouplingBlankingLevel.TabIndex = 638;
            this.label_CouplingBlankingLevel.Text = "耦合消隐等级：";
            // 
            // label_ChangeLineBlankingLevel
            // 
            this.label_ChangeLineBlankingLevel.AutoEllipsis = true;
            this.label_ChangeLineBlankingLevel.Location = new System.Drawing.Point(19, 206);
            this.label_ChangeLineBlankingLevel.Name = "label_ChangeLineBlankingLevel";
            this.label_ChangeLineBlankingLevel.Size = new System.Drawing.Size(89, 12);
            this.label_ChangeLineBlankingLevel.TabIndex = 634;
            this.label_ChangeLineBlankingLevel.Text = "换行消隐等级：";
            // 
            // checkBox_OpenTestToZeroers
            // 
            this.checkBox_OpenTestToZeroers.AutoEllipsis = true;
            this.checkBox_OpenTestToZeroers.Location = new System.Drawing.Point(21, 707);
            this.checkBox_OpenTestToZeroers.Name = "checkBox_OpenTestToZeroers";
            this.checkBox_OpenTestToZeroers.Size = new System.Drawing.Size(109, 23);
            this.checkBox_OpenTestToZeroers.TabIndex = 633;
            this.checkBox_OpenTestToZeroers.Text = "开路检测自恢复";
            this.checkBox_OpenTestToZeroers.UseVisualStyleBackColor = true;
            this.checkBox_OpenTestToZeroers.CheckedChanged += new System.EventHandler(this.checkBox_OpenTestToZero_CheckedChanged);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 732);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            this.uC_ChipCurrentGain1.TabIndex = 214;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(576, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 445;
            this.label4.Text = "（0~3）";
            // 
            // checkBox_BLineBlankEnhanceModeEn
            // 
            this.checkBox_BLineBlankEnhanceModeEn.AutoEllipsis = true;
            this.checkBox_BLineBlankEnhanceModeEn.Location = new System.Drawing.Point(501, 312);
            this.checkBox_BLineBlankEnhanceModeEn.Name = "checkBox_BLineBlankEnhanceModeEn";
            this.checkBox_BLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BLineBlankEnhanceModeEn.TabIndex = 364;
            this.checkBox_BLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLineBlankEnhanceModeEn
            // 
            this.checkBox_GLineBlankEnhanceModeEn.AutoEllipsis = true;
            this.checkBox_GLineBlankEnhanceModeEn.Location = new System.Drawing.Point(335, 312);
            this.checkBox_GLineBlankEnhanceModeEn.Name = "checkBox_GLineBlankEnhanceModeEn";
            this.checkBox_GLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GLineBlankEnhanceModeEn.TabIndex = 363;
            this.checkBox_GLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLineBlankEnhanceModeEn
            // 
            this.checkBox_RLineBlankEnhanceModeEn.AutoEllipsis = true;
            this.checkBox_RLineBlankEnhanceModeEn.Location = new System.Drawing.Point(186, 312);
            this.checkBox_RLineBlankEnhanceModeEn.Name = "checkBox_RLineBlankEnhanceModeEn";
            this.checkBox_RLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RLineBlankEnhanceModeEn.TabIndex = 362;
            this.checkBox_RLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // label_LineBlankEnhanceModeEn2122
            // 
            this.label_LineBlankEnhanceModeEn2122.AutoEllipsis = true;
            this.label_LineBlankEnhanceModeEn2122.Location = new System.Drawing.Point(19, 312);
            this.label_LineBlankEnhanceModeEn2122.Name = "label_LineBlankEnhanceModeEn2122";
            this.label_LineBlankEnhanceModeEn2122.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankEnhanceModeEn2122.TabIndex = 361;
            this.label_LineBlankEnhanceModeEn2122.Text = "换行消隐增强模式:";
            this.label_LineBlankEnhanceModeEn2122.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            this.numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(502, 50);
            this.numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            this.numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            this.numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(336, 50);
            this.numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            this.numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            this.numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(187, 50);
            this.numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            this.numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(19, 50);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 279;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性：";
            this.label_LowAshEnhanceUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(503, 14);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 215;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(334, 14);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(29, 25);
            this.labelG.TabIndex = 214;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(201, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_CFD555BExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_CFD555BExtend";
            this.Size = new System.Drawing.Size(1400, 676);
            this.Load += new System.EventHandler(this.UC_CFD555AExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AshCompensationSettingR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreDriverStrengthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreDriverStrengthG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreDriverStrengthR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIEB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIEG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_Expert;
        private UC_ChipExtendReg ChipExtReg4;
        private UC_ChipExtendReg ChipExtReg1;
        private UC_ChipExtendReg ChipExtReg2;
        private UC_ChipExtendReg ChipExtReg3;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;

        private UC_ChipExtendReg ChipExtReg6;
        private UC_ChipExtendReg ChipExtReg5;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_BLineBlankEnhanceModeEn;
        private System.Windows.Forms.CheckBox checkBox_GLineBlankEnhanceModeEn;
        private System.Windows.Forms.CheckBox checkBox_RLineBlankEnhanceModeEn;
        private System.Windows.Forms.Label label_LineBlankEnhanceModeEn2122;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_ChangeLineBlankingLevel;
        private System.Windows.Forms.Label label_CouplingBlankingLevel;
        private System.Windows.Forms.Label label_ColumnBlankingInterval;
        private Nova.Control.ComboBoxWithTooltip comboBox_LineBreakBlankingModeB;
        private Nova.Control.ComboBoxWithTooltip comboBox_LineBreakBlankingModeG;
        private Nova.Control.ComboBoxWithTooltip comboBox_LineBreakBlankingModeR;
        private System.Windows.Forms.Label label_LineBreakBlankingMode;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableB;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableG;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableR;
        private System.Windows.Forms.Label label_ParityScanningEnable;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelB;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelG;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelR;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelB;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelG;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelR;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIEB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIEG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIER;
        private System.Windows.Forms.CheckBox checkBox_OpenTestToZeroers;
        private System.Windows.Forms.NumericUpDown numericUpDown6B;
        private System.Windows.Forms.NumericUpDown numericUpDown6G;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label_LineBreakBlankingAddMode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown_BPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPerDriverTimeSetting;
        private System.Windows.Forms.Label label_LineBreakBlankingAddLevel;
        private Nova.Control.ComboBoxWithTooltip comboBox_CoupledBlankingModeB;
        private Nova.Control.ComboBoxWithTooltip comboBox_CoupledBlankingModeG;
        private Nova.Control.ComboBoxWithTooltip comboBox_CoupledBlankingModeR;
        private System.Windows.Forms.Label label_CoupledBlankingMode;
        private System.Windows.Forms.Label label2312;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingR;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageG;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageR;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitDetectionSuspendsB;
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitDetectionSuspendsG;
        private System.Windows.Forms.CheckBox checkBox_OpenCircuitDetectionSuspendsR;
        private System.Windows.Forms.Label label_OpenCircuitDetectionSuspends;
        private System.Windows.Forms.CheckBox checkBox_BOpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_GOpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_ROpenProtectEnable;
        private System.Windows.Forms.Label label_OpenProtectEnable;
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label_ConstantSettings;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentLowCompsention;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_AshCompensationSettingB1;
        private System.Windows.Forms.NumericUpDown numericUpDown_AshCompensationSettingG1;
        private System.Windows.Forms.NumericUpDown numericUpDown_AshCompensationSettingR1;
        private System.Windows.Forms.Label label_AshCompensationSetting2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_AshCompensationSettingB;
        private System.Windows.Forms.NumericUpDown numericUpDown_AshCompensationSettingG;
        private System.Windows.Forms.NumericUpDown numericUpDown_AshCompensationSettingR;
        private System.Windows.Forms.Label label_AshCompensationSetting;
        private System.Windows.Forms.Label label1321312;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeR;
        private System.Windows.Forms.Label lbLowGrayscaleCompensation;
        private System.Windows.Forms.Label label_PreDriverStrengthRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreDriverStrengthB;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreDriverStrengthG;
        private System.Windows.Forms.NumericUpDown numericUpDown_PreDriverStrengthR;
        private System.Windows.Forms.Label label_PredriveStrength;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_BPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_GPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_RPerDriverMode;
        private System.Windows.Forms.Label label_PerDriverMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
        private System.Windows.Forms.CheckBox checkBox_BDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_GDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_RDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_DynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_lowGrayAdB;
        private System.Windows.Forms.CheckBox checkBox_lowGrayAddG;
        private System.Windows.Forms.CheckBox checkBox_lowGrayAddR;
        private System.Windows.Forms.Label label_lowGrayAdd;
    }
}
