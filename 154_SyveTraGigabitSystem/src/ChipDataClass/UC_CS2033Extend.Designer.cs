namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CS2033Extend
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
            this.panel_expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendReg_4 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendReg_1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendReg_2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendReg_3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.comboBox_BLineBlankStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_GLineBlankStrength = new System.Windows.Forms.ComboBox();
            this.comboBox_RLineBlankStrength = new System.Windows.Forms.ComboBox();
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
            this.label_OpentestThresholdValue = new System.Windows.Forms.Label();
            this.comboBox_BPerDriverMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GPerDriverMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RPerDriverMode = new System.Windows.Forms.ComboBox();
            this.label_PreDriverMode = new System.Windows.Forms.Label();
            this.comboBox_BOutputResponse = new System.Windows.Forms.ComboBox();
            this.comboBox_GOutputResponse = new System.Windows.Forms.ComboBox();
            this.comboBox_ROutputResponse = new System.Windows.Forms.ComboBox();
            this.label_OutputResponse = new System.Windows.Forms.Label();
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
            this.label_ConstantCurrentInflectionPoint = new System.Windows.Forms.Label();
            this.checkBox_BChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            this.checkBox_BLowCompsention = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowCompsention = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowCompsention = new System.Windows.Forms.CheckBox();
            this.label_CurrentCompsentionEnable = new System.Windows.Forms.Label();
            this.checkBox_BFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.checkBox_GFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.checkBox_RFirstSweepEliminationMedium = new System.Windows.Forms.CheckBox();
            this.label_OpenDynamicTestEnable = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentGear = new System.Windows.Forms.Label();
            this.comboBox_BScanMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GScanMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RScanMode = new System.Windows.Forms.ComboBox();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.checkBox_BLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowAshYaxisEn = new System.Windows.Forms.CheckBox();
            this.label_OpenProtectEnable = new System.Windows.Forms.Label();
            this.checkBox_BRefreshUp = new System.Windows.Forms.CheckBox();
            this.checkBox_GRefreshUp = new System.Windows.Forms.CheckBox();
            this.checkBox_RRefreshUp = new System.Windows.Forms.CheckBox();
            this.label_PerDriverEnable = new System.Windows.Forms.Label();
            this.comboBox_BCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_RCouplingRangeAdjust = new System.Windows.Forms.ComboBox();
            this.label_CouplingRangeAdjust = new System.Windows.Forms.Label();
            this.comboBox_BLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RLowGrayCompsentionTimeSettingMode = new System.Windows.Forms.ComboBox();
            this.label_LowGrayCompsentionTimeSettingMode = new System.Windows.Forms.Label();
            this.checkBox_BEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.checkBox_REnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationEn = new System.Windows.Forms.Label();
            this.comboBox_BOpenTestPointAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GOpenTestPointAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_ROpenTestPointAdjust = new System.Windows.Forms.ComboBox();
            this.label_OpenTestPointAdjust = new System.Windows.Forms.Label();
            this.comboBox_BCouplingStrengthAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_GCouplingStrengthAdjust = new System.Windows.Forms.ComboBox();
            this.comboBox_RCouplingStrengthAdjust = new System.Windows.Forms.ComboBox();
            this.label_CouplingStrengthAdjust = new System.Windows.Forms.Label();
            this.checkBoxn_BUnderGhost = new System.Windows.Forms.CheckBox();
            this.checkBoxn_GUnderGhost = new System.Windows.Forms.CheckBox();
            this.checkBoxn_RUnderGhost = new System.Windows.Forms.CheckBox();
            this.label_LineBlankEnhanceModeEn = new System.Windows.Forms.Label();
            this.label_LineBlankStrength = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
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
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendReg_4);
            this.panel_expert.Controls.Add(this.uC_ChipExtendReg_1);
            this.panel_expert.Controls.Add(this.uC_ChipExtendReg_2);
            this.panel_expert.Controls.Add(this.uC_ChipExtendReg_3);
            this.panel_expert.Location = new System.Drawing.Point(13, 12);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(695, 633);
            this.panel_expert.TabIndex = 203;
            // 
            // uC_ChipExtendReg_4
            // 
            this.uC_ChipExtendReg_4.Location = new System.Drawing.Point(345, 298);
            this.uC_ChipExtendReg_4.Name = "uC_ChipExtendReg_4";
            this.uC_ChipExtendReg_4.RegName = "第四组寄存器";
            this.uC_ChipExtendReg_4.Size = new System.Drawing.Size(314, 280);
            this.uC_ChipExtendReg_4.TabIndex = 3;
            // 
            // uC_ChipExtendReg_1
            // 
            this.uC_ChipExtendReg_1.Location = new System.Drawing.Point(26, 11);
            this.uC_ChipExtendReg_1.Name = "uC_ChipExtendReg_1";
            this.uC_ChipExtendReg_1.RegName = "第一组寄存器";
            this.uC_ChipExtendReg_1.Size = new System.Drawing.Size(291, 265);
            this.uC_ChipExtendReg_1.TabIndex = 0;
            // 
            // uC_ChipExtendReg_2
            // 
            this.uC_ChipExtendReg_2.Location = new System.Drawing.Point(345, 12);
            this.uC_ChipExtendReg_2.Name = "uC_ChipExtendReg_2";
            this.uC_ChipExtendReg_2.RegName = "第二组寄存器";
            this.uC_ChipExtendReg_2.Size = new System.Drawing.Size(314, 264);
            this.uC_ChipExtendReg_2.TabIndex = 1;
            // 
            // uC_ChipExtendReg_3
            // 
            this.uC_ChipExtendReg_3.Location = new System.Drawing.Point(26, 298);
            this.uC_ChipExtendReg_3.Name = "uC_ChipExtendReg_3";
            this.uC_ChipExtendReg_3.RegName = "第三组寄存器";
            this.uC_ChipExtendReg_3.Size = new System.Drawing.Size(291, 280);
            this.uC_ChipExtendReg_3.TabIndex = 2;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.comboBox_BLineBlankStrength);
            this.panel_Normal.Controls.Add(this.comboBox_GLineBlankStrength);
            this.panel_Normal.Controls.Add(this.comboBox_RLineBlankStrength);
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
            this.panel_Normal.Controls.Add(this.label_OpentestThresholdValue);
            this.panel_Normal.Controls.Add(this.comboBox_BPerDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_GPerDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_RPerDriverMode);
            this.panel_Normal.Controls.Add(this.label_PreDriverMode);
            this.panel_Normal.Controls.Add(this.comboBox_BOutputResponse);
            this.panel_Normal.Controls.Add(this.comboBox_GOutputResponse);
            this.panel_Normal.Controls.Add(this.comboBox_ROutputResponse);
            this.panel_Normal.Controls.Add(this.label_OutputResponse);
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
            this.panel_Normal.Controls.Add(this.label_ConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.checkBox_BChannelPowerSavingModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_GChannelPowerSavingModeEn);
            this.panel_Normal.Controls.Add(this.checkBox_RChannelPowerSavingModeEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_BLowCompsention);
            this.panel_Normal.Controls.Add(this.checkBox_GLowCompsention);
            this.panel_Normal.Controls.Add(this.checkBox_RLowCompsention);
            this.panel_Normal.Controls.Add(this.label_CurrentCompsentionEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BFirstSweepEliminationMedium);
            this.panel_Normal.Controls.Add(this.checkBox_GFirstSweepEliminationMedium);
            this.panel_Normal.Controls.Add(this.checkBox_RFirstSweepEliminationMedium);
            this.panel_Normal.Controls.Add(this.label_OpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_BScanMode);
            this.panel_Normal.Controls.Add(this.comboBox_GScanMode);
            this.panel_Normal.Controls.Add(this.comboBox_RScanMode);
            this.panel_Normal.Controls.Add(this.label_ScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_BLowAshYaxisEn);
            this.panel_Normal.Controls.Add(this.checkBox_GLowAshYaxisEn);
            this.panel_Normal.Controls.Add(this.checkBox_RLowAshYaxisEn);
            this.panel_Normal.Controls.Add(this.label_OpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BRefreshUp);
            this.panel_Normal.Controls.Add(this.checkBox_GRefreshUp);
            this.panel_Normal.Controls.Add(this.checkBox_RRefreshUp);
            this.panel_Normal.Controls.Add(this.label_PerDriverEnable);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.label_CouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_BLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.comboBox_GLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.comboBox_RLowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionTimeSettingMode);
            this.panel_Normal.Controls.Add(this.checkBox_BEnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.checkBox_GEnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.checkBox_REnableCouplingEnhan);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.comboBox_BOpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GOpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_ROpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.label_OpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.label_CouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.checkBoxn_BUnderGhost);
            this.panel_Normal.Controls.Add(this.checkBoxn_GUnderGhost);
            this.panel_Normal.Controls.Add(this.checkBoxn_RUnderGhost);
            this.panel_Normal.Controls.Add(this.label_LineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.label_LineBlankStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_BlueReg);
            this.panel_Normal.Controls.Add(this.label_GreenReg);
            this.panel_Normal.Controls.Add(this.label_RedReg);
            this.panel_Normal.Location = new System.Drawing.Point(14, 13);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(695, 475);
            this.panel_Normal.TabIndex = 204;
            // 
            // comboBox_BLineBlankStrength
            // 
            this.comboBox_BLineBlankStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLineBlankStrength.FormattingEnabled = true;
            this.comboBox_BLineBlankStrength.Location = new System.Drawing.Point(502, 85);
            this.comboBox_BLineBlankStrength.Name = "comboBox_BLineBlankStrength";
            this.comboBox_BLineBlankStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLineBlankStrength.TabIndex = 457;
            // 
            // comboBox_GLineBlankStrength
            // 
            this.comboBox_GLineBlankStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLineBlankStrength.FormattingEnabled = true;
            this.comboBox_GLineBlankStrength.Location = new System.Drawing.Point(336, 86);
            this.comboBox_GLineBlankStrength.Name = "comboBox_GLineBlankStrength";
            this.comboBox_GLineBlankStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLineBlankStrength.TabIndex = 456;
            // 
            // comboBox_RLineBlankStrength
            // 
            this.comboBox_RLineBlankStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLineBlankStrength.FormattingEnabled = true;
            this.comboBox_RLineBlankStrength.Location = new System.Drawing.Point(185, 86);
            this.comboBox_RLineBlankStrength.Name = "comboBox_RLineBlankStrength";
            this.comboBox_RLineBlankStrength.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLineBlankStrength.TabIndex = 455;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(505, 534);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 454;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(339, 534);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 453;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(188, 533);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 452;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(580, 636);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 451;
            this.label11.Text = "（0~7）";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(580, 603);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 450;
            this.label10.Text = "（0~3）";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(580, 573);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 449;
            this.label9.Text = "（0~1）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(578, 423);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 447;
            this.label7.Text = "（0~31）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(578, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 445;
            this.label4.Text = "（0~3）";
            // 
            // comboBox_BOpentestThresholdValue
            // 
            this.comboBox_BOpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_BOpentestThresholdValue.Location = new System.Drawing.Point(504, 730);
            this.comboBox_BOpentestThresholdValue.Name = "comboBox_BOpentestThresholdValue";
            this.comboBox_BOpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BOpentestThresholdValue.TabIndex = 444;
            // 
            // comboBox_GOpentestThresholdValue
            // 
            this.comboBox_GOpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_GOpentestThresholdValue.Location = new System.Drawing.Point(338, 731);
            this.comboBox_GOpentestThresholdValue.Name = "comboBox_GOpentestThresholdValue";
            this.comboBox_GOpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GOpentestThresholdValue.TabIndex = 443;
            // 
            // comboBox_ROpentestThresholdValue
            // 
            this.comboBox_ROpentestThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpentestThresholdValue.FormattingEnabled = true;
            this.comboBox_ROpentestThresholdValue.Location = new System.Drawing.Point(187, 731);
            this.comboBox_ROpentestThresholdValue.Name = "comboBox_ROpentestThresholdValue";
            this.comboBox_ROpentestThresholdValue.Size = new System.Drawing.Size(73, 20);
            this.comboBox_ROpentestThresholdValue.TabIndex = 442;
            // 
            // label_OpentestThresholdValue
            // 
            this.label_OpentestThresholdValue.AutoEllipsis = true;
            this.label_OpentestThresholdValue.Location = new System.Drawing.Point(15, 731);
            this.label_OpentestThresholdValue.Name = "label_OpentestThresholdValue";
            this.label_OpentestThresholdValue.Size = new System.Drawing.Size(127, 23);
            this.label_OpentestThresholdValue.TabIndex = 441;
            this.label_OpentestThresholdValue.Text = "开路检测阈值:";
            this.label_OpentestThresholdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BPerDriverMode
            // 
            this.comboBox_BPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BPerDriverMode.FormattingEnabled = true;
            this.comboBox_BPerDriverMode.Location = new System.Drawing.Point(504, 696);
            this.comboBox_BPerDriverMode.Name = "comboBox_BPerDriverMode";
            this.comboBox_BPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BPerDriverMode.TabIndex = 440;
            // 
            // comboBox_GPerDriverMode
            // 
            this.comboBox_GPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GPerDriverMode.FormattingEnabled = true;
            this.comboBox_GPerDriverMode.Location = new System.Drawing.Point(338, 697);
            this.comboBox_GPerDriverMode.Name = "comboBox_GPerDriverMode";
            this.comboBox_GPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GPerDriverMode.TabIndex = 439;
            // 
            // comboBox_RPerDriverMode
            // 
            this.comboBox_RPerDriverMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RPerDriverMode.FormattingEnabled = true;
            this.comboBox_RPerDriverMode.Location = new System.Drawing.Point(187, 697);
            this.comboBox_RPerDriverMode.Name = "comboBox_RPerDriverMode";
            this.comboBox_RPerDriverMode.Size = new System.Drawing.Size(73, 20);
            this.comboBox_RPerDriverMode.TabIndex = 438;
            // 
            // label_PreDriverMode
            // 
            this.label_PreDriverMode.AutoEllipsis = true;
            this.label_PreDriverMode.Location = new System.Drawing.Point(20, 697);
            this.label_PreDriverMode.Name = "label_PreDriverMode";
            this.label_PreDriverMode.Size = new System.Drawing.Size(127, 23);
            this.label_PreDriverMode.TabIndex = 437;
            this.label_PreDriverMode.Text = "预驱动模式:";
            this.label_PreDriverMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BOutputResponse
            // 
            this.comboBox_BOutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOutputResponse.FormattingEnabled = true;
            this.comboBox_BOutputResponse.Location = new System.Drawing.Point(504, 664);
            this.comboBox_BOutputResponse.Name = "comboBox_BOutputResponse";
            this.comboBox_BOutputResponse.Size = new System.Drawing.Size(73, 20);
            this.comboBox_BOutputResponse.TabIndex = 436;
            // 
            // comboBox_GOutputResponse
            // 
            this.comboBox_GOutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOutputResponse.FormattingEnabled = true;
            this.comboBox_GOutputResponse.Location = new System.Drawing.Point(338, 665);
            this.comboBox_GOutputResponse.Name = "comboBox_GOutputResponse";
            this.comboBox_GOutputResponse.Size = new System.Drawing.Size(73, 20);
            this.comboBox_GOutputResponse.TabIndex = 435;
            // 
            // comboBox_ROutputResponse
            // 
            this.comboBox_ROutputResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROutputResponse.FormattingEnabled = true;
            this.comboBox_ROutputResponse.Location = new System.Drawing.Point(187, 665);
            this.comboBox_ROutputResponse.Name = "comboBox_ROutputResponse";
            this.comboBox_ROutputResponse.Size = new System.Drawing.Size(73, 20);
            this.comboBox_ROutputResponse.TabIndex = 434;
            // 
            // label_OutputResponse
            // 
            this.label_OutputResponse.AutoEllipsis = true;
            this.label_OutputResponse.Location = new System.Drawing.Point(18, 663);
            this.label_OutputResponse.Name = "label_OutputResponse";
            this.label_OutputResponse.Size = new System.Drawing.Size(127, 23);
            this.label_OutputResponse.TabIndex = 433;
            this.label_OutputResponse.Text = "输出响应:";
            this.label_OutputResponse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BCurrentCompsentionGear
            // 
            this.numericUpDown_BCurrentCompsentionGear.Location = new System.Drawing.Point(506, 631);
            this.numericUpDown_BCurrentCompsentionGear.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BCurrentCompsentionGear.Name = "numericUpDown_BCurrentCompsentionGear";
            this.numericUpDown_BCurrentCompsentionGear.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCurrentCompsentionGear.TabIndex = 432;
            this.numericUpDown_BCurrentCompsentionGear.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCurrentCompsentionGear
            // 
            this.numericUpDown_GCurrentCompsentionGear.Location = new System.Drawing.Point(340, 633);
            this.numericUpDown_GCurrentCompsentionGear.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GCurrentCompsentionGear.Name = "numericUpDown_GCurrentCompsentionGear";
            this.numericUpDown_GCurrentCompsentionGear.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCurrentCompsentionGear.TabIndex = 431;
            this.numericUpDown_GCurrentCompsentionGear.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCurrentCompsentionGear
            // 
            this.numericUpDown_RCurrentCompsentionGear.Location = new System.Drawing.Point(190, 631);
            this.numericUpDown_RCurrentCompsentionGear.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RCurrentCompsentionGear.Name = "numericUpDown_RCurrentCompsentionGear";
            this.numericUpDown_RCurrentCompsentionGear.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCurrentCompsentionGear.TabIndex = 430;
            this.numericUpDown_RCurrentCompsentionGear.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CurrentCompsentionGear
            // 
            this.label_CurrentCompsentionGear.AutoEllipsis = true;
            this.label_CurrentCompsentionGear.Location = new System.Drawing.Point(15, 630);
            this.label_CurrentCompsentionGear.Name = "label_CurrentCompsentionGear";
            this.label_CurrentCompsentionGear.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentCompsentionGear.TabIndex = 429;
            this.label_CurrentCompsentionGear.Text = "电流补偿档位:";
            this.label_CurrentCompsentionGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BPerDriverTimeSetting
            // 
            this.numericUpDown_BPerDriverTimeSetting.Location = new System.Drawing.Point(506, 599);
            this.numericUpDown_BPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BPerDriverTimeSetting.Name = "numericUpDown_BPerDriverTimeSetting";
            this.numericUpDown_BPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BPerDriverTimeSetting.TabIndex = 428;
            this.numericUpDown_BPerDriverTimeSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GPerDriverTimeSetting
            // 
            this.numericUpDown_GPerDriverTimeSetting.Location = new System.Drawing.Point(340, 601);
            this.numericUpDown_GPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GPerDriverTimeSetting.Name = "numericUpDown_GPerDriverTimeSetting";
            this.numericUpDown_GPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GPerDriverTimeSetting.TabIndex = 427;
            this.numericUpDown_GPerDriverTimeSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RPerDriverTimeSetting
            // 
            this.numericUpDown_RPerDriverTimeSetting.Location = new System.Drawing.Point(190, 599);
            this.numericUpDown_RPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RPerDriverTimeSetting.Name = "numericUpDown_RPerDriverTimeSetting";
            this.numericUpDown_RPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RPerDriverTimeSetting.TabIndex = 426;
            this.numericUpDown_RPerDriverTimeSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_PerDriverTimeSetting
            // 
            this.label_PerDriverTimeSetting.AutoEllipsis = true;
            this.label_PerDriverTimeSetting.Location = new System.Drawing.Point(15, 598);
            this.label_PerDriverTimeSetting.Name = "label_PerDriverTimeSetting";
            this.label_PerDriverTimeSetting.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverTimeSetting.TabIndex = 425;
            this.label_PerDriverTimeSetting.Text = "预驱动时长:";
            this.label_PerDriverTimeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLineEliminationLength
            // 
            this.numericUpDown_BLineEliminationLength.Location = new System.Drawing.Point(506, 568);
            this.numericUpDown_BLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLineEliminationLength.Name = "numericUpDown_BLineEliminationLength";
            this.numericUpDown_BLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLineEliminationLength.TabIndex = 424;
            this.numericUpDown_BLineEliminationLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLineEliminationLength
            // 
            this.numericUpDown_GLineEliminationLength.Location = new System.Drawing.Point(340, 570);
            this.numericUpDown_GLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLineEliminationLength.Name = "numericUpDown_GLineEliminationLength";
            this.numericUpDown_GLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLineEliminationLength.TabIndex = 423;
            this.numericUpDown_GLineEliminationLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLineEliminationLength
            // 
            this.numericUpDown_RLineEliminationLength.Location = new System.Drawing.Point(190, 568);
            this.numericUpDown_RLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLineEliminationLength.Name = "numericUpDown_RLineEliminationLength";
            this.numericUpDown_RLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLineEliminationLength.TabIndex = 422;
            this.numericUpDown_RLineEliminationLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LineEliminationLength
            // 
            this.label_LineEliminationLength.AutoEllipsis = true;
            this.label_LineEliminationLength.Location = new System.Drawing.Point(15, 567);
            this.label_LineEliminationLength.Name = "label_LineEliminationLength";
            this.label_LineEliminationLength.Size = new System.Drawing.Size(127, 23);
            this.label_LineEliminationLength.TabIndex = 421;
            this.label_LineEliminationLength.Text = "列消隐时长:";
            this.label_LineEliminationLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConstantCurrentInflectionPoint
            // 
            this.label_ConstantCurrentInflectionPoint.AutoEllipsis = true;
            this.label_ConstantCurrentInflectionPoint.Location = new System.Drawing.Point(15, 535);
            this.label_ConstantCurrentInflectionPoint.Name = "label_ConstantCurrentInflectionPoint";
            this.label_ConstantCurrentInflectionPoint.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantCurrentInflectionPoint.TabIndex = 417;
            this.label_ConstantCurrentInflectionPoint.Text = "恒流拐点:";
            this.label_ConstantCurrentInflectionPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BChannelPowerSavingModeEn
            // 
            this.checkBox_BChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_BChannelPowerSavingModeEn.Location = new System.Drawing.Point(507, 504);
            this.checkBox_BChannelPowerSavingModeEn.Name = "checkBox_BChannelPowerSavingModeEn";
            this.checkBox_BChannelPowerSavingModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BChannelPowerSavingModeEn.TabIndex = 416;
            this.checkBox_BChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_BChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GChannelPowerSavingModeEn
            // 
            this.checkBox_GChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_GChannelPowerSavingModeEn.Location = new System.Drawing.Point(341, 504);
            this.checkBox_GChannelPowerSavingModeEn.Name = "checkBox_GChannelPowerSavingModeEn";
            this.checkBox_GChannelPowerSavingModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GChannelPowerSavingModeEn.TabIndex = 415;
            this.checkBox_GChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_GChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RChannelPowerSavingModeEn
            // 
            this.checkBox_RChannelPowerSavingModeEn.AutoEllipsis = true;
            this.checkBox_RChannelPowerSavingModeEn.Location = new System.Drawing.Point(191, 504);
            this.checkBox_RChannelPowerSavingModeEn.Name = "checkBox_RChannelPowerSavingModeEn";
            this.checkBox_RChannelPowerSavingModeEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RChannelPowerSavingModeEn.TabIndex = 414;
            this.checkBox_RChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_RChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(15, 504);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySavingEn.TabIndex = 413;
            this.label_DynamicEnergySavingEn.Text = "动态节能:";
            this.label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BLowCompsention
            // 
            this.checkBox_BLowCompsention.AutoEllipsis = true;
            this.checkBox_BLowCompsention.Location = new System.Drawing.Point(507, 476);
            this.checkBox_BLowCompsention.Name = "checkBox_BLowCompsention";
            this.checkBox_BLowCompsention.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BLowCompsention.TabIndex = 412;
            this.checkBox_BLowCompsention.Text = "开启";
            this.checkBox_BLowCompsention.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLowCompsention
            // 
            this.checkBox_GLowCompsention.AutoEllipsis = true;
            this.checkBox_GLowCompsention.Location = new System.Drawing.Point(341, 476);
            this.checkBox_GLowCompsention.Name = "checkBox_GLowCompsention";
            this.checkBox_GLowCompsention.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GLowCompsention.TabIndex = 411;
            this.checkBox_GLowCompsention.Text = "开启";
            this.checkBox_GLowCompsention.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLowCompsention
            // 
            this.checkBox_RLowCompsention.AutoEllipsis = true;
            this.checkBox_RLowCompsention.Location = new System.Drawing.Point(191, 476);
            this.checkBox_RLowCompsention.Name = "checkBox_RLowCompsention";
            this.checkBox_RLowCompsention.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RLowCompsention.TabIndex = 410;
            this.checkBox_RLowCompsention.Text = "开启";
            this.checkBox_RLowCompsention.UseVisualStyleBackColor = true;
            // 
            // label_CurrentCompsentionEnable
            // 
            this.label_CurrentCompsentionEnable.AutoEllipsis = true;
            this.label_CurrentCompsentionEnable.Location = new System.Drawing.Point(15, 476);
            this.label_CurrentCompsentionEnable.Name = "label_CurrentCompsentionEnable";
            this.label_CurrentCompsentionEnable.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentCompsentionEnable.TabIndex = 409;
            this.label_CurrentCompsentionEnable.Text = "电流补偿:";
            this.label_CurrentCompsentionEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BFirstSweepEliminationMedium
            // 
            this.checkBox_BFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_BFirstSweepEliminationMedium.Location = new System.Drawing.Point(507, 449);
            this.checkBox_BFirstSweepEliminationMedium.Name = "checkBox_BFirstSweepEliminationMedium";
            this.checkBox_BFirstSweepEliminationMedium.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BFirstSweepEliminationMedium.TabIndex = 408;
            this.checkBox_BFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_BFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // checkBox_GFirstSweepEliminationMedium
            // 
            this.checkBox_GFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_GFirstSweepEliminationMedium.Location = new System.Drawing.Point(341, 449);
            this.checkBox_GFirstSweepEliminationMedium.Name = "checkBox_GFirstSweepEliminationMedium";
            this.checkBox_GFirstSweepEliminationMedium.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GFirstSweepEliminationMedium.TabIndex = 407;
            this.checkBox_GFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_GFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // checkBox_RFirstSweepEliminationMedium
            // 
            this.checkBox_RFirstSweepEliminationMedium.AutoEllipsis = true;
            this.checkBox_RFirstSweepEliminationMedium.Location = new System.Drawing.Point(191, 449);
            this.checkBox_RFirstSweepEliminationMedium.Name = "checkBox_RFirstSweepEliminationMedium";
            this.checkBox_RFirstSweepEliminationMedium.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RFirstSweepEliminationMedium.TabIndex = 406;
            this.checkBox_RFirstSweepEliminationMedium.Text = "开启";
            this.checkBox_RFirstSweepEliminationMedium.UseVisualStyleBackColor = true;
            // 
            // label_OpenDynamicTestEnable
            // 
            this.label_OpenDynamicTestEnable.AutoEllipsis = true;
            this.label_OpenDynamicTestEnable.Location = new System.Drawing.Point(15, 449);
            this.label_OpenDynamicTestEnable.Name = "label_OpenDynamicTestEnable";
            this.label_OpenDynamicTestEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDynamicTestEnable.TabIndex = 405;
            this.label_OpenDynamicTestEnable.Text = "开路动态检测:";
            this.label_OpenDynamicTestEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowGrayCompsentionStrength
            // 
            this.numericUpDown_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(504, 419);
            this.numericUpDown_BLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompsentionStrength.Name = "numericUpDown_BLowGrayCompsentionStrength";
            this.numericUpDown_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowGrayCompsentionStrength.TabIndex = 404;
            this.numericUpDown_BLowGrayCompsentionStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompsentionStrength
            // 
            this.numericUpDown_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(338, 421);
            this.numericUpDown_GLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompsentionStrength.Name = "numericUpDown_GLowGrayCompsentionStrength";
            this.numericUpDown_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowGrayCompsentionStrength.TabIndex = 403;
            this.numericUpDown_GLowGrayCompsentionStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompsentionStrength
            // 
            this.numericUpDown_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(188, 419);
            this.numericUpDown_RLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompsentionStrength.Name = "numericUpDown_RLowGrayCompsentionStrength";
            this.numericUpDown_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowGrayCompsentionStrength.TabIndex = 402;
            this.numericUpDown_RLowGrayCompsentionStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(13, 418);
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
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(504, 388);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCurrentGear.TabIndex = 400;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(338, 388);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCurrentGear.TabIndex = 399;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(187, 388);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCurrentGear.TabIndex = 398;
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(15, 388);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentGear.TabIndex = 397;
            this.label_CurrentGear.Text = "电流档位:";
            this.label_CurrentGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BScanMode
            // 
            this.comboBox_BScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BScanMode.FormattingEnabled = true;
            this.comboBox_BScanMode.Location = new System.Drawing.Point(504, 355);
            this.comboBox_BScanMode.Name = "comboBox_BScanMode";
            this.comboBox_BScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BScanMode.TabIndex = 396;
            // 
            // comboBox_GScanMode
            // 
            this.comboBox_GScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GScanMode.FormattingEnabled = true;
            this.comboBox_GScanMode.Location = new System.Drawing.Point(338, 356);
            this.comboBox_GScanMode.Name = "comboBox_GScanMode";
            this.comboBox_GScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GScanMode.TabIndex = 395;
            // 
            // comboBox_RScanMode
            // 
            this.comboBox_RScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RScanMode.FormattingEnabled = true;
            this.comboBox_RScanMode.Location = new System.Drawing.Point(187, 356);
            this.comboBox_RScanMode.Name = "comboBox_RScanMode";
            this.comboBox_RScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RScanMode.TabIndex = 394;
            // 
            // label_ScanMode
            // 
            this.label_ScanMode.AutoEllipsis = true;
            this.label_ScanMode.Location = new System.Drawing.Point(13, 354);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(127, 23);
            this.label_ScanMode.TabIndex = 393;
            this.label_ScanMode.Text = "扫描模式:";
            this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BLowAshYaxisEn
            // 
            this.checkBox_BLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_BLowAshYaxisEn.Location = new System.Drawing.Point(505, 326);
            this.checkBox_BLowAshYaxisEn.Name = "checkBox_BLowAshYaxisEn";
            this.checkBox_BLowAshYaxisEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BLowAshYaxisEn.TabIndex = 392;
            this.checkBox_BLowAshYaxisEn.Text = "开启";
            this.checkBox_BLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLowAshYaxisEn
            // 
            this.checkBox_GLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_GLowAshYaxisEn.Location = new System.Drawing.Point(339, 326);
            this.checkBox_GLowAshYaxisEn.Name = "checkBox_GLowAshYaxisEn";
            this.checkBox_GLowAshYaxisEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GLowAshYaxisEn.TabIndex = 391;
            this.checkBox_GLowAshYaxisEn.Text = "开启";
            this.checkBox_GLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RLowAshYaxisEn
            // 
            this.checkBox_RLowAshYaxisEn.AutoEllipsis = true;
            this.checkBox_RLowAshYaxisEn.Location = new System.Drawing.Point(189, 326);
            this.checkBox_RLowAshYaxisEn.Name = "checkBox_RLowAshYaxisEn";
            this.checkBox_RLowAshYaxisEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RLowAshYaxisEn.TabIndex = 390;
            this.checkBox_RLowAshYaxisEn.Text = "开启";
            this.checkBox_RLowAshYaxisEn.UseVisualStyleBackColor = true;
            // 
            // label_OpenProtectEnable
            // 
            this.label_OpenProtectEnable.AutoEllipsis = true;
            this.label_OpenProtectEnable.Location = new System.Drawing.Point(13, 326);
            this.label_OpenProtectEnable.Name = "label_OpenProtectEnable";
            this.label_OpenProtectEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenProtectEnable.TabIndex = 389;
            this.label_OpenProtectEnable.Text = "开路保护使能:";
            this.label_OpenProtectEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BRefreshUp
            // 
            this.checkBox_BRefreshUp.AutoEllipsis = true;
            this.checkBox_BRefreshUp.Location = new System.Drawing.Point(505, 299);
            this.checkBox_BRefreshUp.Name = "checkBox_BRefreshUp";
            this.checkBox_BRefreshUp.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BRefreshUp.TabIndex = 388;
            this.checkBox_BRefreshUp.Text = "开启";
            this.checkBox_BRefreshUp.UseVisualStyleBackColor = true;
            // 
            // checkBox_GRefreshUp
            // 
            this.checkBox_GRefreshUp.AutoEllipsis = true;
            this.checkBox_GRefreshUp.Location = new System.Drawing.Point(339, 299);
            this.checkBox_GRefreshUp.Name = "checkBox_GRefreshUp";
            this.checkBox_GRefreshUp.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GRefreshUp.TabIndex = 387;
            this.checkBox_GRefreshUp.Text = "开启";
            this.checkBox_GRefreshUp.UseVisualStyleBackColor = true;
            // 
            // checkBox_RRefreshUp
            // 
            this.checkBox_RRefreshUp.AutoEllipsis = true;
            this.checkBox_RRefreshUp.Location = new System.Drawing.Point(189, 299);
            this.checkBox_RRefreshUp.Name = "checkBox_RRefreshUp";
            this.checkBox_RRefreshUp.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RRefreshUp.TabIndex = 386;
            this.checkBox_RRefreshUp.Text = "开启";
            this.checkBox_RRefreshUp.UseVisualStyleBackColor = true;
            // 
            // label_PerDriverEnable
            // 
            this.label_PerDriverEnable.AutoEllipsis = true;
            this.label_PerDriverEnable.Location = new System.Drawing.Point(13, 299);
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
            this.comboBox_BCouplingRangeAdjust.Location = new System.Drawing.Point(504, 268);
            this.comboBox_BCouplingRangeAdjust.Name = "comboBox_BCouplingRangeAdjust";
            this.comboBox_BCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCouplingRangeAdjust.TabIndex = 384;
            // 
            // comboBox_GCouplingRangeAdjust
            // 
            this.comboBox_GCouplingRangeAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingRangeAdjust.FormattingEnabled = true;
            this.comboBox_GCouplingRangeAdjust.Location = new System.Drawing.Point(338, 269);
            this.comboBox_GCouplingRangeAdjust.Name = "comboBox_GCouplingRangeAdjust";
            this.comboBox_GCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCouplingRangeAdjust.TabIndex = 383;
            // 
            // comboBox_RCouplingRangeAdjust
            // 
            this.comboBox_RCouplingRangeAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingRangeAdjust.FormattingEnabled = true;
            this.comboBox_RCouplingRangeAdjust.Location = new System.Drawing.Point(187, 269);
            this.comboBox_RCouplingRangeAdjust.Name = "comboBox_RCouplingRangeAdjust";
            this.comboBox_RCouplingRangeAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCouplingRangeAdjust.TabIndex = 382;
            // 
            // label_CouplingRangeAdjust
            // 
            this.label_CouplingRangeAdjust.AutoEllipsis = true;
            this.label_CouplingRangeAdjust.Location = new System.Drawing.Point(13, 267);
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
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(504, 234);
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Name = "comboBox_BLowGrayCompsentionTimeSettingMode";
            this.comboBox_BLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLowGrayCompsentionTimeSettingMode.TabIndex = 380;
            // 
            // comboBox_GLowGrayCompsentionTimeSettingMode
            // 
            this.comboBox_GLowGrayCompsentionTimeSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowGrayCompsentionTimeSettingMode.FormattingEnabled = true;
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(338, 235);
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Name = "comboBox_GLowGrayCompsentionTimeSettingMode";
            this.comboBox_GLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLowGrayCompsentionTimeSettingMode.TabIndex = 379;
            // 
            // comboBox_RLowGrayCompsentionTimeSettingMode
            // 
            this.comboBox_RLowGrayCompsentionTimeSettingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowGrayCompsentionTimeSettingMode.FormattingEnabled = true;
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(187, 235);
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Name = "comboBox_RLowGrayCompsentionTimeSettingMode";
            this.comboBox_RLowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLowGrayCompsentionTimeSettingMode.TabIndex = 378;
            // 
            // label_LowGrayCompsentionTimeSettingMode
            // 
            this.label_LowGrayCompsentionTimeSettingMode.AutoEllipsis = true;
            this.label_LowGrayCompsentionTimeSettingMode.Location = new System.Drawing.Point(13, 234);
            this.label_LowGrayCompsentionTimeSettingMode.Name = "label_LowGrayCompsentionTimeSettingMode";
            this.label_LowGrayCompsentionTimeSettingMode.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionTimeSettingMode.TabIndex = 377;
            this.label_LowGrayCompsentionTimeSettingMode.Text = "低灰补偿时间设定:";
            this.label_LowGrayCompsentionTimeSettingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BEnableCouplingEnhan
            // 
            this.checkBox_BEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_BEnableCouplingEnhan.Location = new System.Drawing.Point(505, 207);
            this.checkBox_BEnableCouplingEnhan.Name = "checkBox_BEnableCouplingEnhan";
            this.checkBox_BEnableCouplingEnhan.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BEnableCouplingEnhan.TabIndex = 376;
            this.checkBox_BEnableCouplingEnhan.Text = "开启";
            this.checkBox_BEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingEnhan
            // 
            this.checkBox_GEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_GEnableCouplingEnhan.Location = new System.Drawing.Point(339, 207);
            this.checkBox_GEnableCouplingEnhan.Name = "checkBox_GEnableCouplingEnhan";
            this.checkBox_GEnableCouplingEnhan.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GEnableCouplingEnhan.TabIndex = 375;
            this.checkBox_GEnableCouplingEnhan.Text = "开启";
            this.checkBox_GEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_REnableCouplingEnhan
            // 
            this.checkBox_REnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_REnableCouplingEnhan.Location = new System.Drawing.Point(189, 207);
            this.checkBox_REnableCouplingEnhan.Name = "checkBox_REnableCouplingEnhan";
            this.checkBox_REnableCouplingEnhan.Size = new System.Drawing.Size(62, 23);
            this.checkBox_REnableCouplingEnhan.TabIndex = 374;
            this.checkBox_REnableCouplingEnhan.Text = "开启";
            this.checkBox_REnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationEn
            // 
            this.label_CouplingOptimizationEn.AutoEllipsis = true;
            this.label_CouplingOptimizationEn.Location = new System.Drawing.Point(13, 207);
            this.label_CouplingOptimizationEn.Name = "label_CouplingOptimizationEn";
            this.label_CouplingOptimizationEn.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationEn.TabIndex = 373;
            this.label_CouplingOptimizationEn.Text = "耦合优化:";
            this.label_CouplingOptimizationEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BOpenTestPointAdjust
            // 
            this.comboBox_BOpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_BOpenTestPointAdjust.Location = new System.Drawing.Point(504, 177);
            this.comboBox_BOpenTestPointAdjust.Name = "comboBox_BOpenTestPointAdjust";
            this.comboBox_BOpenTestPointAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOpenTestPointAdjust.TabIndex = 372;
            // 
            // comboBox_GOpenTestPointAdjust
            // 
            this.comboBox_GOpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_GOpenTestPointAdjust.Location = new System.Drawing.Point(338, 178);
            this.comboBox_GOpenTestPointAdjust.Name = "comboBox_GOpenTestPointAdjust";
            this.comboBox_GOpenTestPointAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GOpenTestPointAdjust.TabIndex = 371;
            // 
            // comboBox_ROpenTestPointAdjust
            // 
            this.comboBox_ROpenTestPointAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpenTestPointAdjust.FormattingEnabled = true;
            this.comboBox_ROpenTestPointAdjust.Location = new System.Drawing.Point(187, 178);
            this.comboBox_ROpenTestPointAdjust.Name = "comboBox_ROpenTestPointAdjust";
            this.comboBox_ROpenTestPointAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROpenTestPointAdjust.TabIndex = 370;
            // 
            // label_OpenTestPointAdjust
            // 
            this.label_OpenTestPointAdjust.AutoEllipsis = true;
            this.label_OpenTestPointAdjust.Location = new System.Drawing.Point(13, 176);
            this.label_OpenTestPointAdjust.Name = "label_OpenTestPointAdjust";
            this.label_OpenTestPointAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_OpenTestPointAdjust.TabIndex = 369;
            this.label_OpenTestPointAdjust.Text = "开路检测点调整:";
            this.label_OpenTestPointAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCouplingStrengthAdjust
            // 
            this.comboBox_BCouplingStrengthAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCouplingStrengthAdjust.FormattingEnabled = true;
            this.comboBox_BCouplingStrengthAdjust.Location = new System.Drawing.Point(504, 143);
            this.comboBox_BCouplingStrengthAdjust.Name = "comboBox_BCouplingStrengthAdjust";
            this.comboBox_BCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCouplingStrengthAdjust.TabIndex = 368;
            // 
            // comboBox_GCouplingStrengthAdjust
            // 
            this.comboBox_GCouplingStrengthAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingStrengthAdjust.FormattingEnabled = true;
            this.comboBox_GCouplingStrengthAdjust.Location = new System.Drawing.Point(338, 144);
            this.comboBox_GCouplingStrengthAdjust.Name = "comboBox_GCouplingStrengthAdjust";
            this.comboBox_GCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCouplingStrengthAdjust.TabIndex = 367;
            // 
            // comboBox_RCouplingStrengthAdjust
            // 
            this.comboBox_RCouplingStrengthAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingStrengthAdjust.FormattingEnabled = true;
            this.comboBox_RCouplingStrengthAdjust.Location = new System.Drawing.Point(187, 144);
            this.comboBox_RCouplingStrengthAdjust.Name = "comboBox_RCouplingStrengthAdjust";
            this.comboBox_RCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCouplingStrengthAdjust.TabIndex = 366;
            // 
            // label_CouplingStrengthAdjust
            // 
            this.label_CouplingStrengthAdjust.AutoEllipsis = true;
            this.label_CouplingStrengthAdjust.Location = new System.Drawing.Point(13, 142);
            this.label_CouplingStrengthAdjust.Name = "label_CouplingStrengthAdjust";
            this.label_CouplingStrengthAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingStrengthAdjust.TabIndex = 365;
            this.label_CouplingStrengthAdjust.Text = "耦合强度调整:";
            this.label_CouplingStrengthAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxn_BUnderGhost
            // 
            this.checkBoxn_BUnderGhost.AutoEllipsis = true;
            this.checkBoxn_BUnderGhost.Location = new System.Drawing.Point(504, 114);
            this.checkBoxn_BUnderGhost.Name = "checkBoxn_BUnderGhost";
            this.checkBoxn_BUnderGhost.Size = new System.Drawing.Size(62, 23);
            this.checkBoxn_BUnderGhost.TabIndex = 364;
            this.checkBoxn_BUnderGhost.Text = "开启";
            this.checkBoxn_BUnderGhost.UseVisualStyleBackColor = true;
            // 
            // checkBoxn_GUnderGhost
            // 
            this.checkBoxn_GUnderGhost.AutoEllipsis = true;
            this.checkBoxn_GUnderGhost.Location = new System.Drawing.Point(338, 114);
            this.checkBoxn_GUnderGhost.Name = "checkBoxn_GUnderGhost";
            this.checkBoxn_GUnderGhost.Size = new System.Drawing.Size(62, 23);
            this.checkBoxn_GUnderGhost.TabIndex = 363;
            this.checkBoxn_GUnderGhost.Text = "开启";
            this.checkBoxn_GUnderGhost.UseVisualStyleBackColor = true;
            // 
            // checkBoxn_RUnderGhost
            // 
            this.checkBoxn_RUnderGhost.AutoEllipsis = true;
            this.checkBoxn_RUnderGhost.Location = new System.Drawing.Point(188, 114);
            this.checkBoxn_RUnderGhost.Name = "checkBoxn_RUnderGhost";
            this.checkBoxn_RUnderGhost.Size = new System.Drawing.Size(62, 23);
            this.checkBoxn_RUnderGhost.TabIndex = 362;
            this.checkBoxn_RUnderGhost.Text = "开启";
            this.checkBoxn_RUnderGhost.UseVisualStyleBackColor = true;
            // 
            // label_LineBlankEnhanceModeEn
            // 
            this.label_LineBlankEnhanceModeEn.AutoEllipsis = true;
            this.label_LineBlankEnhanceModeEn.Location = new System.Drawing.Point(13, 113);
            this.label_LineBlankEnhanceModeEn.Name = "label_LineBlankEnhanceModeEn";
            this.label_LineBlankEnhanceModeEn.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankEnhanceModeEn.TabIndex = 361;
            this.label_LineBlankEnhanceModeEn.Text = "列消隐增强模式:";
            this.label_LineBlankEnhanceModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankStrength
            // 
            this.label_LineBlankStrength.AutoEllipsis = true;
            this.label_LineBlankStrength.Location = new System.Drawing.Point(13, 85);
            this.label_LineBlankStrength.Name = "label_LineBlankStrength";
            this.label_LineBlankStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankStrength.TabIndex = 357;
            this.label_LineBlankStrength.Text = "列消隐强度调整:";
            this.label_LineBlankStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            this.numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(504, 51);
            this.numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            this.numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            this.numericUpDown_BLowAshEnhanceUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            this.numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(338, 53);
            this.numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            this.numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            this.numericUpDown_GLowAshEnhanceUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            this.numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(188, 51);
            this.numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            this.numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            this.numericUpDown_RLowAshEnhanceUniformity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(13, 53);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 279;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性提升：";
            this.label_LowAshEnhanceUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_BlueReg.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BlueReg.Location = new System.Drawing.Point(496, 13);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(70, 25);
            this.label_BlueReg.TabIndex = 215;
            this.label_BlueReg.Tag = "";
            this.label_BlueReg.Text = "B";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_GreenReg.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GreenReg.Location = new System.Drawing.Point(331, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(67, 25);
            this.label_GreenReg.TabIndex = 214;
            this.label_GreenReg.Tag = "";
            this.label_GreenReg.Text = "G";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RedReg
            // 
            this.label_RedReg.BackColor = System.Drawing.Color.Red;
            this.label_RedReg.Location = new System.Drawing.Point(190, 11);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(66, 25);
            this.label_RedReg.TabIndex = 213;
            this.label_RedReg.Tag = "";
            this.label_RedReg.Text = "R";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // crystalButton_expert
            // 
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
            this.crystalButton_expert.Location = new System.Drawing.Point(14, 650);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_expert.TabIndex = 206;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(588, 650);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_SewndData.TabIndex = 207;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // crystalButton_setDefineValue
            // 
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
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(440, 650);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(119, 28);
            this.crystalButton_setDefineValue.TabIndex = 208;
            this.crystalButton_setDefineValue.Text = "恢复寄存器默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_SetDefaultVaule_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(14, 494);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(695, 152);
            this.uC_ChipCurrentGain1.TabIndex = 205;
            // 
            // UC_CS2033Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Name = "UC_CS2033Extend";
            this.Size = new System.Drawing.Size(725, 689);
            this.Load += new System.EventHandler(this.UC_CS2033Extend_Load);
            this.panel_expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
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

        private System.Windows.Forms.Panel panel_expert;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendReg_4;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendReg_3;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendReg_2;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendReg_1;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LineBlankStrength;
        private System.Windows.Forms.Label label_LineBlankEnhanceModeEn;
        private System.Windows.Forms.Label label_CouplingStrengthAdjust;
        private System.Windows.Forms.CheckBox checkBoxn_BUnderGhost;
        private System.Windows.Forms.CheckBox checkBoxn_GUnderGhost;
        private System.Windows.Forms.CheckBox checkBoxn_RUnderGhost;
        private System.Windows.Forms.ComboBox comboBox_BCouplingStrengthAdjust;
        private System.Windows.Forms.ComboBox comboBox_GCouplingStrengthAdjust;
        private System.Windows.Forms.ComboBox comboBox_RCouplingStrengthAdjust;
        private System.Windows.Forms.ComboBox comboBox_BOpenTestPointAdjust;
        private System.Windows.Forms.ComboBox comboBox_GOpenTestPointAdjust;
        private System.Windows.Forms.ComboBox comboBox_ROpenTestPointAdjust;
        private System.Windows.Forms.Label label_OpenTestPointAdjust;
        private System.Windows.Forms.CheckBox checkBox_BEnableCouplingEnhan;
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingEnhan;
        private System.Windows.Forms.CheckBox checkBox_REnableCouplingEnhan;
        private System.Windows.Forms.Label label_CouplingOptimizationEn;
        private System.Windows.Forms.ComboBox comboBox_BCouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_GCouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_RCouplingRangeAdjust;
        private System.Windows.Forms.Label label_CouplingRangeAdjust;
        private System.Windows.Forms.ComboBox comboBox_BLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.ComboBox comboBox_GLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.ComboBox comboBox_RLowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.Label label_LowGrayCompsentionTimeSettingMode;
        private System.Windows.Forms.CheckBox checkBox_BRefreshUp;
        private System.Windows.Forms.CheckBox checkBox_GRefreshUp;
        private System.Windows.Forms.CheckBox checkBox_RRefreshUp;
        private System.Windows.Forms.Label label_PerDriverEnable;
        private System.Windows.Forms.CheckBox checkBox_BLowAshYaxisEn;
        private System.Windows.Forms.CheckBox checkBox_GLowAshYaxisEn;
        private System.Windows.Forms.CheckBox checkBox_RLowAshYaxisEn;
        private System.Windows.Forms.Label label_OpenProtectEnable;
        private System.Windows.Forms.ComboBox comboBox_BScanMode;
        private System.Windows.Forms.ComboBox comboBox_GScanMode;
        private System.Windows.Forms.ComboBox comboBox_RScanMode;
        private System.Windows.Forms.Label label_ScanMode;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
        private System.Windows.Forms.CheckBox checkBox_BLowCompsention;
        private System.Windows.Forms.CheckBox checkBox_GLowCompsention;
        private System.Windows.Forms.CheckBox checkBox_RLowCompsention;
        private System.Windows.Forms.Label label_CurrentCompsentionEnable;
        private System.Windows.Forms.CheckBox checkBox_BFirstSweepEliminationMedium;
        private System.Windows.Forms.CheckBox checkBox_GFirstSweepEliminationMedium;
        private System.Windows.Forms.CheckBox checkBox_RFirstSweepEliminationMedium;
        private System.Windows.Forms.Label label_OpenDynamicTestEnable;
        private System.Windows.Forms.CheckBox checkBox_BChannelPowerSavingModeEn;
        private System.Windows.Forms.CheckBox checkBox_GChannelPowerSavingModeEn;
        private System.Windows.Forms.CheckBox checkBox_RChannelPowerSavingModeEn;
        private System.Windows.Forms.Label label_DynamicEnergySavingEn;
        private System.Windows.Forms.Label label_ConstantCurrentInflectionPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLineEliminationLength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLineEliminationLength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLineEliminationLength;
        private System.Windows.Forms.Label label_LineEliminationLength;
        private System.Windows.Forms.NumericUpDown numericUpDown_BPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPerDriverTimeSetting;
        private System.Windows.Forms.Label label_PerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentCompsentionGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentCompsentionGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentCompsentionGear;
        private System.Windows.Forms.Label label_CurrentCompsentionGear;
        private System.Windows.Forms.ComboBox comboBox_BPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_GPerDriverMode;
        private System.Windows.Forms.ComboBox comboBox_RPerDriverMode;
        private System.Windows.Forms.Label label_PreDriverMode;
        private System.Windows.Forms.ComboBox comboBox_BOutputResponse;
        private System.Windows.Forms.ComboBox comboBox_GOutputResponse;
        private System.Windows.Forms.ComboBox comboBox_ROutputResponse;
        private System.Windows.Forms.Label label_OutputResponse;
        private System.Windows.Forms.ComboBox comboBox_BOpentestThresholdValue;
        private System.Windows.Forms.ComboBox comboBox_GOpentestThresholdValue;
        private System.Windows.Forms.ComboBox comboBox_ROpentestThresholdValue;
        private System.Windows.Forms.Label label_OpentestThresholdValue;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_expert;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_BLineBlankStrength;
        private System.Windows.Forms.ComboBox comboBox_GLineBlankStrength;
        private System.Windows.Forms.ComboBox comboBox_RLineBlankStrength;
    }
}
