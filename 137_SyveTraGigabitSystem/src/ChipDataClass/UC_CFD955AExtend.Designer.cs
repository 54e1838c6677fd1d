namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CFD955AExtend
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg7 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg6 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg5 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg4 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label_LineBlankStrengthValue = new System.Windows.Forms.Label();
            this.comboBox_SRAMSelectClockB = new System.Windows.Forms.ComboBox();
            this.comboBox_SRAMSelectClockG = new System.Windows.Forms.ComboBox();
            this.comboBox_SRAMSelectClockR = new System.Windows.Forms.ComboBox();
            this.label_SRAMSelectClock = new System.Windows.Forms.Label();
            this.numericUpDown_BLineBlankStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLineBlankStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLineBlankStrength = new System.Windows.Forms.NumericUpDown();
            this.checkBox_OpenTestToZero = new System.Windows.Forms.CheckBox();
            this.comboBox_BOpenTestPointAdjust = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GOpenTestPointAdjust = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ROpenTestPointAdjust = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BScanMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GScanMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RScanMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BOutputResponse = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GOutputResponse = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_ROutputResponse = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_BOpenDynamicTestEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GOpenDynamicTestEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_ROpenDynamicTestEnable = new System.Windows.Forms.CheckBox();
            this.label_OpenDynamicTestEnable = new System.Windows.Forms.Label();
            this.checkBox_BOpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GOpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_ROpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.label_OpenProtectEnable = new System.Windows.Forms.Label();
            this.label_OpenTestPointAdjust = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numUpDown_BLowGrayPulseWidthComp = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_GLowGrayPulseWidthComp = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_RLowGrayPulseWidthComp = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numUpDown_BPerDriCycleNum = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_GPerDriCycleNum = new System.Windows.Forms.NumericUpDown();
            this.numUpDown_RPerDriCycleNum = new System.Windows.Forms.NumericUpDown();
            this.cb_BWakeUpSet = new System.Windows.Forms.ComboBox();
            this.cb_GWakeUpSet = new System.Windows.Forms.ComboBox();
            this.cb_RWakeUpSet = new System.Windows.Forms.ComboBox();
            this.label_WakeUpSet = new System.Windows.Forms.Label();
            this.label_LowGrayPulseWidthComp = new System.Windows.Forms.Label();
            this.cb_BCoupledOutputShift = new System.Windows.Forms.ComboBox();
            this.cb_GCoupledOutputShift = new System.Windows.Forms.ComboBox();
            this.cb_RCoupledOutputShift = new System.Windows.Forms.ComboBox();
            this.label_CoupledOutputShift = new System.Windows.Forms.Label();
            this.label_PerDriCycleNum = new System.Windows.Forms.Label();
            this.label_OutputResponse = new System.Windows.Forms.Label();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_BOpentestThresholdValue = new System.Windows.Forms.ComboBox();
            this.comboBox_GOpentestThresholdValue = new System.Windows.Forms.ComboBox();
            this.comboBox_ROpentestThresholdValue = new System.Windows.Forms.ComboBox();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.comboBox_BPerDriverMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GPerDriverMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RPerDriverMode = new System.Windows.Forms.ComboBox();
            this.label_PerDriverMode = new System.Windows.Forms.Label();
            this.numericUpDown_BCurrentCompsentionGear = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentCompsentionGear = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentCompsentionGear = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentCompsentionGear = new System.Windows.Forms.Label();
            this.numericUpDown_BPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.label_PerDriverTimeSetting = new System.Windows.Forms.Label();
            this.numericUpDown_BLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.label_LineEliminationLength = new System.Windows.Forms.Label();
            this.label_ConstantSettings = new System.Windows.Forms.Label();
            this.checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            this.checkBox_BCurrentCompsentionEnabl = new System.Windows.Forms.CheckBox();
            this.checkBox_GCurrentCompsentionEnabl = new System.Windows.Forms.CheckBox();
            this.checkBox_RCurrentCompsentionEnabl = new System.Windows.Forms.CheckBox();
            this.label_FastOpen = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentLowCompsention = new System.Windows.Forms.Label();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.checkBox_BPerDriverEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GPerDriverEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_RPerDriverEnable = new System.Windows.Forms.CheckBox();
            this.label_PerDriverEnable = new System.Windows.Forms.Label();
            this.comboBox_BCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_RCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.label_CouplingRangeAdjust = new System.Windows.Forms.Label();
            this.comboBox_BLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.label_DataOutMode = new System.Windows.Forms.Label();
            this.checkBox_BCouplingOptimizationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingOptimizationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimizationEn = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationEn = new System.Windows.Forms.Label();
            this.checkBox_BLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RLineBlankEnhanceModeEn = new System.Windows.Forms.CheckBox();
            this.label_LineBlankEnhanceModeEn = new System.Windows.Forms.Label();
            this.label_LineBlankStrength = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineBlankStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineBlankStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineBlankStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_BLowGrayPulseWidthComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_GLowGrayPulseWidthComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_RLowGrayPulseWidthComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_BPerDriCycleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_GPerDriCycleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_RPerDriCycleNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentCompsentionGear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentCompsentionGear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentCompsentionGear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtReg7);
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
            // ChipExtReg7
            // 
            this.ChipExtReg7.Location = new System.Drawing.Point(24, 484);
            this.ChipExtReg7.Name = "ChipExtReg7";
            this.ChipExtReg7.RegName = "第七组寄存器";
            this.ChipExtReg7.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg7.TabIndex = 6;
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
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalBt_SendData_Click);
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.label_LineBlankStrengthValue);
            this.panel_Normal.Controls.Add(this.comboBox_SRAMSelectClockB);
            this.panel_Normal.Controls.Add(this.comboBox_SRAMSelectClockG);
            this.panel_Normal.Controls.Add(this.comboBox_SRAMSelectClockR);
            this.panel_Normal.Controls.Add(this.label_SRAMSelectClock);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLineBlankStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLineBlankStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLineBlankStrength);
            this.panel_Normal.Controls.Add(this.checkBox_OpenTestToZero);
            this.panel_Normal.Controls.Add(this.comboBox_BOpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GOpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_ROpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_BScanMode);
            this.panel_Normal.Controls.Add(this.comboBox_GScanMode);
            this.panel_Normal.Controls.Add(this.comboBox_RScanMode);
            this.panel_Normal.Controls.Add(this.comboBox_BOutputResponse);
            this.panel_Normal.Controls.Add(this.comboBox_GOutputResponse);
            this.panel_Normal.Controls.Add(this.comboBox_ROutputResponse);
            this.panel_Normal.Controls.Add(this.checkBox_BOpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GOpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.checkBox_ROpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.label_OpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BOpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GOpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_ROpenProtectEnable);
            this.panel_Normal.Controls.Add(this.label_OpenProtectEnable);
            this.panel_Normal.Controls.Add(this.label_OpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.label6);
            this.panel_Normal.Controls.Add(this.numUpDown_BLowGrayPulseWidthComp);
            this.panel_Normal.Controls.Add(this.numUpDown_GLowGrayPulseWidthComp);
            this.panel_Normal.Controls.Add(this.numUpDown_RLowGrayPulseWidthComp);
            this.panel_Normal.Controls.Add(this.label5);
            this.panel_Normal.Controls.Add(this.numUpDown_BPerDriCycleNum);
            this.panel_Normal.Controls.Add(this.numUpDown_GPerDriCycleNum);
            this.panel_Normal.Controls.Add(this.numUpDown_RPerDriCycleNum);
            this.panel_Normal.Controls.Add(this.cb_BWakeUpSet);
            this.panel_Normal.Controls.Add(this.cb_GWakeUpSet);
            this.panel_Normal.Controls.Add(this.cb_RWakeUpSet);
            this.panel_Normal.Controls.Add(this.label_WakeUpSet);
            this.panel_Normal.Controls.Add(this.label_LowGrayPulseWidthComp);
            this.panel_Normal.Controls.Add(this.cb_BCoupledOutputShift);
            this.panel_Normal.Controls.Add(this.cb_GCoupledOutputShift);
            this.panel_Normal.Controls.Add(this.cb_RCoupledOutputShift);
            this.panel_Normal.Controls.Add(this.label_CoupledOutputShift);
            this.panel_Normal.Controls.Add(this.label_PerDriCycleNum);
            this.panel_Normal.Controls.Add(this.label_OutputResponse);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label11);
            this.panel_Normal.Controls.Add(this.label10);
            this.panel_Normal.Controls.Add(this.label9);
            this.panel_Normal.Controls.Add(this.label7);
            this.panel_Normal.Controls.Add(this.label4);
            this.panel_Normal.Controls.Add(this.comboBox_BOpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.comboBox_GOpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.comboBox_ROpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.label_OpenDetectionVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_BPerDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_GPerDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_RPerDriverMode);
            this.panel_Normal.Controls.Add(this.label_PerDriverMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCurrentCompsentionGear);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCurrentCompsentionGear);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCurrentCompsentionGear);
            this.panel_Normal.Controls.Add(this.label_CurrentCompsentionGear);
            this.panel_Normal.Controls.Add(this.numericUpDown_BPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_GPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_RPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.label_PerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLineEliminationLength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLineEliminationLength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLineEliminationLength);
            this.panel_Normal.Controls.Add(this.label_LineEliminationLength);
            this.panel_Normal.Controls.Add(this.label_ConstantSettings);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_BCurrentCompsentionEnabl);
            this.panel_Normal.Controls.Add(this.checkBox_GCurrentCompsentionEnabl);
            this.panel_Normal.Controls.Add(this.checkBox_RCurrentCompsentionEnabl);
            this.panel_Normal.Controls.Add(this.label_FastOpen);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentLowCompsention);
            this.panel_Normal.Controls.Add(this.label_ScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_BPerDriverEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GPerDriverEnable);
            this.panel_Normal.Controls.Add(this.checkBox_RPerDriverEnable);
            this.panel_Normal.Controls.Add(this.label_PerDriverEnable);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.label_CouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_BLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.comboBox_GLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.comboBox_RLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.label_DataOutMode);
            this.panel_Normal.Controls.Add(this.checkBox_BCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.checkBox_GCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.checkBox_RCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.checkBox_BLineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_GLineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_RLineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.label_LineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.label_LineBlankStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(3, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(674, 482);
            this.panel_Normal.TabIndex = 213;
            // 
            // label_LineBlankStrengthValue
            // 
            this.label_LineBlankStrengthValue.AutoSize = true;
            this.label_LineBlankStrengthValue.Location = new System.Drawing.Point(573, 83);
            this.label_LineBlankStrengthValue.Name = "label_LineBlankStrengthValue";
            this.label_LineBlankStrengthValue.Size = new System.Drawing.Size(53, 12);
            this.label_LineBlankStrengthValue.TabIndex = 641;
            this.label_LineBlankStrengthValue.Text = "（0~15）";
            // 
            // comboBox_SRAMSelectClockB
            // 
            this.comboBox_SRAMSelectClockB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SRAMSelectClockB.FormattingEnabled = true;
            this.comboBox_SRAMSelectClockB.Location = new System.Drawing.Point(503, 781);
            this.comboBox_SRAMSelectClockB.Name = "comboBox_SRAMSelectClockB";
            this.comboBox_SRAMSelectClockB.Size = new System.Drawing.Size(73, 20);
            this.comboBox_SRAMSelectClockB.TabIndex = 640;
            // 
            // comboBox_SRAMSelectClockG
            // 
            this.comboBox_SRAMSelectClockG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SRAMSelectClockG.FormattingEnabled = true;
            this.comboBox_SRAMSelectClockG.Location = new System.Drawing.Point(337, 780);
            this.comboBox_SRAMSelectClockG.Name = "comboBox_SRAMSelectClockG";
            this.comboBox_SRAMSelectClockG.Size = new System.Drawing.Size(73, 20);
            this.comboBox_SRAMSelectClockG.TabIndex = 639;
            // 
            // comboBox_SRAMSelectClockR
            // 
            this.comboBox_SRAMSelectClockR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SRAMSelectClockR.FormattingEnabled = true;
            this.comboBox_SRAMSelectClockR.Location = new System.Drawing.Point(187, 780);
            this.comboBox_SRAMSelectClockR.Name = "comboBox_SRAMSelectClockR";
            this.comboBox_SRAMSelectClockR.Size = new System.Drawing.Size(73, 20);
            this.comboBox_SRAMSelectClockR.TabIndex = 638;
            // 
            // label_SRAMSelectClock
            // 
            this.label_SRAMSelectClock.AutoEllipsis = true;
            this.label_SRAMSelectClock.Location = new System.Drawing.Point(19, 778);
            this.label_SRAMSelectClock.Name = "label_SRAMSelectClock";
            this.label_SRAMSelectClock.Size = new System.Drawing.Size(127, 23);
            this.label_SRAMSelectClock.TabIndex = 637;
            this.label_SRAMSelectClock.Text = "SRAM读取时钟选择：";
            this.label_SRAMSelectClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLineBlankStrength
            // 
            this.numericUpDown_BLineBlankStrength.Location = new System.Drawing.Point(502, 80);
            this.numericUpDown_BLineBlankStrength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BLineBlankStrength.Name = "numericUpDown_BLineBlankStrength";
            this.numericUpDown_BLineBlankStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLineBlankStrength.TabIndex = 636;
            // 
            // numericUpDown_GLineBlankStrength
            // 
            this.numericUpDown_GLineBlankStrength.Location = new System.Drawing.Point(336, 80);
            this.numericUpDown_GLineBlankStrength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GLineBlankStrength.Name = "numericUpDown_GLineBlankStrength";
            this.numericUpDown_GLineBlankStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLineBlankStrength.TabIndex = 635;
            // 
            // numericUpDown_RLineBlankStrength
            // 
            this.numericUpDown_RLineBlankStrength.Location = new System.Drawing.Point(188, 77);
            this.numericUpDown_RLineBlankStrength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RLineBlankStrength.Name = "numericUpDown_RLineBlankStrength";
            this.numericUpDown_RLineBlankStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLineBlankStrength.TabIndex = 634;
            // 
            // checkBox_OpenTestToZero
            // 
            this.checkBox_OpenTestToZero.AutoEllipsis = true;
            this.checkBox_OpenTestToZero.Location = new System.Drawing.Point(20, 831);
            this.checkBox_OpenTestToZero.Name = "checkBox_OpenTestToZero";
            this.checkBox_OpenTestToZero.Size = new System.Drawing.Size(168, 23);
            this.checkBox_OpenTestToZero.TabIndex = 633;
            this.checkBox_OpenTestToZero.Text = "开路检测清零";
            this.checkBox_OpenTestToZero.UseVisualStyleBackColor = true;
            this.checkBox_OpenTestToZero.CheckedChanged += new System.EventHandler(this.checkBox_OpenTestToZero_CheckedChanged);
            // 
            // comboBox_BOpenTestPointAdjust
            // 
            this.comboBox_BOpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_BOpenTestPointAdjust.Location = new System.Drawing.Point(502, 634);
            this.comboBox_BOpenTestPointAdjust.Name = "comboBox_BOpenTestPointAdjust";
            this.comboBox_BOpenTestPointAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOpenTestPointAdjust.TabIndex = 632;
            // 
            // comboBox_GOpenTestPointAdjust
            // 
            this.comboBox_GOpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_GOpenTestPointAdjust.Location = new System.Drawing.Point(336, 634);
            this.comboBox_GOpenTestPointAdjust.Name = "comboBox_GOpenTestPointAdjust";
            this.comboBox_GOpenTestPointAdjust.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GOpenTestPointAdjust.TabIndex = 631;
            // 
            // comboBox_ROpenTestPointAdjust
            // 
            this.comboBox_ROpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_ROpenTestPointAdjust.Location = new System.Drawing.Point(187, 634);
            this.comboBox_ROpenTestPointAdjust.Name = "comboBox_ROpenTestPointAdjust";
            this.comboBox_ROpenTestPointAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROpenTestPointAdjust.TabIndex = 630;
            // 
            // comboBox_BScanMode
            // 
            this.comboBox_BScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BScanMode.FormattingEnabled = true;
            this.comboBox_BScanMode.Location = new System.Drawing.Point(503, 340);
            this.comboBox_BScanMode.Name = "comboBox_BScanMode";
            this.comboBox_BScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BScanMode.TabIndex = 629;
            // 
            // comboBox_GScanMode
            // 
            this.comboBox_GScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GScanMode.FormattingEnabled = true;
            this.comboBox_GScanMode.Location = new System.Drawing.Point(337, 340);
            this.comboBox_GScanMode.Name = "comboBox_GScanMode";
            this.comboBox_GScanMode.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GScanMode.TabIndex = 628;
            // 
            // comboBox_RScanMode
            // 
            this.comboBox_RScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RScanMode.FormattingEnabled = true;
            this.comboBox_RScanMode.Location = new System.Drawing.Point(188, 340);
            this.comboBox_RScanMode.Name = "comboBox_RScanMode";
            this.comboBox_RScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RScanMode.TabIndex = 627;
            // 
            // comboBox_BOutputResponse
            // 
            this.comboBox_BOutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOutputResponse.FormattingEnabled = true;
            this.comboBox_BOutputResponse.Location = new System.Drawing.Point(502, 112);
            this.comboBox_BOutputResponse.Name = "comboBox_BOutputResponse";
            this.comboBox_BOutputResponse.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOutputResponse.TabIndex = 626;
            // 
            // comboBox_GOutputResponse
            // 
            this.comboBox_GOutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOutputResponse.FormattingEnabled = true;
            this.comboBox_GOutputResponse.Location = new System.Drawing.Point(336, 112);
            this.comboBox_GOutputResponse.Name = "comboBox_GOutputResponse";
            this.comboBox_GOutputResponse.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GOutputResponse.TabIndex = 625;
            // 
            // comboBox_ROutputResponse
            // 
            this.comboBox_ROutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROutputResponse.FormattingEnabled = true;
            this.comboBox_ROutputResponse.Location = new System.Drawing.Point(187, 112);
            this.comboBox_ROutputResponse.Name = "comboBox_ROutputResponse";
            this.comboBox_ROutputResponse.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROutputResponse.TabIndex = 624;
            // 
            // checkBox_BOpenDynamicTestEnable
            // 
            this.checkBox_BOpenDynamicTestEnable.AutoEllipsis = true;
            this.checkBox_BOpenDynamicTestEnable.Location = new System.Drawing.Point(503, 690);
            this.checkBox_BOpenDynamicTestEnable.Name = "checkBox_BOpenDynamicTestEnable";
            this.checkBox_BOpenDynamicTestEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BOpenDynamicTestEnable.TabIndex = 514;
            this.checkBox_BOpenDynamicTestEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GOpenDynamicTestEnable
            // 
            this.checkBox_GOpenDynamicTestEnable.AutoEllipsis = true;
            this.checkBox_GOpenDynamicTestEnable.Location = new System.Drawing.Point(337, 690);
            this.checkBox_GOpenDynamicTestEnable.Name = "checkBox_GOpenDynamicTestEnable";
            this.checkBox_GOpenDynamicTestEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GOpenDynamicTestEnable.TabIndex = 513;
            this.checkBox_GOpenDynamicTestEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_ROpenDynamicTestEnable
            // 
            this.checkBox_ROpenDynamicTestEnable.AutoEllipsis = true;
            this.checkBox_ROpenDynamicTestEnable.Location = new System.Drawing.Point(188, 690);
            this.checkBox_ROpenDynamicTestEnable.Name = "checkBox_ROpenDynamicTestEnable";
            this.checkBox_ROpenDynamicTestEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ROpenDynamicTestEnable.TabIndex = 512;
            this.checkBox_ROpenDynamicTestEnable.UseVisualStyleBackColor = true;
            // 
            // label_OpenDynamicTestEnable
            // 
            this.label_OpenDynamicTestEnable.AutoEllipsis = true;
            this.label_OpenDynamicTestEnable.Location = new System.Drawing.Point(18, 690);
            this.label_OpenDynamicTestEnable.Name = "label_OpenDynamicTestEnable";
            this.label_OpenDynamicTestEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDynamicTestEnable.TabIndex = 511;
            this.label_OpenDynamicTestEnable.Text = "开路动态检测:";
            this.label_OpenDynamicTestEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BOpenProtectEnable
            // 
            this.checkBox_BOpenProtectEnable.AutoEllipsis = true;
            this.checkBox_BOpenProtectEnable.Location = new System.Drawing.Point(503, 661);
            this.checkBox_BOpenProtectEnable.Name = "checkBox_BOpenProtectEnable";
            this.checkBox_BOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BOpenProtectEnable.TabIndex = 510;
            this.checkBox_BOpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GOpenProtectEnable
            // 
            this.checkBox_GOpenProtectEnable.AutoEllipsis = true;
            this.checkBox_GOpenProtectEnable.Location = new System.Drawing.Point(337, 661);
            this.checkBox_GOpenProtectEnable.Name = "checkBox_GOpenProtectEnable";
            this.checkBox_GOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GOpenProtectEnable.TabIndex = 509;
            this.checkBox_GOpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_ROpenProtectEnable
            // 
            this.checkBox_ROpenProtectEnable.AutoEllipsis = true;
            this.checkBox_ROpenProtectEnable.Location = new System.Drawing.Point(188, 661);
            this.checkBox_ROpenProtectEnable.Name = "checkBox_ROpenProtectEnable";
            this.checkBox_ROpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ROpenProtectEnable.TabIndex = 508;
            this.checkBox_ROpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // label_OpenProtectEnable
            // 
            this.label_OpenProtectEnable.AutoEllipsis = true;
            this.label_OpenProtectEnable.Location = new System.Drawing.Point(18, 661);
            this.label_OpenProtectEnable.Name = "label_OpenProtectEnable";
            this.label_OpenProtectEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenProtectEnable.TabIndex = 507;
            this.label_OpenProtectEnable.Text = "开路保护使能:";
            this.label_OpenProtectEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenTestPointAdjust
            // 
            this.label_OpenTestPointAdjust.AutoEllipsis = true;
            this.label_OpenTestPointAdjust.Location = new System.Drawing.Point(19, 635);
            this.label_OpenTestPointAdjust.Name = "label_OpenTestPointAdjust";
            this.label_OpenTestPointAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_OpenTestPointAdjust.TabIndex = 503;
            this.label_OpenTestPointAdjust.Text = "开路检测点调整:";
            this.label_OpenTestPointAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(577, 372);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 502;
            this.label6.Text = "（0~15）";
            // 
            // numUpDown_BLowGrayPulseWidthComp
            // 
            this.numUpDown_BLowGrayPulseWidthComp.Location = new System.Drawing.Point(503, 368);
            this.numUpDown_BLowGrayPulseWidthComp.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUpDown_BLowGrayPulseWidthComp.Name = "numUpDown_BLowGrayPulseWidthComp";
            this.numUpDown_BLowGrayPulseWidthComp.Size = new System.Drawing.Size(68, 21);
            this.numUpDown_BLowGrayPulseWidthComp.TabIndex = 501;
            // 
            // numUpDown_GLowGrayPulseWidthComp
            // 
            this.numUpDown_GLowGrayPulseWidthComp.Location = new System.Drawing.Point(337, 368);
            this.numUpDown_GLowGrayPulseWidthComp.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUpDown_GLowGrayPulseWidthComp.Name = "numUpDown_GLowGrayPulseWidthComp";
            this.numUpDown_GLowGrayPulseWidthComp.Size = new System.Drawing.Size(68, 21);
            this.numUpDown_GLowGrayPulseWidthComp.TabIndex = 500;
            // 
            // numUpDown_RLowGrayPulseWidthComp
            // 
            this.numUpDown_RLowGrayPulseWidthComp.Location = new System.Drawing.Point(188, 368);
            this.numUpDown_RLowGrayPulseWidthComp.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUpDown_RLowGrayPulseWidthComp.Name = "numUpDown_RLowGrayPulseWidthComp";
            this.numUpDown_RLowGrayPulseWidthComp.Size = new System.Drawing.Size(68, 21);
            this.numUpDown_RLowGrayPulseWidthComp.TabIndex = 499;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(576, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 498;
            this.label5.Text = "（0~3）";
            // 
            // numUpDown_BPerDriCycleNum
            // 
            this.numUpDown_BPerDriCycleNum.Location = new System.Drawing.Point(502, 142);
            this.numUpDown_BPerDriCycleNum.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUpDown_BPerDriCycleNum.Name = "numUpDown_BPerDriCycleNum";
            this.numUpDown_BPerDriCycleNum.Size = new System.Drawing.Size(68, 21);
            this.numUpDown_BPerDriCycleNum.TabIndex = 497;
            // 
            // numUpDown_GPerDriCycleNum
            // 
            this.numUpDown_GPerDriCycleNum.Location = new System.Drawing.Point(336, 142);
            this.numUpDown_GPerDriCycleNum.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUpDown_GPerDriCycleNum.Name = "numUpDown_GPerDriCycleNum";
            this.numUpDown_GPerDriCycleNum.Size = new System.Drawing.Size(68, 21);
            this.numUpDown_GPerDriCycleNum.TabIndex = 496;
            // 
            // numUpDown_RPerDriCycleNum
            // 
            this.numUpDown_RPerDriCycleNum.Location = new System.Drawing.Point(187, 142);
            this.numUpDown_RPerDriCycleNum.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUpDown_RPerDriCycleNum.Name = "numUpDown_RPerDriCycleNum";
            this.numUpDown_RPerDriCycleNum.Size = new System.Drawing.Size(68, 21);
            this.numUpDown_RPerDriCycleNum.TabIndex = 495;
            // 
            // cb_BWakeUpSet
            // 
            this.cb_BWakeUpSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BWakeUpSet.FormattingEnabled = true;
            this.cb_BWakeUpSet.Location = new System.Drawing.Point(503, 808);
            this.cb_BWakeUpSet.Name = "cb_BWakeUpSet";
            this.cb_BWakeUpSet.Size = new System.Drawing.Size(73, 20);
            this.cb_BWakeUpSet.TabIndex = 494;
            // 
            // cb_GWakeUpSet
            // 
            this.cb_GWakeUpSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GWakeUpSet.FormattingEnabled = true;
            this.cb_GWakeUpSet.Location = new System.Drawing.Point(337, 807);
            this.cb_GWakeUpSet.Name = "cb_GWakeUpSet";
            this.cb_GWakeUpSet.Size = new System.Drawing.Size(73, 20);
            this.cb_GWakeUpSet.TabIndex = 493;
            // 
            // cb_RWakeUpSet
            // 
            this.cb_RWakeUpSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RWakeUpSet.FormattingEnabled = true;
            this.cb_RWakeUpSet.Location = new System.Drawing.Point(187, 807);
            this.cb_RWakeUpSet.Name = "cb_RWakeUpSet";
            this.cb_RWakeUpSet.Size = new System.Drawing.Size(73, 20);
            this.cb_RWakeUpSet.TabIndex = 492;
            // 
            // label_WakeUpSet
            // 
            this.label_WakeUpSet.AutoEllipsis = true;
            this.label_WakeUpSet.Location = new System.Drawing.Point(19, 805);
            this.label_WakeUpSet.Name = "label_WakeUpSet";
            this.label_WakeUpSet.Size = new System.Drawing.Size(127, 23);
            this.label_WakeUpSet.TabIndex = 491;
            this.label_WakeUpSet.Text = "唤醒设置：";
            this.label_WakeUpSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayPulseWidthComp
            // 
            this.label_LowGrayPulseWidthComp.AutoEllipsis = true;
            this.label_LowGrayPulseWidthComp.Location = new System.Drawing.Point(18, 368);
            this.label_LowGrayPulseWidthComp.Name = "label_LowGrayPulseWidthComp";
            this.label_LowGrayPulseWidthComp.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayPulseWidthComp.TabIndex = 478;
            this.label_LowGrayPulseWidthComp.Text = "低灰脉宽补偿:";
            this.label_LowGrayPulseWidthComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_BCoupledOutputShift
            // 
            this.cb_BCoupledOutputShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BCoupledOutputShift.FormattingEnabled = true;
            this.cb_BCoupledOutputShift.Location = new System.Drawing.Point(502, 199);
            this.cb_BCoupledOutputShift.Name = "cb_BCoupledOutputShift";
            this.cb_BCoupledOutputShift.Size = new System.Drawing.Size(68, 20);
            this.cb_BCoupledOutputShift.TabIndex = 473;
            // 
            // cb_GCoupledOutputShift
            // 
            this.cb_GCoupledOutputShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GCoupledOutputShift.FormattingEnabled = true;
            this.cb_GCoupledOutputShift.Location = new System.Drawing.Point(336, 199);
            this.cb_GCoupledOutputShift.Name = "cb_GCoupledOutputShift";
            this.cb_GCoupledOutputShift.Size = new System.Drawing.Size(68, 20);
            this.cb_GCoupledOutputShift.TabIndex = 472;
            // 
            // cb_RCoupledOutputShift
            // 
            this.cb_RCoupledOutputShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RCoupledOutputShift.FormattingEnabled = true;
            this.cb_RCoupledOutputShift.Location = new System.Drawing.Point(187, 199);
            this.cb_RCoupledOutputShift.Name = "cb_RCoupledOutputShift";
            this.cb_RCoupledOutputShift.Size = new System.Drawing.Size(68, 20);
            this.cb_RCoupledOutputShift.TabIndex = 471;
            // 
            // label_CoupledOutputShift
            // 
            this.label_CoupledOutputShift.AutoEllipsis = true;
            this.label_CoupledOutputShift.Location = new System.Drawing.Point(18, 198);
            this.label_CoupledOutputShift.Name = "label_CoupledOutputShift";
            this.label_CoupledOutputShift.Size = new System.Drawing.Size(127, 23);
            this.label_CoupledOutputShift.TabIndex = 470;
            this.label_CoupledOutputShift.Text = "耦合输出移位:";
            this.label_CoupledOutputShift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PerDriCycleNum
            // 
            this.label_PerDriCycleNum.AutoEllipsis = true;
            this.label_PerDriCycleNum.Location = new System.Drawing.Point(18, 140);
            this.label_PerDriCycleNum.Name = "label_PerDriCycleNum";
            this.label_PerDriCycleNum.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriCycleNum.TabIndex = 466;
            this.label_PerDriCycleNum.Text = "预驱动周期设置:";
            this.label_PerDriCycleNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OutputResponse
            // 
            this.label_OutputResponse.AutoEllipsis = true;
            this.label_OutputResponse.Location = new System.Drawing.Point(18, 110);
            this.label_OutputResponse.Name = "label_OutputResponse";
            this.label_OutputResponse.Size = new System.Drawing.Size(127, 23);
            this.label_OutputResponse.TabIndex = 462;
            this.label_OutputResponse.Text = "输出响应:";
            this.label_OutputResponse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(503, 487);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 454;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(337, 487);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 453;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(188, 487);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 452;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(574, 757);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 451;
            this.label11.Text = "（0~3）";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(574, 608);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 450;
            this.label10.Text = "（0~3）";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(574, 548);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 449;
            this.label9.Text = "（0~1）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(574, 432);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 447;
            this.label7.Text = "（0~31）";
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
            // comboBox_BOpentestThresholdValue
            // 
            this.comboBox_BOpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_BOpentestThresholdValue.Location = new System.Drawing.Point(503, 722);
            this.comboBox_BOpentestThresholdValue.Name = "comboBox_BOpentestThresholdValue";
            this.comboBox_BOpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BOpentestThresholdValue.TabIndex = 444;
            // 
            // comboBox_GOpentestThresholdValue
            // 
            this.comboBox_GOpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_GOpentestThresholdValue.Location = new System.Drawing.Point(337, 722);
            this.comboBox_GOpentestThresholdValue.Name = "comboBox_GOpentestThresholdValue";
            this.comboBox_GOpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GOpentestThresholdValue.TabIndex = 443;
            // 
            // comboBox_ROpentestThresholdValue
            // 
            this.comboBox_ROpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_ROpentestThresholdValue.Location = new System.Drawing.Point(188, 722);
            this.comboBox_ROpentestThresholdValue.Name = "comboBox_ROpentestThresholdValue";
            this.comboBox_ROpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_ROpentestThresholdValue.TabIndex = 442;
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(18, 721);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDetectionVoltage.TabIndex = 441;
            this.label_OpenDetectionVoltage.Text = "开路检测阈值:";
            this.label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BPerDriverMode
            // 
            this.comboBox_BPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BPerDriverMode.FormattingEnabled = true;
            this.comboBox_BPerDriverMode.Location = new System.Drawing.Point(503, 576);
            this.comboBox_BPerDriverMode.Name = "comboBox_BPerDriverMode";
            this.comboBox_BPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BPerDriverMode.TabIndex = 440;
            // 
            // comboBox_GPerDriverMode
            // 
            this.comboBox_GPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GPerDriverMode.FormattingEnabled = true;
            this.comboBox_GPerDriverMode.Location = new System.Drawing.Point(337, 576);
            this.comboBox_GPerDriverMode.Name = "comboBox_GPerDriverMode";
            this.comboBox_GPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GPerDriverMode.TabIndex = 439;
            // 
            // comboBox_RPerDriverMode
            // 
            this.comboBox_RPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RPerDriverMode.FormattingEnabled = true;
            this.comboBox_RPerDriverMode.Location = new System.Drawing.Point(188, 576);
            this.comboBox_RPerDriverMode.Name = "comboBox_RPerDriverMode";
            this.comboBox_RPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_RPerDriverMode.TabIndex = 438;
            // 
            // label_PerDriverMode
            // 
            this.label_PerDriverMode.AutoEllipsis = true;
            this.label_PerDriverMode.Location = new System.Drawing.Point(18, 575);
            this.label_PerDriverMode.Name = "label_PerDriverMode";
            this.label_PerDriverMode.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverMode.TabIndex = 437;
            this.label_PerDriverMode.Text = "预驱动模式:";
            this.label_PerDriverMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BCurrentCompsentionGear
            // 
            this.numericUpDown_BCurrentCompsentionGear.Location = new System.Drawing.Point(503, 753);
            this.numericUpDown_BCurrentCompsentionGear.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BCurrentCompsentionGear.Name = "numericUpDown_BCurrentCompsentionGear";
            this.numericUpDown_BCurrentCompsentionGear.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCurrentCompsentionGear.TabIndex = 432;
            // 
            // numericUpDown_GCurrentCompsentionGear
            // 
            this.numericUpDown_GCurrentCompsentionGear.Location = new System.Drawing.Point(337, 753);
            this.numericUpDown_GCurrentCompsentionGear.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GCurrentCompsentionGear.Name = "numericUpDown_GCurrentCompsentionGear";
            this.numericUpDown_GCurrentCompsentionGear.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCurrentCompsentionGear.TabIndex = 431;
            // 
            // numericUpDown_RCurrentCompsentionGear
            // 
            this.numericUpDown_RCurrentCompsentionGear.Location = new System.Drawing.Point(188, 753);
            this.numericUpDown_RCurrentCompsentionGear.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RCurrentCompsentionGear.Name = "numericUpDown_RCurrentCompsentionGear";
            this.numericUpDown_RCurrentCompsentionGear.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCurrentCompsentionGear.TabIndex = 430;
            // 
            // label_CurrentCompsentionGear
            // 
            this.label_CurrentCompsentionGear.AutoEllipsis = true;
            this.label_CurrentCompsentionGear.Location = new System.Drawing.Point(18, 752);
            this.label_CurrentCompsentionGear.Name = "label_CurrentCompsentionGear";
            this.label_CurrentCompsentionGear.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentCompsentionGear.TabIndex = 429;
            this.label_CurrentCompsentionGear.Text = "电流补偿档位:";
            this.label_CurrentCompsentionGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BPerDriverTimeSetting
            // 
            this.numericUpDown_BPerDriverTimeSetting.Location = new System.Drawing.Point(503, 604);
            this.numericUpDown_BPerDriverTimeSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BPerDriverTimeSetting.Name = "numericUpDown_BPerDriverTimeSetting";
            this.numericUpDown_BPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BPerDriverTimeSetting.TabIndex = 428;
            // 
            // numericUpDown_GPerDriverTimeSetting
            // 
            this.numericUpDown_GPerDriverTimeSetting.Location = new System.Drawing.Point(337, 604);
            this.numericUpDown_GPerDriverTimeSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GPerDriverTimeSetting.Name = "numericUpDown_GPerDriverTimeSetting";
            this.numericUpDown_GPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GPerDriverTimeSetting.TabIndex = 427;
            // 
            // numericUpDown_RPerDriverTimeSetting
            // 
            this.numericUpDown_RPerDriverTimeSetting.Location = new System.Drawing.Point(188, 604);
            this.numericUpDown_RPerDriverTimeSetting.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RPerDriverTimeSetting.Name = "numericUpDown_RPerDriverTimeSetting";
            this.numericUpDown_RPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RPerDriverTimeSetting.TabIndex = 426;
            // 
            // label_PerDriverTimeSetting
            // 
            this.label_PerDriverTimeSetting.AutoEllipsis = true;
            this.label_PerDriverTimeSetting.Location = new System.Drawing.Point(18, 605);
            this.label_PerDriverTimeSetting.Name = "label_PerDriverTimeSetting";
            this.label_PerDriverTimeSetting.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverTimeSetting.TabIndex = 425;
            this.label_PerDriverTimeSetting.Text = "预驱动时长:";
            this.label_PerDriverTimeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLineEliminationLength
            // 
            this.numericUpDown_BLineEliminationLength.Location = new System.Drawing.Point(503, 544);
            this.numericUpDown_BLineEliminationLength.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BLineEliminationLength.Name = "numericUpDown_BLineEliminationLength";
            this.numericUpDown_BLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLineEliminationLength.TabIndex = 424;
            // 
            // numericUpDown_GLineEliminationLength
            // 
            this.numericUpDown_GLineEliminationLength.Location = new System.Drawing.Point(337, 544);
            this.numericUpDown_GLineEliminationLength.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GLineEliminationLength.Name = "numericUpDown_GLineEliminationLength";
            this.numericUpDown_GLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLineEliminationLength.TabIndex = 423;
            // 
            // numericUpDown_RLineEliminationLength
            // 
            this.numericUpDown_RLineEliminationLength.Location = new System.Drawing.Point(188, 544);
            this.numericUpDown_RLineEliminationLength.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RLineEliminationLength.Name = "numericUpDown_RLineEliminationLength";
            this.numericUpDown_RLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLineEliminationLength.TabIndex = 422;
            // 
            // label_LineEliminationLength
            // 
            this.label_LineEliminationLength.AutoEllipsis = true;
            this.label_LineEliminationLength.Location = new System.Drawing.Point(18, 543);
            this.label_LineEliminationLength.Name = "label_LineEliminationLength";
            this.label_LineEliminationLength.Size = new System.Drawing.Size(127, 23);
            this.label_LineEliminationLength.TabIndex = 421;
            this.label_LineEliminationLength.Text = "列消隐时长:";
            this.label_LineEliminationLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConstantSettings
            // 
            this.label_ConstantSettings.AutoEllipsis = true;
            this.label_ConstantSettings.Location = new System.Drawing.Point(18, 486);
            this.label_ConstantSettings.Name = "label_ConstantSettings";
            this.label_ConstantSettings.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantSettings.TabIndex = 417;
            this.label_ConstantSettings.Text = "恒流拐点:";
            this.label_ConstantSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            this.checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(503, 515);
            this.checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            this.checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynamicEnergySavingEn.TabIndex = 416;
            this.checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            this.checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(337, 515);
            this.checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            this.checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynamicEnergySavingEn.TabIndex = 415;
            this.checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            this.checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(188, 515);
            this.checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            this.checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynamicEnergySavingEn.TabIndex = 414;
            this.checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(18, 515);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySavingEn.TabIndex = 413;
            this.label_DynamicEnergySavingEn.Text = "动态节能:";
            this.label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BCurrentCompsentionEnabl
            // 
            this.checkBox_BCurrentCompsentionEnabl.AutoEllipsis = true;
            this.checkBox_BCurrentCompsentionEnabl.Location = new System.Drawing.Point(503, 453);
            this.checkBox_BCurrentCompsentionEnabl.Name = "checkBox_BCurrentCompsentionEnabl";
            this.checkBox_BCurrentCompsentionEnabl.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BCurrentCompsentionEnabl.TabIndex = 412;
            this.checkBox_BCurrentCompsentionEnabl.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCurrentCompsentionEnabl
            // 
            this.checkBox_GCurrentCompsentionEnabl.AutoEllipsis = true;
            this.checkBox_GCurrentCompsentionEnabl.Location = new System.Drawing.Point(337, 455);
            this.checkBox_GCurrentCompsentionEnabl.Name = "checkBox_GCurrentCompsentionEnabl";
            this.checkBox_GCurrentCompsentionEnabl.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GCurrentCompsentionEnabl.TabIndex = 411;
            this.checkBox_GCurrentCompsentionEnabl.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCurrentCompsentionEnabl
            // 
            this.checkBox_RCurrentCompsentionEnabl.AutoEllipsis = true;
            this.checkBox_RCurrentCompsentionEnabl.Location = new System.Drawing.Point(188, 455);
            this.checkBox_RCurrentCompsentionEnabl.Name = "checkBox_RCurrentCompsentionEnabl";
            this.checkBox_RCurrentCompsentionEnabl.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RCurrentCompsentionEnabl.TabIndex = 410;
            this.checkBox_RCurrentCompsentionEnabl.UseVisualStyleBackColor = true;
            // 
            // label_FastOpen
            // 
            this.label_FastOpen.AutoEllipsis = true;
            this.label_FastOpen.Location = new System.Drawing.Point(18, 454);
            this.label_FastOpen.Name = "label_FastOpen";
            this.label_FastOpen.Size = new System.Drawing.Size(127, 23);
            this.label_FastOpen.TabIndex = 409;
            this.label_FastOpen.Text = "快速打开:";
            this.label_FastOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowGrayCompsentionStrength
            // 
            this.numericUpDown_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(503, 428);
            this.numericUpDown_BLowGrayCompsentionStrength.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayCompsentionStrength.Name = "numericUpDown_BLowGrayCompsentionStrength";
            this.numericUpDown_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowGrayCompsentionStrength.TabIndex = 404;
            // 
            // numericUpDown_GLowGrayCompsentionStrength
            // 
            this.numericUpDown_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(337, 430);
            this.numericUpDown_GLowGrayCompsentionStrength.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayCompsentionStrength.Name = "numericUpDown_GLowGrayCompsentionStrength";
            this.numericUpDown_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowGrayCompsentionStrength.TabIndex = 403;
            // 
            // numericUpDown_RLowGrayCompsentionStrength
            // 
            this.numericUpDown_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(188, 428);
            this.numericUpDown_RLowGrayCompsentionStrength.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayCompsentionStrength.Name = "numericUpDown_RLowGrayCompsentionStrength";
            this.numericUpDown_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowGrayCompsentionStrength.TabIndex = 402;
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(18, 427);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 401;
            this.label_LowGrayCompsentionStrength.Text = "低灰补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(503, 399);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BCurrentGear.TabIndex = 400;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(337, 399);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GCurrentGear.TabIndex = 399;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(188, 399);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(73, 20);
            this.comboBox_RCurrentGear.TabIndex = 398;
            // 
            // label_CurrentLowCompsention
            // 
            this.label_CurrentLowCompsention.AutoEllipsis = true;
            this.label_CurrentLowCompsention.Location = new System.Drawing.Point(18, 399);
            this.label_CurrentLowCompsention.Name = "label_CurrentLowCompsention";
            this.label_CurrentLowCompsention.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentLowCompsention.TabIndex = 397;
            this.label_CurrentLowCompsention.Text = "电流档位:";
            this.label_CurrentLowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ScanMode
            // 
            this.label_ScanMode.AutoEllipsis = true;
            this.label_ScanMode.Location = new System.Drawing.Point(18, 338);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(127, 23);
            this.label_ScanMode.TabIndex = 393;
            this.label_ScanMode.Text = "扫描模式:";
            this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BPerDriverEnable
            // 
            this.checkBox_BPerDriverEnable.AutoEllipsis = true;
            this.checkBox_BPerDriverEnable.Location = new System.Drawing.Point(503, 312);
            this.checkBox_BPerDriverEnable.Name = "checkBox_BPerDriverEnable";
            this.checkBox_BPerDriverEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BPerDriverEnable.TabIndex = 388;
            this.checkBox_BPerDriverEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GPerDriverEnable
            // 
            this.checkBox_GPerDriverEnable.AutoEllipsis = true;
            this.checkBox_GPerDriverEnable.Location = new System.Drawing.Point(337, 312);
            this.checkBox_GPerDriverEnable.Name = "checkBox_GPerDriverEnable";
            this.checkBox_GPerDriverEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GPerDriverEnable.TabIndex = 387;
            this.checkBox_GPerDriverEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_RPerDriverEnable
            // 
            this.checkBox_RPerDriverEnable.AutoEllipsis = true;
            this.checkBox_RPerDriverEnable.Location = new System.Drawing.Point(188, 312);
            this.checkBox_RPerDriverEnable.Name = "checkBox_RPerDriverEnable";
            this.checkBox_RPerDriverEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RPerDriverEnable.TabIndex = 386;
            this.checkBox_RPerDriverEnable.UseVisualStyleBackColor = true;
            // 
            // label_PerDriverEnable
            // 
            this.label_PerDriverEnable.AutoEllipsis = true;
            this.label_PerDriverEnable.Location = new System.Drawing.Point(18, 312);
            this.label_PerDriverEnable.Name = "label_PerDriverEnable";
            this.label_PerDriverEnable.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverEnable.TabIndex = 385;
            this.label_PerDriverEnable.Text = "预驱动使能:";
            this.label_PerDriverEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCouplingRangeAdjust
            // 
            this.comboBox_BCouplingRangeAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCouplingRangeAdjust.FormattingEnabled = true;
            this.comboBox_BCouplingRangeAdjust.Location = new System.Drawing.Point(502, 284);
            this.comboBox_BCouplingRangeAdjust.Name = "comboBox_BCouplingRangeAdjust";
            this.comboBox_BCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCouplingRangeAdjust.TabIndex = 384;
            // 
            // comboBox_GCouplingRangeAdjust
            // 
            this.comboBox_GCouplingRangeAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingRangeAdjust.FormattingEnabled = true;
            this.comboBox_GCouplingRangeAdjust.Location = new System.Drawing.Point(336, 284);
            this.comboBox_GCouplingRangeAdjust.Name = "comboBox_GCouplingRangeAdjust";
            this.comboBox_GCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCouplingRangeAdjust.TabIndex = 383;
            // 
            // comboBox_RCouplingRangeAdjust
            // 
            this.comboBox_RCouplingRangeAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingRangeAdjust.FormattingEnabled = true;
            this.comboBox_RCouplingRangeAdjust.Location = new System.Drawing.Point(187, 284);
            this.comboBox_RCouplingRangeAdjust.Name = "comboBox_RCouplingRangeAdjust";
            this.comboBox_RCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCouplingRangeAdjust.TabIndex = 382;
            // 
            // label_CouplingRangeAdjust
            // 
            this.label_CouplingRangeAdjust.AutoEllipsis = true;
            this.label_CouplingRangeAdjust.Location = new System.Drawing.Point(18, 283);
            this.label_CouplingRangeAdjust.Name = "label_CouplingRangeAdjust";
            this.label_CouplingRangeAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingRangeAdjust.TabIndex = 381;
            this.label_CouplingRangeAdjust.Text = "耦合范围调整:";
            this.label_CouplingRangeAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BLowGrayCompsentionTimeSettingMode
            // 
            this.comboBox_BLowGrayCompsentionTimeSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLowGrayCompsentionTimeSettingMode.FormattingEnabled = true;
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(502, 254);
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Name = "comboBox_BLowGrayCompsentionTimeSettingMode";
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLowGrayCompsentionTimeSettingMode.TabIndex = 380;
            // 
            // comboBox_GLowGrayCompsentionTimeSettingMode
            // 
            this.comboBox_GLowGrayCompsentionTimeSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowGrayCompsentionTimeSettingMode.FormattingEnabled = true;
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(336, 255);
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Name = "comboBox_GLowGrayCompsentionTimeSettingMode";
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLowGrayCompsentionTimeSettingMode.TabIndex = 379;
            // 
            // comboBox_RLowGrayCompsentionTimeSettingMode
            // 
            this.comboBox_RLowGrayCompsentionTimeSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowGrayCompsentionTimeSettingMode.FormattingEnabled = true;
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(187, 255);
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Name = "comboBox_RLowGrayCompsentionTimeSettingMode";
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLowGrayCompsentionTimeSettingMode.TabIndex = 378;
            // 
            // label_DataOutMode
            // 
            this.label_DataOutMode.AutoEllipsis = true;
            this.label_DataOutMode.Location = new System.Drawing.Point(18, 254);
            this.label_DataOutMode.Name = "label_DataOutMode";
            this.label_DataOutMode.Size = new System.Drawing.Size(127, 23);
            this.label_DataOutMode.TabIndex = 377;
            this.label_DataOutMode.Text = "数据输出模式:";
            this.label_DataOutMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BCouplingOptimizationEn
            // 
            this.checkBox_BCouplingOptimizationEn.AutoEllipsis = true;
            this.checkBox_BCouplingOptimizationEn.Location = new System.Drawing.Point(502, 227);
            this.checkBox_BCouplingOptimizationEn.Name = "checkBox_BCouplingOptimizationEn";
            this.checkBox_BCouplingOptimizationEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BCouplingOptimizationEn.TabIndex = 376;
            this.checkBox_BCouplingOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingOptimizationEn
            // 
            this.checkBox_GCouplingOptimizationEn.AutoEllipsis = true;
            this.checkBox_GCouplingOptimizationEn.Location = new System.Drawing.Point(336, 227);
            this.checkBox_GCouplingOptimizationEn.Name = "checkBox_GCouplingOptimizationEn";
            this.checkBox_GCouplingOptimizationEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GCouplingOptimizationEn.TabIndex = 375;
            this.checkBox_GCouplingOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimizationEn
            // 
            this.checkBox_RCouplingOptimizationEn.AutoEllipsis = true;
            this.checkBox_RCouplingOptimizationEn.Location = new System.Drawing.Point(187, 227);
            this.checkBox_RCouplingOptimizationEn.Name = "checkBox_RCouplingOptimizationEn";
            this.checkBox_RCouplingOptimizationEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RCouplingOptimizationEn.TabIndex = 374;
            this.checkBox_RCouplingOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationEn
            // 
            this.label_CouplingOptimizationEn.AutoEllipsis = true;
            this.label_CouplingOptimizationEn.Location = new System.Drawing.Point(18, 227);
            this.label_CouplingOptimizationEn.Name = "label_CouplingOptimizationEn";
            this.label_CouplingOptimizationEn.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationEn.TabIndex = 373;
            this.label_CouplingOptimizationEn.Text = "耦合优化:";
            this.label_CouplingOptimizationEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BLineBlankEnhanceModeEn
            // 
            this.checkBox_BLineBlankEnhanceModeEn.AutoEllipsis = true;
            this.checkBox_BLineBlankEnhanceModeEn.Location = new System.Drawing.Point(502, 171);
            this.checkBox_BLineBlankEnhanceModeEn.Name = "checkBox_BLineBlankEnhanceModeEn";
            this.checkBox_BLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BLineBlankEnhanceModeEn.TabIndex = 364;
            this.checkBox_BLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLineBlankEnhanceModeEn
            // 
            this.checkBox_GLineBlankEnhanceModeEn.AutoEllipsis = true;
            this.checkBox_GLineBlankEnhanceModeEn.Location = new System.Drawing.Point(336, 171);
            this.checkBox_GLineBlankEnhanceModeEn.Name = "checkBox_GLineBlankEnhanceModeEn";
            this.checkBox_GLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GLineBlankEnhanceModeEn.TabIndex = 363;
            this.checkBox_GLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLineBlankEnhanceModeEn
            // 
            this.checkBox_RLineBlankEnhanceModeEn.AutoEllipsis = true;
            this.checkBox_RLineBlankEnhanceModeEn.Location = new System.Drawing.Point(187, 171);
            this.checkBox_RLineBlankEnhanceModeEn.Name = "checkBox_RLineBlankEnhanceModeEn";
            this.checkBox_RLineBlankEnhanceModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RLineBlankEnhanceModeEn.TabIndex = 362;
            this.checkBox_RLineBlankEnhanceModeEn.UseVisualStyleBackColor = true;
            // 
            // label_LineBlankEnhanceModeEn
            // 
            this.label_LineBlankEnhanceModeEn.AutoEllipsis = true;
            this.label_LineBlankEnhanceModeEn.Location = new System.Drawing.Point(18, 171);
            this.label_LineBlankEnhanceModeEn.Name = "label_LineBlankEnhanceModeEn";
            this.label_LineBlankEnhanceModeEn.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankEnhanceModeEn.TabIndex = 361;
            this.label_LineBlankEnhanceModeEn.Text = "列消隐增强模式:";
            this.label_LineBlankEnhanceModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankStrength
            // 
            this.label_LineBlankStrength.AutoEllipsis = true;
            this.label_LineBlankStrength.Location = new System.Drawing.Point(18, 80);
            this.label_LineBlankStrength.Name = "label_LineBlankStrength";
            this.label_LineBlankStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankStrength.TabIndex = 357;
            this.label_LineBlankStrength.Text = "列消隐强度调整:";
            this.label_LineBlankStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(18, 49);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 279;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性提升：";
            this.label_LowAshEnhanceUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            this.labelB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(526, 17);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 215;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(356, 14);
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
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(11, 478);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            this.uC_ChipCurrentGain1.TabIndex = 214;
            // 
            // UC_CFD955AExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Name = "UC_CFD955AExtend";
            this.Size = new System.Drawing.Size(1400, 676);
            this.Load += new System.EventHandler(this.UC_CFD955AExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineBlankStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineBlankStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineBlankStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_BLowGrayPulseWidthComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_GLowGrayPulseWidthComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_RLowGrayPulseWidthComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_BPerDriCycleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_GPerDriCycleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_RPerDriCycleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentCompsentionGear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentCompsentionGear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentCompsentionGear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg4;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg1;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg2;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg3;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg7;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg6;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg5;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_LineBlankStrengthValue;
        private System.Windows.Forms.ComboBox comboBox_SRAMSelectClockB;
        private System.Windows.Forms.ComboBox comboBox_SRAMSelectClockG;
        private System.Windows.Forms.ComboBox comboBox_SRAMSelectClockR;
        private System.Windows.Forms.Label label_SRAMSelectClock;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLineBlankStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLineBlankStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLineBlankStrength;
        private System.Windows.Forms.CheckBox checkBox_OpenTestToZero;
        private Nova.Control.ComboBoxWithTooltip comboBox_BOpenTestPointAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_GOpenTestPointAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_ROpenTestPointAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_BScanMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_GScanMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_RScanMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_BOutputResponse;
        private Nova.Control.ComboBoxWithTooltip comboBox_GOutputResponse;
        private Nova.Control.ComboBoxWithTooltip comboBox_ROutputResponse;
        private System.Windows.Forms.CheckBox checkBox_BOpenDynamicTestEnable;
        private System.Windows.Forms.CheckBox checkBox_GOpenDynamicTestEnable;
        private System.Windows.Forms.CheckBox checkBox_ROpenDynamicTestEnable;
        private System.Windows.Forms.Label label_OpenDynamicTestEnable;
        private System.Windows.Forms.CheckBox checkBox_BOpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_GOpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_ROpenProtectEnable;
        private System.Windows.Forms.Label label_OpenProtectEnable;
        private System.Windows.Forms.Label label_OpenTestPointAdjust;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numUpDown_BLowGrayPulseWidthComp;
        private System.Windows.Forms.NumericUpDown numUpDown_GLowGrayPulseWidthComp;
        private System.Windows.Forms.NumericUpDown numUpDown_RLowGrayPulseWidthComp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numUpDown_BPerDriCycleNum;
        private System.Windows.Forms.NumericUpDown numUpDown_GPerDriCycleNum;
        private System.Windows.Forms.NumericUpDown numUpDown_RPerDriCycleNum;
        private System.Windows.Forms.ComboBox cb_BWakeUpSet;
        private System.Windows.Forms.ComboBox cb_GWakeUpSet;
        private System.Windows.Forms.ComboBox cb_RWakeUpSet;
        private System.Windows.Forms.Label label_WakeUpSet;
        private System.Windows.Forms.Label label_LowGrayPulseWidthComp;
        private System.Windows.Forms.ComboBox cb_BCoupledOutputShift;
        private System.Windows.Forms.ComboBox cb_GCoupledOutputShift;
        private System.Windows.Forms.ComboBox cb_RCoupledOutputShift;
        private System.Windows.Forms.Label label_CoupledOutputShift;
        private System.Windows.Forms.Label label_PerDriCycleNum;
        private System.Windows.Forms.Label label_OutputResponse;
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_BOpentestThresholdValue;
        private System.Windows.Forms.ComboBox comboBox_GOpentestThresholdValue;
        private System.Windows.Forms.ComboBox comboBox_ROpentestThresholdValue;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        private System.Windows.Forms.ComboBox comboBox_BPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_GPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_RPerDriverMode;
        private System.Windows.Forms.Label label_PerDriverMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentCompsentionGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentCompsentionGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentCompsentionGear;
        private System.Windows.Forms.Label label_CurrentCompsentionGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_BPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPerDriverTimeSetting;
        private System.Windows.Forms.Label label_PerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLineEliminationLength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLineEliminationLength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLineEliminationLength;
        private System.Windows.Forms.Label label_LineEliminationLength;
        private System.Windows.Forms.Label label_ConstantSettings;
        private System.Windows.Forms.CheckBox checkBox_BDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_GDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_RDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_DynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_BCurrentCompsentionEnabl;
        private System.Windows.Forms.CheckBox checkBox_GCurrentCompsentionEnabl;
        private System.Windows.Forms.CheckBox checkBox_RCurrentCompsentionEnabl;
        private System.Windows.Forms.Label label_FastOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentLowCompsention;
        private System.Windows.Forms.Label label_ScanMode;
        private System.Windows.Forms.CheckBox checkBox_BPerDriverEnable;
        private System.Windows.Forms.CheckBox checkBox_GPerDriverEnable;
        private System.Windows.Forms.CheckBox checkBox_RPerDriverEnable;
        private System.Windows.Forms.Label label_PerDriverEnable;
        private System.Windows.Forms.ComboBox comboBox_BCouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_GCouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_RCouplingRangeAdjust;
        private System.Windows.Forms.Label label_CouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_BLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.ComboBox comboBox_GLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.ComboBox comboBox_RLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.Label label_DataOutMode;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationEn;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationEn;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationEn;
        private System.Windows.Forms.Label label_CouplingOptimizationEn;
        private System.Windows.Forms.CheckBox checkBox_BLineBlankEnhanceModeEn;
        private System.Windows.Forms.CheckBox checkBox_GLineBlankEnhanceModeEn;
        private System.Windows.Forms.CheckBox checkBox_RLineBlankEnhanceModeEn;
        private System.Windows.Forms.Label label_LineBlankEnhanceModeEn;
        private System.Windows.Forms.Label label_LineBlankStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
    }
}
