namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CFD465AExtend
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
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg5 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg4 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_setDefineValues = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Sends = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advances = new Nova.Control.CrystalButton();
            this.labelR = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankEnhanceModeEn = new System.Windows.Forms.Label();
            this.checkBox_RLineBlankStrengthModel = new System.Windows.Forms.CheckBox();
            this.checkBox_GLineBlankStrengthModel = new System.Windows.Forms.CheckBox();
            this.checkBox_BLineBlankStrengthModel = new System.Windows.Forms.CheckBox();
            this.label_PerDriverEnable = new System.Windows.Forms.Label();
            this.checkBox_RPerDriverEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GPerDriverEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BPerDriverEnable = new System.Windows.Forms.CheckBox();
            this.label_PerDriverTimeSetting = new System.Windows.Forms.Label();
            this.numericUpDown_RPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BPerDriverTimeSetting = new System.Windows.Forms.NumericUpDown();
            this.label_PerDriverMode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_WakeUpSet = new System.Windows.Forms.Label();
            this.label_OpenTestPointAdjust = new System.Windows.Forms.Label();
            this.label_OpenProtectEnable = new System.Windows.Forms.Label();
            this.checkBox_ROpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GOpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BOpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.label_OpenDynamicTestEnable = new System.Windows.Forms.Label();
            this.checkBox_ROpenDynamicTestEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GOpenDynamicTestEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_BOpenDynamicTestEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ROpenTestPointAdjust = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDown_GOpenTestPointAdjust = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BOpenTestPointAdjust = new System.Windows.Forms.NumericUpDown();
            this.label_DynaClock = new System.Windows.Forms.Label();
            this.checkBox_RDynaClock = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynaClock = new System.Windows.Forms.CheckBox();
            this.checkBox_BDynaClock = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RWakeUpSet = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDown_GWakeUpSet = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BWakeUpSet = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RPerDriverMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GPerDriverMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshplay = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshPaySetting = new System.Windows.Forms.Label();
            this.numericUpDown_GLowAshplay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshPaySetting = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDown_RLowAshplay = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GCouplingOptimizationEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingOptimizationEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BPerDriverMode = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankStrengthValue = new System.Windows.Forms.Label();
            this.numericUpDown_BLineBlankStrength = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label_CouplingOptimization = new System.Windows.Forms.Label();
            this.comboBox_ROpenSpeed = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_BCouplingRangeAdjust = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BCurrentGear = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_GLineBlankStrength = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GDataOutput = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_GCouplingRangeAdjust = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GOpenSpeed = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_RLineBlankStrength = new System.Windows.Forms.NumericUpDown();
            this.label_ConstantCurrentInflectionPoint = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingRangeAdjust = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BOpenSpeed = new Nova.Control.ComboBoxWithTooltip();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_RCurrentGear = new Nova.Control.ComboBoxWithTooltip();
            this.label3 = new System.Windows.Forms.Label();
            this.label_CurrentGear = new System.Windows.Forms.Label();
            this.label_LowAshplay = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.numericUpDown_GLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GCurrentGear = new Nova.Control.ComboBoxWithTooltip();
            this.label_OpenSpeed = new System.Windows.Forms.Label();
            this.numericUpDown_RLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GConstantCurrentInflectionPoint = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_GCouplingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GScanMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_LineEliminationLength = new System.Windows.Forms.Label();
            this.comboBox_RConstantCurrentInflectionPoint = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_RCouplingStrengthAdjust = new System.Windows.Forms.NumericUpDown();
            this.label_DataExportSetting = new System.Windows.Forms.Label();
            this.checkBox_BCouplingOptimizationEn = new System.Windows.Forms.CheckBox();
            this.label_CouplingStrengthAdjust = new System.Windows.Forms.Label();
            this.comboBox_BScanMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RDataOutput = new Nova.Control.ComboBoxWithTooltip();
            this.label_LineBlankStrength = new System.Windows.Forms.Label();
            this.comboBox_RScanMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_CouplingRangeAdjust = new System.Windows.Forms.Label();
            this.checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_Delay0 = new System.Windows.Forms.Label();
            this.checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            this.numericUpDown_BLineEliminationLength = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BConstantCurrentInflectionPoint = new Nova.Control.ComboBoxWithTooltip();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox_BCouplingOptimizationMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GCouplingOptimizationMode = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RCouplingOptimizationMode = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_GLowAshPaySetting = new System.Windows.Forms.NumericUpDown();
            this.label_LowsGraysa = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshPaySetting = new System.Windows.Forms.NumericUpDown();
            this.comboBox_GOpenCheckThresholdValue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BDataOutput = new Nova.Control.ComboBoxWithTooltip();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.comboBox_ROpenCheckThresholdValue = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_ResetSoft = new System.Windows.Forms.CheckBox();
            this.comboBox_BOpenCheckThresholdValue = new Nova.Control.ComboBoxWithTooltip();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_BLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionStrengthRange = new System.Windows.Forms.Label();
            this.numericUpDown_GLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.numericUpDown_BDelay0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDelay0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDelay0 = new System.Windows.Forms.NumericUpDown();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverTimeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenTestPointAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenTestPointAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenTestPointAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWakeUpSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWakeUpSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWakeUpSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshPaySetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineBlankStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingRangeAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineBlankStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingRangeAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineBlankStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingRangeAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingStrengthAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingStrengthAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingStrengthAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineEliminationLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshPaySetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshPaySetting)).BeginInit();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDelay0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDelay0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDelay0)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtReg5);
            this.panel_Expert.Controls.Add(this.ChipExtReg4);
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg3);
            this.panel_Expert.Location = new System.Drawing.Point(700, 4);
            this.panel_Expert.MaximumSize = new System.Drawing.Size(674, 650);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 650);
            this.panel_Expert.TabIndex = 215;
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
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(12, 500);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            this.uC_ChipCurrentGain1.TabIndex = 220;
            // 
            // crystalButton_setDefineValues
            // 
            this.crystalButton_setDefineValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_setDefineValues.AutoEllipsis = true;
            this.crystalButton_setDefineValues.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setDefineValues.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValues.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValues.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setDefineValues.ButtonCornorRadius = 5;
            this.crystalButton_setDefineValues.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValues.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValues.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setDefineValues.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setDefineValues.IsButtonFoucs = false;
            this.crystalButton_setDefineValues.Location = new System.Drawing.Point(263, 777);
            this.crystalButton_setDefineValues.Name = "crystalButton_setDefineValues";
            this.crystalButton_setDefineValues.Size = new System.Drawing.Size(119, 28);
            this.crystalButton_setDefineValues.TabIndex = 218;
            this.crystalButton_setDefineValues.Text = "恢复寄存器默认值";
            this.crystalButton_setDefineValues.Transparency = 50;
            this.crystalButton_setDefineValues.UseVisualStyleBackColor = false;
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(-158, 775);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_Advance.TabIndex = 216;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            // 
            // crystalButton_Sends
            // 
            this.crystalButton_Sends.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Sends.AutoEllipsis = true;
            this.crystalButton_Sends.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Sends.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Sends.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Sends.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Sends.ButtonCornorRadius = 5;
            this.crystalButton_Sends.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Sends.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Sends.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Sends.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Sends.IsButtonFoucs = false;
            this.crystalButton_Sends.Location = new System.Drawing.Point(418, 775);
            this.crystalButton_Sends.Name = "crystalButton_Sends";
            this.crystalButton_Sends.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_Sends.TabIndex = 217;
            this.crystalButton_Sends.Text = "发送";
            this.crystalButton_Sends.Transparency = 50;
            this.crystalButton_Sends.UseVisualStyleBackColor = false;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(571, 676);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(86, 28);
            this.crystalButton_Send.TabIndex = 221;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.CrystalBt_SendData_Click);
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
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(432, 676);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(119, 28);
            this.crystalButton_setDefineValue.TabIndex = 222;
            this.crystalButton_setDefineValue.Text = "恢复寄存器默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_setDefineValues_Click);
            // 
            // crystalButton_Advances
            // 
            this.crystalButton_Advances.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crystalButton_Advances.AutoEllipsis = true;
            this.crystalButton_Advances.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advances.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advances.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advances.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advances.ButtonCornorRadius = 5;
            this.crystalButton_Advances.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advances.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advances.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advances.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advances.IsButtonFoucs = false;
            this.crystalButton_Advances.Location = new System.Drawing.Point(12, 680);
            this.crystalButton_Advances.Name = "crystalButton_Advances";
            this.crystalButton_Advances.Size = new System.Drawing.Size(91, 28);
            this.crystalButton_Advances.TabIndex = 223;
            this.crystalButton_Advances.Text = "高级模式";
            this.crystalButton_Advances.Transparency = 50;
            this.crystalButton_Advances.UseVisualStyleBackColor = false;
            this.crystalButton_Advances.Click += new System.EventHandler(this.crystalButton_Advances_Click);
            // 
            // labelR
            // 
            this.labelR.BackColor = System.Drawing.Color.Red;
            this.labelR.Location = new System.Drawing.Point(209, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(341, 14);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(29, 25);
            this.labelG.TabIndex = 214;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(490, 14);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 215;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(15, 49);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 279;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀性提升:";
            this.label_LowAshEnhanceUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            this.numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(191, 50);
            this.numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            this.numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            this.numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(341, 50);
            this.numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            this.numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            // 
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            this.numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(490, 50);
            this.numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            this.numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            // 
            // label_LineBlankEnhanceModeEn
            // 
            this.label_LineBlankEnhanceModeEn.AutoEllipsis = true;
            this.label_LineBlankEnhanceModeEn.Location = new System.Drawing.Point(15, 159);
            this.label_LineBlankEnhanceModeEn.Name = "label_LineBlankEnhanceModeEn";
            this.label_LineBlankEnhanceModeEn.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankEnhanceModeEn.TabIndex = 361;
            this.label_LineBlankEnhanceModeEn.Text = "列消隐增强模式:";
            this.label_LineBlankEnhanceModeEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RLineBlankStrengthModel
            // 
            this.checkBox_RLineBlankStrengthModel.AutoEllipsis = true;
            this.checkBox_RLineBlankStrengthModel.Location = new System.Drawing.Point(191, 158);
            this.checkBox_RLineBlankStrengthModel.Name = "checkBox_RLineBlankStrengthModel";
            this.checkBox_RLineBlankStrengthModel.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RLineBlankStrengthModel.TabIndex = 362;
            this.checkBox_RLineBlankStrengthModel.UseVisualStyleBackColor = true;
            // 
            // checkBox_GLineBlankStrengthModel
            // 
            this.checkBox_GLineBlankStrengthModel.AutoEllipsis = true;
            this.checkBox_GLineBlankStrengthModel.Location = new System.Drawing.Point(341, 158);
            this.checkBox_GLineBlankStrengthModel.Name = "checkBox_GLineBlankStrengthModel";
            this.checkBox_GLineBlankStrengthModel.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GLineBlankStrengthModel.TabIndex = 363;
            this.checkBox_GLineBlankStrengthModel.UseVisualStyleBackColor = true;
            // 
            // checkBox_BLineBlankStrengthModel
            // 
            this.checkBox_BLineBlankStrengthModel.AutoEllipsis = true;
            this.checkBox_BLineBlankStrengthModel.Location = new System.Drawing.Point(490, 158);
            this.checkBox_BLineBlankStrengthModel.Name = "checkBox_BLineBlankStrengthModel";
            this.checkBox_BLineBlankStrengthModel.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BLineBlankStrengthModel.TabIndex = 364;
            this.checkBox_BLineBlankStrengthModel.UseVisualStyleBackColor = true;
            // 
            // label_PerDriverEnable
            // 
            this.label_PerDriverEnable.AutoEllipsis = true;
            this.label_PerDriverEnable.Location = new System.Drawing.Point(15, 352);
            this.label_PerDriverEnable.Name = "label_PerDriverEnable";
            this.label_PerDriverEnable.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverEnable.TabIndex = 385;
            this.label_PerDriverEnable.Text = "预驱动使能:";
            this.label_PerDriverEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RPerDriverEnable
            // 
            this.checkBox_RPerDriverEnable.AutoEllipsis = true;
            this.checkBox_RPerDriverEnable.Location = new System.Drawing.Point(191, 352);
            this.checkBox_RPerDriverEnable.Name = "checkBox_RPerDriverEnable";
            this.checkBox_RPerDriverEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RPerDriverEnable.TabIndex = 386;
            this.checkBox_RPerDriverEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GPerDriverEnable
            // 
            this.checkBox_GPerDriverEnable.AutoEllipsis = true;
            this.checkBox_GPerDriverEnable.Location = new System.Drawing.Point(341, 352);
            this.checkBox_GPerDriverEnable.Name = "checkBox_GPerDriverEnable";
            this.checkBox_GPerDriverEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GPerDriverEnable.TabIndex = 387;
            this.checkBox_GPerDriverEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BPerDriverEnable
            // 
            this.checkBox_BPerDriverEnable.AutoEllipsis = true;
            this.checkBox_BPerDriverEnable.Location = new System.Drawing.Point(490, 352);
            this.checkBox_BPerDriverEnable.Name = "checkBox_BPerDriverEnable";
            this.checkBox_BPerDriverEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BPerDriverEnable.TabIndex = 388;
            this.checkBox_BPerDriverEnable.UseVisualStyleBackColor = true;
            // 
            // label_PerDriverTimeSetting
            // 
            this.label_PerDriverTimeSetting.AutoEllipsis = true;
            this.label_PerDriverTimeSetting.Location = new System.Drawing.Point(15, 413);
            this.label_PerDriverTimeSetting.Name = "label_PerDriverTimeSetting";
            this.label_PerDriverTimeSetting.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverTimeSetting.TabIndex = 425;
            this.label_PerDriverTimeSetting.Text = "预驱动时长:";
            this.label_PerDriverTimeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RPerDriverTimeSetting
            // 
            this.numericUpDown_RPerDriverTimeSetting.Location = new System.Drawing.Point(191, 412);
            this.numericUpDown_RPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RPerDriverTimeSetting.Name = "numericUpDown_RPerDriverTimeSetting";
            this.numericUpDown_RPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RPerDriverTimeSetting.TabIndex = 426;
            // 
            // numericUpDown_GPerDriverTimeSetting
            // 
            this.numericUpDown_GPerDriverTimeSetting.Location = new System.Drawing.Point(341, 412);
            this.numericUpDown_GPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GPerDriverTimeSetting.Name = "numericUpDown_GPerDriverTimeSetting";
            this.numericUpDown_GPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GPerDriverTimeSetting.TabIndex = 427;
            // 
            // numericUpDown_BPerDriverTimeSetting
            // 
            this.numericUpDown_BPerDriverTimeSetting.Location = new System.Drawing.Point(490, 412);
            this.numericUpDown_BPerDriverTimeSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BPerDriverTimeSetting.Name = "numericUpDown_BPerDriverTimeSetting";
            this.numericUpDown_BPerDriverTimeSetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BPerDriverTimeSetting.TabIndex = 428;
            // 
            // label_PerDriverMode
            // 
            this.label_PerDriverMode.AutoEllipsis = true;
            this.label_PerDriverMode.Location = new System.Drawing.Point(15, 383);
            this.label_PerDriverMode.Name = "label_PerDriverMode";
            this.label_PerDriverMode.Size = new System.Drawing.Size(127, 23);
            this.label_PerDriverMode.TabIndex = 437;
            this.label_PerDriverMode.Text = "预驱动模式:";
            this.label_PerDriverMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(576, 416);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 12);
            this.label10.TabIndex = 450;
            this.label10.Text = "（0~3）";
            // 
            // label_WakeUpSet
            // 
            this.label_WakeUpSet.AutoEllipsis = true;
            this.label_WakeUpSet.Location = new System.Drawing.Point(15, 604);
            this.label_WakeUpSet.Name = "label_WakeUpSet";
            this.label_WakeUpSet.Size = new System.Drawing.Size(127, 23);
            this.label_WakeUpSet.TabIndex = 491;
            this.label_WakeUpSet.Text = "唤醒设置：";
            this.label_WakeUpSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenTestPointAdjust
            // 
            this.label_OpenTestPointAdjust.AutoEllipsis = true;
            this.label_OpenTestPointAdjust.Location = new System.Drawing.Point(15, 494);
            this.label_OpenTestPointAdjust.Name = "label_OpenTestPointAdjust";
            this.label_OpenTestPointAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_OpenTestPointAdjust.TabIndex = 503;
            this.label_OpenTestPointAdjust.Text = "开路检测点调整:";
            this.label_OpenTestPointAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenProtectEnable
            // 
            this.label_OpenProtectEnable.AutoEllipsis = true;
            this.label_OpenProtectEnable.Location = new System.Drawing.Point(15, 439);
            this.label_OpenProtectEnable.Name = "label_OpenProtectEnable";
            this.label_OpenProtectEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenProtectEnable.TabIndex = 507;
            this.label_OpenProtectEnable.Text = "开路保护使能:";
            this.label_OpenProtectEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ROpenProtectEnable
            // 
            this.checkBox_ROpenProtectEnable.AutoEllipsis = true;
            this.checkBox_ROpenProtectEnable.Location = new System.Drawing.Point(191, 439);
            this.checkBox_ROpenProtectEnable.Name = "checkBox_ROpenProtectEnable";
            this.checkBox_ROpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ROpenProtectEnable.TabIndex = 508;
            this.checkBox_ROpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GOpenProtectEnable
            // 
            this.checkBox_GOpenProtectEnable.AutoEllipsis = true;
            this.checkBox_GOpenProtectEnable.Location = new System.Drawing.Point(341, 439);
            this.checkBox_GOpenProtectEnable.Name = "checkBox_GOpenProtectEnable";
            this.checkBox_GOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GOpenProtectEnable.TabIndex = 509;
            this.checkBox_GOpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BOpenProtectEnable
            // 
            this.checkBox_BOpenProtectEnable.AutoEllipsis = true;
            this.checkBox_BOpenProtectEnable.Location = new System.Drawing.Point(490, 439);
            this.checkBox_BOpenProtectEnable.Name = "checkBox_BOpenProtectEnable";
            this.checkBox_BOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BOpenProtectEnable.TabIndex = 510;
            this.checkBox_BOpenProtectEnable.UseVisualStyleBackColor = true;
            // 
            // label_OpenDynamicTestEnable
            // 
            this.label_OpenDynamicTestEnable.AutoEllipsis = true;
            this.label_OpenDynamicTestEnable.Location = new System.Drawing.Point(15, 468);
            this.label_OpenDynamicTestEnable.Name = "label_OpenDynamicTestEnable";
            this.label_OpenDynamicTestEnable.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDynamicTestEnable.TabIndex = 511;
            this.label_OpenDynamicTestEnable.Text = "开路动态检测:";
            this.label_OpenDynamicTestEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ROpenDynamicTestEnable
            // 
            this.checkBox_ROpenDynamicTestEnable.AutoEllipsis = true;
            this.checkBox_ROpenDynamicTestEnable.Location = new System.Drawing.Point(191, 468);
            this.checkBox_ROpenDynamicTestEnable.Name = "checkBox_ROpenDynamicTestEnable";
            this.checkBox_ROpenDynamicTestEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ROpenDynamicTestEnable.TabIndex = 512;
            this.checkBox_ROpenDynamicTestEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_GOpenDynamicTestEnable
            // 
            this.checkBox_GOpenDynamicTestEnable.AutoEllipsis = true;
            this.checkBox_GOpenDynamicTestEnable.Location = new System.Drawing.Point(341, 468);
            this.checkBox_GOpenDynamicTestEnable.Name = "checkBox_GOpenDynamicTestEnable";
            this.checkBox_GOpenDynamicTestEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GOpenDynamicTestEnable.TabIndex = 513;
            this.checkBox_GOpenDynamicTestEnable.UseVisualStyleBackColor = true;
            // 
            // checkBox_BOpenDynamicTestEnable
            // 
            this.checkBox_BOpenDynamicTestEnable.AutoEllipsis = true;
            this.checkBox_BOpenDynamicTestEnable.Location = new System.Drawing.Point(490, 468);
            this.checkBox_BOpenDynamicTestEnable.Name = "checkBox_BOpenDynamicTestEnable";
            this.checkBox_BOpenDynamicTestEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BOpenDynamicTestEnable.TabIndex = 514;
            this.checkBox_BOpenDynamicTestEnable.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_ROpenTestPointAdjust
            // 
            this.numericUpDown_ROpenTestPointAdjust.Location = new System.Drawing.Point(191, 497);
            this.numericUpDown_ROpenTestPointAdjust.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ROpenTestPointAdjust.Name = "numericUpDown_ROpenTestPointAdjust";
            this.numericUpDown_ROpenTestPointAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_ROpenTestPointAdjust.TabIndex = 655;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(576, 499);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 656;
            this.label8.Text = "（0~1）";
            // 
            // numericUpDown_GOpenTestPointAdjust
            // 
            this.numericUpDown_GOpenTestPointAdjust.Location = new System.Drawing.Point(341, 497);
            this.numericUpDown_GOpenTestPointAdjust.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GOpenTestPointAdjust.Name = "numericUpDown_GOpenTestPointAdjust";
            this.numericUpDown_GOpenTestPointAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GOpenTestPointAdjust.TabIndex = 657;
            // 
            // numericUpDown_BOpenTestPointAdjust
            // 
            this.numericUpDown_BOpenTestPointAdjust.Location = new System.Drawing.Point(490, 497);
            this.numericUpDown_BOpenTestPointAdjust.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BOpenTestPointAdjust.Name = "numericUpDown_BOpenTestPointAdjust";
            this.numericUpDown_BOpenTestPointAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BOpenTestPointAdjust.TabIndex = 658;
            // 
            // label_DynaClock
            // 
            this.label_DynaClock.AutoEllipsis = true;
            this.label_DynaClock.Location = new System.Drawing.Point(15, 580);
            this.label_DynaClock.Name = "label_DynaClock";
            this.label_DynaClock.Size = new System.Drawing.Size(127, 23);
            this.label_DynaClock.TabIndex = 690;
            this.label_DynaClock.Text = "动态时钟模式:";
            this.label_DynaClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RDynaClock
            // 
            this.checkBox_RDynaClock.AutoEllipsis = true;
            this.checkBox_RDynaClock.Location = new System.Drawing.Point(191, 580);
            this.checkBox_RDynaClock.Name = "checkBox_RDynaClock";
            this.checkBox_RDynaClock.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynaClock.TabIndex = 691;
            this.checkBox_RDynaClock.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynaClock
            // 
            this.checkBox_GDynaClock.AutoEllipsis = true;
            this.checkBox_GDynaClock.Location = new System.Drawing.Point(341, 580);
            this.checkBox_GDynaClock.Name = "checkBox_GDynaClock";
            this.checkBox_GDynaClock.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynaClock.TabIndex = 692;
            this.checkBox_GDynaClock.UseVisualStyleBackColor = true;
            // 
            // checkBox_BDynaClock
            // 
            this.checkBox_BDynaClock.AutoEllipsis = true;
            this.checkBox_BDynaClock.Location = new System.Drawing.Point(490, 580);
            this.checkBox_BDynaClock.Name = "checkBox_BDynaClock";
            this.checkBox_BDynaClock.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynaClock.TabIndex = 693;
            this.checkBox_BDynaClock.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RWakeUpSet
            // 
            this.numericUpDown_RWakeUpSet.Location = new System.Drawing.Point(191, 609);
            this.numericUpDown_RWakeUpSet.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RWakeUpSet.Name = "numericUpDown_RWakeUpSet";
            this.numericUpDown_RWakeUpSet.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RWakeUpSet.TabIndex = 717;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(576, 611);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 12);
            this.label21.TabIndex = 718;
            this.label21.Text = "（0~1）";
            // 
            // numericUpDown_GWakeUpSet
            // 
            this.numericUpDown_GWakeUpSet.Location = new System.Drawing.Point(341, 609);
            this.numericUpDown_GWakeUpSet.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GWakeUpSet.Name = "numericUpDown_GWakeUpSet";
            this.numericUpDown_GWakeUpSet.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GWakeUpSet.TabIndex = 719;
            // 
            // numericUpDown_BWakeUpSet
            // 
            this.numericUpDown_BWakeUpSet.Location = new System.Drawing.Point(490, 608);
            this.numericUpDown_BWakeUpSet.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BWakeUpSet.Name = "numericUpDown_BWakeUpSet";
            this.numericUpDown_BWakeUpSet.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BWakeUpSet.TabIndex = 720;
            // 
            // numericUpDown_RPerDriverMode
            // 
            this.numericUpDown_RPerDriverMode.Location = new System.Drawing.Point(191, 381);
            this.numericUpDown_RPerDriverMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RPerDriverMode.Name = "numericUpDown_RPerDriverMode";
            this.numericUpDown_RPerDriverMode.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RPerDriverMode.TabIndex = 721;
            // 
            // numericUpDown_GPerDriverMode
            // 
            this.numericUpDown_GPerDriverMode.Location = new System.Drawing.Point(341, 381);
            this.numericUpDown_GPerDriverMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GPerDriverMode.Name = "numericUpDown_GPerDriverMode";
            this.numericUpDown_GPerDriverMode.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GPerDriverMode.TabIndex = 722;
            // 
            // numericUpDown_BLowAshplay
            // 
            this.numericUpDown_BLowAshplay.Location = new System.Drawing.Point(490, 130);
            this.numericUpDown_BLowAshplay.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLowAshplay.Name = "numericUpDown_BLowAshplay";
            this.numericUpDown_BLowAshplay.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshplay.TabIndex = 689;
            // 
            // label_LowAshPaySetting
            // 
            this.label_LowAshPaySetting.AutoEllipsis = true;
            this.label_LowAshPaySetting.Location = new System.Drawing.Point(15, 99);
            this.label_LowAshPaySetting.Name = "label_LowAshPaySetting";
            this.label_LowAshPaySetting.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshPaySetting.TabIndex = 729;
            this.label_LowAshPaySetting.Text = "低灰补偿设置:";
            this.label_LowAshPaySetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GLowAshplay
            // 
            this.numericUpDown_GLowAshplay.Location = new System.Drawing.Point(341, 131);
            this.numericUpDown_GLowAshplay.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLowAshplay.Name = "numericUpDown_GLowAshplay";
            this.numericUpDown_GLowAshplay.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshplay.TabIndex = 688;
            // 
            // numericUpDown_RLowAshPaySetting
            // 
            this.numericUpDown_RLowAshPaySetting.Location = new System.Drawing.Point(191, 104);
            this.numericUpDown_RLowAshPaySetting.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowAshPaySetting.Name = "numericUpDown_RLowAshPaySetting";
            this.numericUpDown_RLowAshPaySetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshPaySetting.TabIndex = 730;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(576, 133);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 12);
            this.label15.TabIndex = 687;
            this.label15.Text = "（0~1）";
            // 
            // numericUpDown_RLowAshplay
            // 
            this.numericUpDown_RLowAshplay.Location = new System.Drawing.Point(191, 131);
            this.numericUpDown_RLowAshplay.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLowAshplay.Name = "numericUpDown_RLowAshplay";
            this.numericUpDown_RLowAshplay.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshplay.TabIndex = 686;
            // 
            // checkBox_GCouplingOptimizationEn
            // 
            this.checkBox_GCouplingOptimizationEn.AutoEllipsis = true;
            this.checkBox_GCouplingOptimizationEn.Location = new System.Drawing.Point(341, 241);
            this.checkBox_GCouplingOptimizationEn.Name = "checkBox_GCouplingOptimizationEn";
            this.checkBox_GCouplingOptimizationEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GCouplingOptimizationEn.TabIndex = 375;
            this.checkBox_GCouplingOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingOptimizationEn
            // 
            this.checkBox_RCouplingOptimizationEn.AutoEllipsis = true;
            this.checkBox_RCouplingOptimizationEn.Location = new System.Drawing.Point(191, 241);
            this.checkBox_RCouplingOptimizationEn.Name = "checkBox_RCouplingOptimizationEn";
            this.checkBox_RCouplingOptimizationEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RCouplingOptimizationEn.TabIndex = 374;
            this.checkBox_RCouplingOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BPerDriverMode
            // 
            this.numericUpDown_BPerDriverMode.Location = new System.Drawing.Point(490, 381);
            this.numericUpDown_BPerDriverMode.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BPerDriverMode.Name = "numericUpDown_BPerDriverMode";
            this.numericUpDown_BPerDriverMode.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BPerDriverMode.TabIndex = 723;
            // 
            // label_LineBlankStrengthValue
            // 
            this.label_LineBlankStrengthValue.AutoSize = true;
            this.label_LineBlankStrengthValue.Location = new System.Drawing.Point(576, 220);
            this.label_LineBlankStrengthValue.Name = "label_LineBlankStrengthValue";
            this.label_LineBlankStrengthValue.Size = new System.Drawing.Size(47, 12);
            this.label_LineBlankStrengthValue.TabIndex = 641;
            this.label_LineBlankStrengthValue.Text = "（0~7）";
            // 
            // numericUpDown_BLineBlankStrength
            // 
            this.numericUpDown_BLineBlankStrength.Location = new System.Drawing.Point(490, 217);
            this.numericUpDown_BLineBlankStrength.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLineBlankStrength.Name = "numericUpDown_BLineBlankStrength";
            this.numericUpDown_BLineBlankStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLineBlankStrength.TabIndex = 636;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(576, 326);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 662;
            this.label12.Text = "（0~3）";
            // 
            // label_CouplingOptimization
            // 
            this.label_CouplingOptimization.AutoEllipsis = true;
            this.label_CouplingOptimization.Location = new System.Drawing.Point(15, 241);
            this.label_CouplingOptimization.Name = "label_CouplingOptimization";
            this.label_CouplingOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimization.TabIndex = 373;
            this.label_CouplingOptimization.Text = "耦合优化:";
            this.label_CouplingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ROpenSpeed
            // 
            this.comboBox_ROpenSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpenSpeed.FormattingEnabled = true;
            this.comboBox_ROpenSpeed.Location = new System.Drawing.Point(191, 689);
            this.comboBox_ROpenSpeed.Name = "comboBox_ROpenSpeed";
            this.comboBox_ROpenSpeed.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROpenSpeed.TabIndex = 655;
            // 
            // numericUpDown_BCouplingRangeAdjust
            // 
            this.numericUpDown_BCouplingRangeAdjust.Location = new System.Drawing.Point(490, 322);
            this.numericUpDown_BCouplingRangeAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCouplingRangeAdjust.Name = "numericUpDown_BCouplingRangeAdjust";
            this.numericUpDown_BCouplingRangeAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCouplingRangeAdjust.TabIndex = 661;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(490, 714);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCurrentGear.TabIndex = 668;
            // 
            // numericUpDown_GLineBlankStrength
            // 
            this.numericUpDown_GLineBlankStrength.Location = new System.Drawing.Point(341, 217);
            this.numericUpDown_GLineBlankStrength.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLineBlankStrength.Name = "numericUpDown_GLineBlankStrength";
            this.numericUpDown_GLineBlankStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLineBlankStrength.TabIndex = 635;
            // 
            // comboBox_GDataOutput
            // 
            this.comboBox_GDataOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GDataOutput.FormattingEnabled = true;
            this.comboBox_GDataOutput.Location = new System.Drawing.Point(341, 636);
            this.comboBox_GDataOutput.Name = "comboBox_GDataOutput";
            this.comboBox_GDataOutput.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GDataOutput.TabIndex = 658;
            // 
            // numericUpDown_GCouplingRangeAdjust
            // 
            this.numericUpDown_GCouplingRangeAdjust.Location = new System.Drawing.Point(341, 325);
            this.numericUpDown_GCouplingRangeAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCouplingRangeAdjust.Name = "numericUpDown_GCouplingRangeAdjust";
            this.numericUpDown_GCouplingRangeAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCouplingRangeAdjust.TabIndex = 660;
            // 
            // comboBox_GOpenSpeed
            // 
            this.comboBox_GOpenSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpenSpeed.FormattingEnabled = true;
            this.comboBox_GOpenSpeed.Location = new System.Drawing.Point(341, 689);
            this.comboBox_GOpenSpeed.Name = "comboBox_GOpenSpeed";
            this.comboBox_GOpenSpeed.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GOpenSpeed.TabIndex = 659;
            // 
            // numericUpDown_RLineBlankStrength
            // 
            this.numericUpDown_RLineBlankStrength.Location = new System.Drawing.Point(191, 214);
            this.numericUpDown_RLineBlankStrength.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLineBlankStrength.Name = "numericUpDown_RLineBlankStrength";
            this.numericUpDown_RLineBlankStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLineBlankStrength.TabIndex = 634;
            // 
            // label_ConstantCurrentInflectionPoint
            // 
            this.label_ConstantCurrentInflectionPoint.AutoEllipsis = true;
            this.label_ConstantCurrentInflectionPoint.Location = new System.Drawing.Point(15, 741);
            this.label_ConstantCurrentInflectionPoint.Name = "label_ConstantCurrentInflectionPoint";
            this.label_ConstantCurrentInflectionPoint.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantCurrentInflectionPoint.TabIndex = 647;
            this.label_ConstantCurrentInflectionPoint.Text = "恒流拐点：";
            this.label_ConstantCurrentInflectionPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RCouplingRangeAdjust
            // 
            this.numericUpDown_RCouplingRangeAdjust.Location = new System.Drawing.Point(191, 324);
            this.numericUpDown_RCouplingRangeAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCouplingRangeAdjust.Name = "numericUpDown_RCouplingRangeAdjust";
            this.numericUpDown_RCouplingRangeAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCouplingRangeAdjust.TabIndex = 659;
            // 
            // comboBox_BOpenSpeed
            // 
            this.comboBox_BOpenSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpenSpeed.FormattingEnabled = true;
            this.comboBox_BOpenSpeed.Location = new System.Drawing.Point(490, 688);
            this.comboBox_BOpenSpeed.Name = "comboBox_BOpenSpeed";
            this.comboBox_BOpenSpeed.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOpenSpeed.TabIndex = 664;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(576, 191);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 449;
            this.label9.Text = "（0~1）";
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(191, 715);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCurrentGear.TabIndex = 657;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(576, 299);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 654;
            this.label3.Text = "（0~3）";
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(15, 715);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentGear.TabIndex = 650;
            this.label_CurrentGear.Text = "电流档位：";
            this.label_CurrentGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshplay
            // 
            this.label_LowAshplay.AutoEllipsis = true;
            this.label_LowAshplay.Location = new System.Drawing.Point(15, 128);
            this.label_LowAshplay.Name = "label_LowAshplay";
            this.label_LowAshplay.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshplay.TabIndex = 685;
            this.label_LowAshplay.Text = "低灰打撒模式:";
            this.label_LowAshplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BCouplingStrengthAdjust
            // 
            this.numericUpDown_BCouplingStrengthAdjust.Location = new System.Drawing.Point(490, 295);
            this.numericUpDown_BCouplingStrengthAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCouplingStrengthAdjust.Name = "numericUpDown_BCouplingStrengthAdjust";
            this.numericUpDown_BCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCouplingStrengthAdjust.TabIndex = 653;
            // 
            // label_ScanMode
            // 
            this.label_ScanMode.AutoEllipsis = true;
            this.label_ScanMode.Location = new System.Drawing.Point(15, 663);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(127, 23);
            this.label_ScanMode.TabIndex = 651;
            this.label_ScanMode.Text = "扫描模式：";
            this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GLineEliminationLength
            // 
            this.numericUpDown_GLineEliminationLength.Location = new System.Drawing.Point(341, 187);
            this.numericUpDown_GLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GLineEliminationLength.Name = "numericUpDown_GLineEliminationLength";
            this.numericUpDown_GLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLineEliminationLength.TabIndex = 423;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(341, 715);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GCurrentGear.TabIndex = 663;
            // 
            // label_OpenSpeed
            // 
            this.label_OpenSpeed.AutoEllipsis = true;
            this.label_OpenSpeed.Location = new System.Drawing.Point(15, 689);
            this.label_OpenSpeed.Name = "label_OpenSpeed";
            this.label_OpenSpeed.Size = new System.Drawing.Size(127, 23);
            this.label_OpenSpeed.TabIndex = 646;
            this.label_OpenSpeed.Text = "打开速度：";
            this.label_OpenSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RLineEliminationLength
            // 
            this.numericUpDown_RLineEliminationLength.Location = new System.Drawing.Point(191, 187);
            this.numericUpDown_RLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RLineEliminationLength.Name = "numericUpDown_RLineEliminationLength";
            this.numericUpDown_RLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLineEliminationLength.TabIndex = 422;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(341, 741);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 662;
            // 
            // numericUpDown_GCouplingStrengthAdjust
            // 
            this.numericUpDown_GCouplingStrengthAdjust.Location = new System.Drawing.Point(341, 298);
            this.numericUpDown_GCouplingStrengthAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCouplingStrengthAdjust.Name = "numericUpDown_GCouplingStrengthAdjust";
            this.numericUpDown_GCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCouplingStrengthAdjust.TabIndex = 652;
            // 
            // comboBox_GScanMode
            // 
            this.comboBox_GScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GScanMode.FormattingEnabled = true;
            this.comboBox_GScanMode.Location = new System.Drawing.Point(341, 663);
            this.comboBox_GScanMode.Name = "comboBox_GScanMode";
            this.comboBox_GScanMode.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GScanMode.TabIndex = 660;
            // 
            // label_LineEliminationLength
            // 
            this.label_LineEliminationLength.AutoEllipsis = true;
            this.label_LineEliminationLength.Location = new System.Drawing.Point(15, 186);
            this.label_LineEliminationLength.Name = "label_LineEliminationLength";
            this.label_LineEliminationLength.Size = new System.Drawing.Size(127, 23);
            this.label_LineEliminationLength.TabIndex = 421;
            this.label_LineEliminationLength.Text = "列消隐时长:";
            this.label_LineEliminationLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(191, 741);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 652;
            // 
            // numericUpDown_RCouplingStrengthAdjust
            // 
            this.numericUpDown_RCouplingStrengthAdjust.Location = new System.Drawing.Point(191, 297);
            this.numericUpDown_RCouplingStrengthAdjust.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCouplingStrengthAdjust.Name = "numericUpDown_RCouplingStrengthAdjust";
            this.numericUpDown_RCouplingStrengthAdjust.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCouplingStrengthAdjust.TabIndex = 651;
            // 
            // label_DataExportSetting
            // 
            this.label_DataExportSetting.AutoEllipsis = true;
            this.label_DataExportSetting.Location = new System.Drawing.Point(15, 636);
            this.label_DataExportSetting.Name = "label_DataExportSetting";
            this.label_DataExportSetting.Size = new System.Drawing.Size(127, 23);
            this.label_DataExportSetting.TabIndex = 648;
            this.label_DataExportSetting.Text = "数据输出：";
            this.label_DataExportSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BCouplingOptimizationEn
            // 
            this.checkBox_BCouplingOptimizationEn.AutoEllipsis = true;
            this.checkBox_BCouplingOptimizationEn.Location = new System.Drawing.Point(490, 241);
            this.checkBox_BCouplingOptimizationEn.Name = "checkBox_BCouplingOptimizationEn";
            this.checkBox_BCouplingOptimizationEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BCouplingOptimizationEn.TabIndex = 376;
            this.checkBox_BCouplingOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // label_CouplingStrengthAdjust
            // 
            this.label_CouplingStrengthAdjust.AutoEllipsis = true;
            this.label_CouplingStrengthAdjust.Location = new System.Drawing.Point(15, 295);
            this.label_CouplingStrengthAdjust.Name = "label_CouplingStrengthAdjust";
            this.label_CouplingStrengthAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingStrengthAdjust.TabIndex = 470;
            this.label_CouplingStrengthAdjust.Text = "耦合强度调整:";
            this.label_CouplingStrengthAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BScanMode
            // 
            this.comboBox_BScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BScanMode.FormattingEnabled = true;
            this.comboBox_BScanMode.Location = new System.Drawing.Point(490, 662);
            this.comboBox_BScanMode.Name = "comboBox_BScanMode";
            this.comboBox_BScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BScanMode.TabIndex = 665;
            // 
            // comboBox_RDataOutput
            // 
            this.comboBox_RDataOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RDataOutput.FormattingEnabled = true;
            this.comboBox_RDataOutput.Location = new System.Drawing.Point(191, 636);
            this.comboBox_RDataOutput.Name = "comboBox_RDataOutput";
            this.comboBox_RDataOutput.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RDataOutput.TabIndex = 654;
            // 
            // label_LineBlankStrength
            // 
            this.label_LineBlankStrength.AutoEllipsis = true;
            this.label_LineBlankStrength.Location = new System.Drawing.Point(15, 217);
            this.label_LineBlankStrength.Name = "label_LineBlankStrength";
            this.label_LineBlankStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LineBlankStrength.TabIndex = 357;
            this.label_LineBlankStrength.Text = "列消隐强度调整:";
            this.label_LineBlankStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RScanMode
            // 
            this.comboBox_RScanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RScanMode.FormattingEnabled = true;
            this.comboBox_RScanMode.Location = new System.Drawing.Point(191, 663);
            this.comboBox_RScanMode.Name = "comboBox_RScanMode";
            this.comboBox_RScanMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RScanMode.TabIndex = 656;
            // 
            // label_CouplingRangeAdjust
            // 
            this.label_CouplingRangeAdjust.AutoEllipsis = true;
            this.label_CouplingRangeAdjust.Location = new System.Drawing.Point(15, 319);
            this.label_CouplingRangeAdjust.Name = "label_CouplingRangeAdjust";
            this.label_CouplingRangeAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingRangeAdjust.TabIndex = 381;
            this.label_CouplingRangeAdjust.Text = "耦合范围调整:";
            this.label_CouplingRangeAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            this.checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(490, 551);
            this.checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            this.checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynamicEnergySavingEn.TabIndex = 416;
            this.checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            this.checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(341, 551);
            this.checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            this.checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynamicEnergySavingEn.TabIndex = 415;
            this.checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_Delay0
            // 
            this.label_Delay0.AutoEllipsis = true;
            this.label_Delay0.Location = new System.Drawing.Point(15, 767);
            this.label_Delay0.Name = "label_Delay0";
            this.label_Delay0.Size = new System.Drawing.Size(127, 23);
            this.label_Delay0.TabIndex = 649;
            this.label_Delay0.Text = "Delay0：";
            this.label_Delay0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            this.checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(191, 551);
            this.checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            this.checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynamicEnergySavingEn.TabIndex = 414;
            this.checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(15, 551);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySavingEn.TabIndex = 413;
            this.label_DynamicEnergySavingEn.Text = "动态节能:";
            this.label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLineEliminationLength
            // 
            this.numericUpDown_BLineEliminationLength.Location = new System.Drawing.Point(490, 187);
            this.numericUpDown_BLineEliminationLength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BLineEliminationLength.Name = "numericUpDown_BLineEliminationLength";
            this.numericUpDown_BLineEliminationLength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLineEliminationLength.TabIndex = 424;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(490, 740);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 666;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(576, 385);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 724;
            this.label22.Text = "（0~1）";
            // 
            // comboBox_BCouplingOptimizationMode
            // 
            this.comboBox_BCouplingOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCouplingOptimizationMode.FormattingEnabled = true;
            this.comboBox_BCouplingOptimizationMode.Location = new System.Drawing.Point(490, 269);
            this.comboBox_BCouplingOptimizationMode.Name = "comboBox_BCouplingOptimizationMode";
            this.comboBox_BCouplingOptimizationMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BCouplingOptimizationMode.TabIndex = 653;
            // 
            // comboBox_GCouplingOptimizationMode
            // 
            this.comboBox_GCouplingOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCouplingOptimizationMode.FormattingEnabled = true;
            this.comboBox_GCouplingOptimizationMode.Location = new System.Drawing.Point(341, 269);
            this.comboBox_GCouplingOptimizationMode.Name = "comboBox_GCouplingOptimizationMode";
            this.comboBox_GCouplingOptimizationMode.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GCouplingOptimizationMode.TabIndex = 651;
            // 
            // comboBox_RCouplingOptimizationMode
            // 
            this.comboBox_RCouplingOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCouplingOptimizationMode.FormattingEnabled = true;
            this.comboBox_RCouplingOptimizationMode.Location = new System.Drawing.Point(191, 273);
            this.comboBox_RCouplingOptimizationMode.Name = "comboBox_RCouplingOptimizationMode";
            this.comboBox_RCouplingOptimizationMode.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCouplingOptimizationMode.TabIndex = 649;
            // 
            // numericUpDown_GLowAshPaySetting
            // 
            this.numericUpDown_GLowAshPaySetting.Location = new System.Drawing.Point(341, 105);
            this.numericUpDown_GLowAshPaySetting.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowAshPaySetting.Name = "numericUpDown_GLowAshPaySetting";
            this.numericUpDown_GLowAshPaySetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshPaySetting.TabIndex = 732;
            // 
            // label_LowsGraysa
            // 
            this.label_LowsGraysa.AutoSize = true;
            this.label_LowsGraysa.Location = new System.Drawing.Point(576, 106);
            this.label_LowsGraysa.Name = "label_LowsGraysa";
            this.label_LowsGraysa.Size = new System.Drawing.Size(47, 12);
            this.label_LowsGraysa.TabIndex = 731;
            this.label_LowsGraysa.Text = "（0~7）";
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(15, 270);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationEnModel.TabIndex = 647;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式：";
            this.label_CouplingOptimizationEnModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowAshPaySetting
            // 
            this.numericUpDown_BLowAshPaySetting.Location = new System.Drawing.Point(490, 104);
            this.numericUpDown_BLowAshPaySetting.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowAshPaySetting.Name = "numericUpDown_BLowAshPaySetting";
            this.numericUpDown_BLowAshPaySetting.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshPaySetting.TabIndex = 733;
            // 
            // comboBox_GOpenCheckThresholdValue
            // 
            this.comboBox_GOpenCheckThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpenCheckThresholdValue.FormattingEnabled = true;
            this.comboBox_GOpenCheckThresholdValue.Location = new System.Drawing.Point(341, 524);
            this.comboBox_GOpenCheckThresholdValue.Name = "comboBox_GOpenCheckThresholdValue";
            this.comboBox_GOpenCheckThresholdValue.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GOpenCheckThresholdValue.TabIndex = 650;
            // 
            // comboBox_BDataOutput
            // 
            this.comboBox_BDataOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BDataOutput.FormattingEnabled = true;
            this.comboBox_BDataOutput.Location = new System.Drawing.Point(490, 635);
            this.comboBox_BDataOutput.Name = "comboBox_BDataOutput";
            this.comboBox_BDataOutput.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BDataOutput.TabIndex = 669;
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(15, 521);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDetectionVoltage.TabIndex = 646;
            this.label_OpenDetectionVoltage.Text = "开路检测阈值：";
            this.label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ROpenCheckThresholdValue
            // 
            this.comboBox_ROpenCheckThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpenCheckThresholdValue.FormattingEnabled = true;
            this.comboBox_ROpenCheckThresholdValue.Location = new System.Drawing.Point(191, 524);
            this.comboBox_ROpenCheckThresholdValue.Name = "comboBox_ROpenCheckThresholdValue";
            this.comboBox_ROpenCheckThresholdValue.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROpenCheckThresholdValue.TabIndex = 648;
            // 
            // checkBox_ResetSoft
            // 
            this.checkBox_ResetSoft.AutoEllipsis = true;
            this.checkBox_ResetSoft.Location = new System.Drawing.Point(17, 793);
            this.checkBox_ResetSoft.Name = "checkBox_ResetSoft";
            this.checkBox_ResetSoft.Size = new System.Drawing.Size(168, 23);
            this.checkBox_ResetSoft.TabIndex = 736;
            this.checkBox_ResetSoft.Text = "软复位";
            this.checkBox_ResetSoft.UseVisualStyleBackColor = true;
            this.checkBox_ResetSoft.CheckedChanged += new System.EventHandler(this.CheckBox_ResetSoft_CheckedChanged);
            // 
            // comboBox_BOpenCheckThresholdValue
            // 
            this.comboBox_BOpenCheckThresholdValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpenCheckThresholdValue.FormattingEnabled = true;
            this.comboBox_BOpenCheckThresholdValue.Location = new System.Drawing.Point(490, 524);
            this.comboBox_BOpenCheckThresholdValue.Name = "comboBox_BOpenCheckThresholdValue";
            this.comboBox_BOpenCheckThresholdValue.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOpenCheckThresholdValue.TabIndex = 652;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.comboBox_BOpenCheckThresholdValue);
            this.panel_Normal.Controls.Add(this.checkBox_ResetSoft);
            this.panel_Normal.Controls.Add(this.comboBox_ROpenCheckThresholdValue);
            this.panel_Normal.Controls.Add(this.label_OpenDetectionVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_BDataOutput);
            this.panel_Normal.Controls.Add(this.comboBox_GOpenCheckThresholdValue);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshPaySetting);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrengthRange);
            this.panel_Normal.Controls.Add(this.label_LowsGraysa);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshPaySetting);
            this.panel_Normal.Controls.Add(this.comboBox_RCouplingOptimizationMode);
            this.panel_Normal.Controls.Add(this.comboBox_GCouplingOptimizationMode);
            this.panel_Normal.Controls.Add(this.comboBox_BCouplingOptimizationMode);
            this.panel_Normal.Controls.Add(this.label22);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLineEliminationLength);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_Delay0);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_CouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_RScanMode);
            this.panel_Normal.Controls.Add(this.label_LineBlankStrength);
            this.panel_Normal.Controls.Add(this.comboBox_RDataOutput);
            this.panel_Normal.Controls.Add(this.comboBox_BScanMode);
            this.panel_Normal.Controls.Add(this.label_CouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_BCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.label_DataExportSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_LineEliminationLength);
            this.panel_Normal.Controls.Add(this.comboBox_GScanMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLineEliminationLength);
            this.panel_Normal.Controls.Add(this.label_OpenSpeed);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLineEliminationLength);
            this.panel_Normal.Controls.Add(this.label_ScanMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingStrengthAdjust);
            this.panel_Normal.Controls.Add(this.label_LowAshplay);
            this.panel_Normal.Controls.Add(this.label_CurrentGear);
            this.panel_Normal.Controls.Add(this.label3);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label9);
            this.panel_Normal.Controls.Add(this.comboBox_BOpenSpeed);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.label_ConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLineBlankStrength);
            this.panel_Normal.Controls.Add(this.comboBox_GOpenSpeed);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_GDataOutput);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLineBlankStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingRangeAdjust);
            this.panel_Normal.Controls.Add(this.comboBox_ROpenSpeed);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization);
            this.panel_Normal.Controls.Add(this.label12);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLineBlankStrength);
            this.panel_Normal.Controls.Add(this.label_LineBlankStrengthValue);
            this.panel_Normal.Controls.Add(this.numericUpDown_BPerDriverMode);
            this.panel_Normal.Controls.Add(this.checkBox_RCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.checkBox_GCouplingOptimizationEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshplay);
            this.panel_Normal.Controls.Add(this.label15);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshPaySetting);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshplay);
            this.panel_Normal.Controls.Add(this.label_LowAshPaySetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshplay);
            this.panel_Normal.Controls.Add(this.numericUpDown_GPerDriverMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_RPerDriverMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_BDelay0);
            this.panel_Normal.Controls.Add(this.numericUpDown_BWakeUpSet);
            this.panel_Normal.Controls.Add(this.numericUpDown_GDelay0);
            this.panel_Normal.Controls.Add(this.numericUpDown_GWakeUpSet);
            this.panel_Normal.Controls.Add(this.numericUpDown_RDelay0);
            this.panel_Normal.Controls.Add(this.label21);
            this.panel_Normal.Controls.Add(this.numericUpDown_RWakeUpSet);
            this.panel_Normal.Controls.Add(this.checkBox_BDynaClock);
            this.panel_Normal.Controls.Add(this.checkBox_GDynaClock);
            this.panel_Normal.Controls.Add(this.checkBox_RDynaClock);
            this.panel_Normal.Controls.Add(this.label_DynaClock);
            this.panel_Normal.Controls.Add(this.numericUpDown_BOpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_GOpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.label8);
            this.panel_Normal.Controls.Add(this.numericUpDown_ROpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.checkBox_BOpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GOpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.checkBox_ROpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.label_OpenDynamicTestEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BOpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GOpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_ROpenProtectEnable);
            this.panel_Normal.Controls.Add(this.label_OpenProtectEnable);
            this.panel_Normal.Controls.Add(this.label_OpenTestPointAdjust);
            this.panel_Normal.Controls.Add(this.label_WakeUpSet);
            this.panel_Normal.Controls.Add(this.label10);
            this.panel_Normal.Controls.Add(this.label4);
            this.panel_Normal.Controls.Add(this.label_PerDriverMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_BPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_GPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_RPerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.label_PerDriverTimeSetting);
            this.panel_Normal.Controls.Add(this.checkBox_BPerDriverEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GPerDriverEnable);
            this.panel_Normal.Controls.Add(this.checkBox_RPerDriverEnable);
            this.panel_Normal.Controls.Add(this.label_PerDriverEnable);
            this.panel_Normal.Controls.Add(this.checkBox_BLineBlankStrengthModel);
            this.panel_Normal.Controls.Add(this.checkBox_GLineBlankStrengthModel);
            this.panel_Normal.Controls.Add(this.checkBox_RLineBlankStrengthModel);
            this.panel_Normal.Controls.Add(this.label_LineBlankEnhanceModeEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(3, 3);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(691, 491);
            this.panel_Normal.TabIndex = 219;
            // 
            // numericUpDown_BLowGrayCompsentionStrength
            // 
            this.numericUpDown_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(490, 77);
            this.numericUpDown_BLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompsentionStrength.Name = "numericUpDown_BLowGrayCompsentionStrength";
            this.numericUpDown_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowGrayCompsentionStrength.TabIndex = 733;
            // 
            // label_LowGrayCompsentionStrengthRange
            // 
            this.label_LowGrayCompsentionStrengthRange.AutoSize = true;
            this.label_LowGrayCompsentionStrengthRange.Location = new System.Drawing.Point(576, 79);
            this.label_LowGrayCompsentionStrengthRange.Name = "label_LowGrayCompsentionStrengthRange";
            this.label_LowGrayCompsentionStrengthRange.Size = new System.Drawing.Size(53, 12);
            this.label_LowGrayCompsentionStrengthRange.TabIndex = 731;
            this.label_LowGrayCompsentionStrengthRange.Text = "（0~31）";
            // 
            // numericUpDown_GLowGrayCompsentionStrength
            // 
            this.numericUpDown_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(341, 78);
            this.numericUpDown_GLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompsentionStrength.Name = "numericUpDown_GLowGrayCompsentionStrength";
            this.numericUpDown_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowGrayCompsentionStrength.TabIndex = 732;
            // 
            // numericUpDown_RLowGrayCompsentionStrength
            // 
            this.numericUpDown_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(191, 77);
            this.numericUpDown_RLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompsentionStrength.Name = "numericUpDown_RLowGrayCompsentionStrength";
            this.numericUpDown_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowGrayCompsentionStrength.TabIndex = 730;
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(15, 72);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 729;
            this.label_LowGrayCompsentionStrength.Text = "低灰补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BDelay0
            // 
            this.numericUpDown_BDelay0.Location = new System.Drawing.Point(490, 766);
            this.numericUpDown_BDelay0.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BDelay0.Name = "numericUpDown_BDelay0";
            this.numericUpDown_BDelay0.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BDelay0.TabIndex = 720;
            // 
            // numericUpDown_GDelay0
            // 
            this.numericUpDown_GDelay0.Location = new System.Drawing.Point(341, 767);
            this.numericUpDown_GDelay0.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GDelay0.Name = "numericUpDown_GDelay0";
            this.numericUpDown_GDelay0.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GDelay0.TabIndex = 719;
            // 
            // numericUpDown_RDelay0
            // 
            this.numericUpDown_RDelay0.Location = new System.Drawing.Point(191, 767);
            this.numericUpDown_RDelay0.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RDelay0.Name = "numericUpDown_RDelay0";
            this.numericUpDown_RDelay0.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RDelay0.TabIndex = 717;
            // 
            // UC_CFD465AExtend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_Advances);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.crystalButton_setDefineValues);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Sends);
            this.Name = "UC_CFD465AExtend";
            this.Size = new System.Drawing.Size(1386, 722);
            this.Load += new System.EventHandler(this.UC_CFD465AExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverTimeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenTestPointAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenTestPointAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenTestPointAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWakeUpSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWakeUpSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWakeUpSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RPerDriverMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GPerDriverMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshPaySetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BPerDriverMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineBlankStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingRangeAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineBlankStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingRangeAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineBlankStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingRangeAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingStrengthAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingStrengthAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingStrengthAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLineEliminationLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshPaySetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshPaySetting)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDelay0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDelay0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDelay0)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Expert;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg5;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg4;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg1;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg2;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg3;
        private Nova.Control.CrystalButton crystalButton_setDefineValues;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Sends;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private Nova.Control.CrystalButton crystalButton_Advances;
        private System.Windows.Forms.Label labelR;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LineBlankEnhanceModeEn;
        private System.Windows.Forms.CheckBox checkBox_RLineBlankStrengthModel;
        private System.Windows.Forms.CheckBox checkBox_GLineBlankStrengthModel;
        private System.Windows.Forms.CheckBox checkBox_BLineBlankStrengthModel;
        private System.Windows.Forms.Label label_PerDriverEnable;
        private System.Windows.Forms.CheckBox checkBox_RPerDriverEnable;
        private System.Windows.Forms.CheckBox checkBox_GPerDriverEnable;
        private System.Windows.Forms.CheckBox checkBox_BPerDriverEnable;
        private System.Windows.Forms.Label label_PerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPerDriverTimeSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_BPerDriverTimeSetting;
        private System.Windows.Forms.Label label_PerDriverMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_WakeUpSet;
        private System.Windows.Forms.Label label_OpenTestPointAdjust;
        private System.Windows.Forms.Label label_OpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_ROpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_GOpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_BOpenProtectEnable;
        private System.Windows.Forms.Label label_OpenDynamicTestEnable;
        private System.Windows.Forms.CheckBox checkBox_ROpenDynamicTestEnable;
        private System.Windows.Forms.CheckBox checkBox_GOpenDynamicTestEnable;
        private System.Windows.Forms.CheckBox checkBox_BOpenDynamicTestEnable;
        private System.Windows.Forms.NumericUpDown numericUpDown_ROpenTestPointAdjust;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDown_GOpenTestPointAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_BOpenTestPointAdjust;
        private System.Windows.Forms.Label label_DynaClock;
        private System.Windows.Forms.CheckBox checkBox_RDynaClock;
        private System.Windows.Forms.CheckBox checkBox_GDynaClock;
        private System.Windows.Forms.CheckBox checkBox_BDynaClock;
        private System.Windows.Forms.NumericUpDown numericUpDown_RWakeUpSet;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numericUpDown_GWakeUpSet;
        private System.Windows.Forms.NumericUpDown numericUpDown_BWakeUpSet;
        private System.Windows.Forms.NumericUpDown numericUpDown_RPerDriverMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GPerDriverMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshplay;
        private System.Windows.Forms.Label label_LowAshPaySetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshplay;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshPaySetting;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshplay;
        private System.Windows.Forms.CheckBox checkBox_GCouplingOptimizationEn;
        private System.Windows.Forms.CheckBox checkBox_RCouplingOptimizationEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_BPerDriverMode;
        private System.Windows.Forms.Label label_LineBlankStrengthValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLineBlankStrength;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label_CouplingOptimization;
        private Nova.Control.ComboBoxWithTooltip comboBox_ROpenSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingRangeAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_BCurrentGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLineBlankStrength;
        private Nova.Control.ComboBoxWithTooltip comboBox_GDataOutput;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingRangeAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_GOpenSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLineBlankStrength;
        private System.Windows.Forms.Label label_ConstantCurrentInflectionPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingRangeAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_BOpenSpeed;
        private System.Windows.Forms.Label label9;
        private Nova.Control.ComboBoxWithTooltip comboBox_RCurrentGear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.Label label_LowAshplay;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingStrengthAdjust;
        private System.Windows.Forms.Label label_ScanMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLineEliminationLength;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCurrentGear;
        private System.Windows.Forms.Label label_OpenSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLineEliminationLength;
        private Nova.Control.ComboBoxWithTooltip comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingStrengthAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_GScanMode;
        private System.Windows.Forms.Label label_LineEliminationLength;
        private Nova.Control.ComboBoxWithTooltip comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingStrengthAdjust;
        private System.Windows.Forms.Label label_DataExportSetting;
        private System.Windows.Forms.CheckBox checkBox_BCouplingOptimizationEn;
        private System.Windows.Forms.Label label_CouplingStrengthAdjust;
        private Nova.Control.ComboBoxWithTooltip comboBox_BScanMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_RDataOutput;
        private System.Windows.Forms.Label label_LineBlankStrength;
        private Nova.Control.ComboBoxWithTooltip comboBox_RScanMode;
        private System.Windows.Forms.Label label_CouplingRangeAdjust;
        private System.Windows.Forms.CheckBox checkBox_BDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_GDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_Delay0;
        private System.Windows.Forms.CheckBox checkBox_RDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_DynamicEnergySavingEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLineEliminationLength;
        private Nova.Control.ComboBoxWithTooltip comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label22;
        private Nova.Control.ComboBoxWithTooltip comboBox_BCouplingOptimizationMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCouplingOptimizationMode;
        private Nova.Control.ComboBoxWithTooltip comboBox_RCouplingOptimizationMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshPaySetting;
        private System.Windows.Forms.Label label_LowsGraysa;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshPaySetting;
        private Nova.Control.ComboBoxWithTooltip comboBox_GOpenCheckThresholdValue;
        private Nova.Control.ComboBoxWithTooltip comboBox_BDataOutput;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        private Nova.Control.ComboBoxWithTooltip comboBox_ROpenCheckThresholdValue;
        private System.Windows.Forms.CheckBox checkBox_ResetSoft;
        private Nova.Control.ComboBoxWithTooltip comboBox_BOpenCheckThresholdValue;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDelay0;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDelay0;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDelay0;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrengthRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
    }
}
