namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CFD455JExtend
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg4 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg5 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg6 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.comboBox_BPWMStartSeting = new System.Windows.Forms.ComboBox();
            this.comboBox_GPWMStartSeting = new System.Windows.Forms.ComboBox();
            this.comboBox_RPWMStartSeting = new System.Windows.Forms.ComboBox();
            this.label_PWMStartSeting = new System.Windows.Forms.Label();
            this.comboBox_LowAshEnhanceUniformityB = new System.Windows.Forms.ComboBox();
            this.comboBox_LowAshEnhanceUniformityG = new System.Windows.Forms.ComboBox();
            this.comboBox_LowAshEnhanceUniformityR = new System.Windows.Forms.ComboBox();
            this.comboBox_CompsentionSettingB = new System.Windows.Forms.ComboBox();
            this.comboBox_CompsentionSettingG = new System.Windows.Forms.ComboBox();
            this.comboBox_CompsentionSettingR = new System.Windows.Forms.ComboBox();
            this.label_NumMin0Max31 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayCompsentionStrengthB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionStrengthG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionStrengthR = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.comboBox_CouplingOptimizationTimeB = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationTimeG = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationTimeR = new System.Windows.Forms.ComboBox();
            this.label_CouplingOptimizationTime = new System.Windows.Forms.Label();
            this.comboBox_LowGrayCompsentionTimeB = new System.Windows.Forms.ComboBox();
            this.comboBox_LowGrayCompsentionTimeG = new System.Windows.Forms.ComboBox();
            this.comboBox_LowGrayCompsentionTimeR = new System.Windows.Forms.ComboBox();
            this.label_LowGrayCompsentionTime = new System.Windows.Forms.Label();
            this.comboBox_CouplingBlankModeB = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingBlankModeG = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingBlankModeR = new System.Windows.Forms.ComboBox();
            this.label_CoupledBlankingMode = new System.Windows.Forms.Label();
            this.label_PredriveStrength1 = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationStrengthB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationStrengthG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationStrengthR = new System.Windows.Forms.NumericUpDown();
            this.comboBox_CouplingOptimizationModeB = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationModeG = new System.Windows.Forms.ComboBox();
            this.comboBox_CouplingOptimizationModeR = new System.Windows.Forms.ComboBox();
            this.comboBox_BLineBlankrange = new System.Windows.Forms.ComboBox();
            this.comboBox_GLineBlankrange = new System.Windows.Forms.ComboBox();
            this.comboBox_RLineBlankrange = new System.Windows.Forms.ComboBox();
            this.label_CoupBlankGradeNum = new System.Windows.Forms.Label();
            this.label_WrapBlankGradeNum = new System.Windows.Forms.Label();
            this.checkBox_BScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_GScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_RScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_BCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingBlankingLevel = new System.Windows.Forms.Label();
            this.numericUpDown_BWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.label_ChangeLineBlankingLevel = new System.Windows.Forms.Label();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.label_LowCompsentionSetting = new System.Windows.Forms.Label();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.label_CoupOptimizationStrength = new System.Windows.Forms.Label();
            this.label1_current = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentGear = new System.Windows.Forms.Label();
            this.label_ParityScanningEnable = new System.Windows.Forms.Label();
            this.comboBox_BOpentestVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_GOpentestVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_ROpentestVoltage = new System.Windows.Forms.ComboBox();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.label_ColumnBlankingInterval = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWrapBlankGrade)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg3);
            this.panel_Expert.Controls.Add(this.ChipExtReg4);
            this.panel_Expert.Controls.Add(this.ChipExtReg5);
            this.panel_Expert.Controls.Add(this.ChipExtReg6);
            this.panel_Expert.Location = new System.Drawing.Point(726, 10);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 594);
            this.panel_Expert.TabIndex = 209;
            // 
            // ChipExtReg1
            // 
            this.ChipExtReg1.LimiteLength = 2;
            this.ChipExtReg1.Location = new System.Drawing.Point(24, 16);
            this.ChipExtReg1.Name = "ChipExtReg1";
            this.ChipExtReg1.RegName = "第一组寄存器";
            this.ChipExtReg1.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg1.TabIndex = 0;
            // 
            // ChipExtReg2
            // 
            this.ChipExtReg2.LimiteLength = 2;
            this.ChipExtReg2.Location = new System.Drawing.Point(345, 16);
            this.ChipExtReg2.Name = "ChipExtReg2";
            this.ChipExtReg2.RegName = "第二组寄存器";
            this.ChipExtReg2.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg2.TabIndex = 1;
            // 
            // ChipExtReg3
            // 
            this.ChipExtReg3.LimiteLength = 2;
            this.ChipExtReg3.Location = new System.Drawing.Point(24, 172);
            this.ChipExtReg3.Name = "ChipExtReg3";
            this.ChipExtReg3.RegName = "第三组寄存器";
            this.ChipExtReg3.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg3.TabIndex = 2;
            // 
            // ChipExtReg4
            // 
            this.ChipExtReg4.LimiteLength = 2;
            this.ChipExtReg4.Location = new System.Drawing.Point(345, 172);
            this.ChipExtReg4.Name = "ChipExtReg4";
            this.ChipExtReg4.RegName = "第四组寄存器";
            this.ChipExtReg4.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg4.TabIndex = 3;
            // 
            // ChipExtReg5
            // 
            this.ChipExtReg5.LimiteLength = 2;
            this.ChipExtReg5.Location = new System.Drawing.Point(24, 328);
            this.ChipExtReg5.Name = "ChipExtReg5";
            this.ChipExtReg5.RegName = "第五组寄存器";
            this.ChipExtReg5.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg5.TabIndex = 4;
            // 
            // ChipExtReg6
            // 
            this.ChipExtReg6.LimiteLength = 2;
            this.ChipExtReg6.Location = new System.Drawing.Point(345, 328);
            this.ChipExtReg6.Name = "ChipExtReg6";
            this.ChipExtReg6.RegName = "第六组寄存器";
            this.ChipExtReg6.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg6.TabIndex = 5;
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
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(420, 619);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(16, 619);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(581, 619);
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
            this.panel_Normal.Controls.Add(this.comboBox_BPWMStartSeting);
            this.panel_Normal.Controls.Add(this.comboBox_GPWMStartSeting);
            this.panel_Normal.Controls.Add(this.comboBox_RPWMStartSeting);
            this.panel_Normal.Controls.Add(this.label_PWMStartSeting);
            this.panel_Normal.Controls.Add(this.comboBox_LowAshEnhanceUniformityB);
            this.panel_Normal.Controls.Add(this.comboBox_LowAshEnhanceUniformityG);
            this.panel_Normal.Controls.Add(this.comboBox_LowAshEnhanceUniformityR);
            this.panel_Normal.Controls.Add(this.comboBox_CompsentionSettingB);
            this.panel_Normal.Controls.Add(this.comboBox_CompsentionSettingG);
            this.panel_Normal.Controls.Add(this.comboBox_CompsentionSettingR);
            this.panel_Normal.Controls.Add(this.label_NumMin0Max31);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthR);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeR);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationTime);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeB);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeG);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeR);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionTime);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankModeB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankModeG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankModeR);
            this.panel_Normal.Controls.Add(this.label_CoupledBlankingMode);
            this.panel_Normal.Controls.Add(this.label_PredriveStrength1);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationStrengthB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationStrengthG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationStrengthR);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationModeB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationModeG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationModeR);
            this.panel_Normal.Controls.Add(this.comboBox_BLineBlankrange);
            this.panel_Normal.Controls.Add(this.comboBox_GLineBlankrange);
            this.panel_Normal.Controls.Add(this.comboBox_RLineBlankrange);
            this.panel_Normal.Controls.Add(this.label_CoupBlankGradeNum);
            this.panel_Normal.Controls.Add(this.label_WrapBlankGradeNum);
            this.panel_Normal.Controls.Add(this.checkBox_BScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_GScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_RScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySaving);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.label_CouplingBlankingLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.label_ChangeLineBlankingLevel);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowCompsentionSetting);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Normal.Controls.Add(this.label_CoupOptimizationStrength);
            this.panel_Normal.Controls.Add(this.label1_current);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentGear);
            this.panel_Normal.Controls.Add(this.label_ParityScanningEnable);
            this.panel_Normal.Controls.Add(this.comboBox_BOpentestVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_GOpentestVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_ROpentestVoltage);
            this.panel_Normal.Controls.Add(this.label_OpenDetectionVoltage);
            this.panel_Normal.Controls.Add(this.label_ColumnBlankingInterval);
            this.panel_Normal.Controls.Add(this.label_LowAshUniformity);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(16, 10);
            this.panel_Normal.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(687, 592);
            this.panel_Normal.TabIndex = 213;
            // 
            // comboBox_BPWMStartSeting
            // 
            this.comboBox_BPWMStartSeting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BPWMStartSeting.FormattingEnabled = true;
            this.comboBox_BPWMStartSeting.Location = new System.Drawing.Point(484, 496);
            this.comboBox_BPWMStartSeting.Name = "comboBox_BPWMStartSeting";
            this.comboBox_BPWMStartSeting.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BPWMStartSeting.TabIndex = 838;
            // 
            // comboBox_GPWMStartSeting
            // 
            this.comboBox_GPWMStartSeting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GPWMStartSeting.FormattingEnabled = true;
            this.comboBox_GPWMStartSeting.Location = new System.Drawing.Point(335, 496);
            this.comboBox_GPWMStartSeting.Name = "comboBox_GPWMStartSeting";
            this.comboBox_GPWMStartSeting.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GPWMStartSeting.TabIndex = 837;
            // 
            // comboBox_RPWMStartSeting
            // 
            this.comboBox_RPWMStartSeting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RPWMStartSeting.FormattingEnabled = true;
            this.comboBox_RPWMStartSeting.Location = new System.Drawing.Point(188, 496);
            this.comboBox_RPWMStartSeting.Name = "comboBox_RPWMStartSeting";
            this.comboBox_RPWMStartSeting.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RPWMStartSeting.TabIndex = 836;
            // 
            // label_PWMStartSeting
            // 
            this.label_PWMStartSeting.AutoEllipsis = true;
            this.label_PWMStartSeting.Location = new System.Drawing.Point(21, 496);
            this.label_PWMStartSeting.Name = "label_PWMStartSeting";
            this.label_PWMStartSeting.Size = new System.Drawing.Size(127, 23);
            this.label_PWMStartSeting.TabIndex = 835;
            this.label_PWMStartSeting.Text = "PWM起点设置:";
            this.label_PWMStartSeting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LowAshEnhanceUniformityB
            // 
            this.comboBox_LowAshEnhanceUniformityB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowAshEnhanceUniformityB.FormattingEnabled = true;
            this.comboBox_LowAshEnhanceUniformityB.Location = new System.Drawing.Point(484, 50);
            this.comboBox_LowAshEnhanceUniformityB.Name = "comboBox_LowAshEnhanceUniformityB";
            this.comboBox_LowAshEnhanceUniformityB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowAshEnhanceUniformityB.TabIndex = 834;
            // 
            // comboBox_LowAshEnhanceUniformityG
            // 
            this.comboBox_LowAshEnhanceUniformityG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowAshEnhanceUniformityG.FormattingEnabled = true;
            this.comboBox_LowAshEnhanceUniformityG.Location = new System.Drawing.Point(335, 50);
            this.comboBox_LowAshEnhanceUniformityG.Name = "comboBox_LowAshEnhanceUniformityG";
            this.comboBox_LowAshEnhanceUniformityG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowAshEnhanceUniformityG.TabIndex = 833;
            // 
            // comboBox_LowAshEnhanceUniformityR
            // 
            this.comboBox_LowAshEnhanceUniformityR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowAshEnhanceUniformityR.FormattingEnabled = true;
            this.comboBox_LowAshEnhanceUniformityR.Location = new System.Drawing.Point(188, 50);
            this.comboBox_LowAshEnhanceUniformityR.Name = "comboBox_LowAshEnhanceUniformityR";
            this.comboBox_LowAshEnhanceUniformityR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowAshEnhanceUniformityR.TabIndex = 832;
            // 
            // comboBox_CompsentionSettingB
            // 
            this.comboBox_CompsentionSettingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CompsentionSettingB.FormattingEnabled = true;
            this.comboBox_CompsentionSettingB.Location = new System.Drawing.Point(484, 132);
            this.comboBox_CompsentionSettingB.Name = "comboBox_CompsentionSettingB";
            this.comboBox_CompsentionSettingB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CompsentionSettingB.TabIndex = 831;
            // 
            // comboBox_CompsentionSettingG
            // 
            this.comboBox_CompsentionSettingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CompsentionSettingG.FormattingEnabled = true;
            this.comboBox_CompsentionSettingG.Location = new System.Drawing.Point(335, 132);
            this.comboBox_CompsentionSettingG.Name = "comboBox_CompsentionSettingG";
            this.comboBox_CompsentionSettingG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CompsentionSettingG.TabIndex = 830;
            // 
            // comboBox_CompsentionSettingR
            // 
            this.comboBox_CompsentionSettingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CompsentionSettingR.FormattingEnabled = true;
            this.comboBox_CompsentionSettingR.Location = new System.Drawing.Point(188, 132);
            this.comboBox_CompsentionSettingR.Name = "comboBox_CompsentionSettingR";
            this.comboBox_CompsentionSettingR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CompsentionSettingR.TabIndex = 829;
            // 
            // label_NumMin0Max31
            // 
            this.label_NumMin0Max31.AutoSize = true;
            this.label_NumMin0Max31.Location = new System.Drawing.Point(577, 80);
            this.label_NumMin0Max31.Name = "label_NumMin0Max31";
            this.label_NumMin0Max31.Size = new System.Drawing.Size(53, 12);
            this.label_NumMin0Max31.TabIndex = 828;
            this.label_NumMin0Max31.Text = "（0~31）";
            // 
            // numericUpDown_LowGrayCompsentionStrengthB
            // 
            this.numericUpDown_LowGrayCompsentionStrengthB.Location = new System.Drawing.Point(484, 77);
            this.numericUpDown_LowGrayCompsentionStrengthB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionStrengthB.Name = "numericUpDown_LowGrayCompsentionStrengthB";
            this.numericUpDown_LowGrayCompsentionStrengthB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthB.TabIndex = 827;
            this.numericUpDown_LowGrayCompsentionStrengthB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionStrengthG
            // 
            this.numericUpDown_LowGrayCompsentionStrengthG.Location = new System.Drawing.Point(335, 77);
            this.numericUpDown_LowGrayCompsentionStrengthG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionStrengthG.Name = "numericUpDown_LowGrayCompsentionStrengthG";
            this.numericUpDown_LowGrayCompsentionStrengthG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthG.TabIndex = 826;
            this.numericUpDown_LowGrayCompsentionStrengthG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionStrengthR
            // 
            this.numericUpDown_LowGrayCompsentionStrengthR.Location = new System.Drawing.Point(188, 77);
            this.numericUpDown_LowGrayCompsentionStrengthR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionStrengthR.Name = "numericUpDown_LowGrayCompsentionStrengthR";
            this.numericUpDown_LowGrayCompsentionStrengthR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthR.TabIndex = 825;
            this.numericUpDown_LowGrayCompsentionStrengthR.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.crystalButton_SetConfig.Enabled = false;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(188, 528);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_SetConfig.TabIndex = 824;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(22, 531);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 25);
            this.checkBox_SetConfig.TabIndex = 823;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(13, 559);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            this.uC_ChipCurrentGain1.TabIndex = 214;
            // 
            // comboBox_CouplingOptimizationTimeB
            // 
            this.comboBox_CouplingOptimizationTimeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeB.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeB.Location = new System.Drawing.Point(484, 270);
            this.comboBox_CouplingOptimizationTimeB.Name = "comboBox_CouplingOptimizationTimeB";
            this.comboBox_CouplingOptimizationTimeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeB.TabIndex = 763;
            // 
            // comboBox_CouplingOptimizationTimeG
            // 
            this.comboBox_CouplingOptimizationTimeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeG.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeG.Location = new System.Drawing.Point(335, 270);
            this.comboBox_CouplingOptimizationTimeG.Name = "comboBox_CouplingOptimizationTimeG";
            this.comboBox_CouplingOptimizationTimeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeG.TabIndex = 762;
            // 
            // comboBox_CouplingOptimizationTimeR
            // 
            this.comboBox_CouplingOptimizationTimeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeR.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeR.Location = new System.Drawing.Point(188, 270);
            this.comboBox_CouplingOptimizationTimeR.Name = "comboBox_CouplingOptimizationTimeR";
            this.comboBox_CouplingOptimizationTimeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeR.TabIndex = 761;
            // 
            // label_CouplingOptimizationTime
            // 
            this.label_CouplingOptimizationTime.AutoEllipsis = true;
            this.label_CouplingOptimizationTime.Location = new System.Drawing.Point(19, 268);
            this.label_CouplingOptimizationTime.Name = "label_CouplingOptimizationTime";
            this.label_CouplingOptimizationTime.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationTime.TabIndex = 760;
            this.label_CouplingOptimizationTime.Text = "耦合优化时长:";
            this.label_CouplingOptimizationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LowGrayCompsentionTimeB
            // 
            this.comboBox_LowGrayCompsentionTimeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeB.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeB.Location = new System.Drawing.Point(484, 105);
            this.comboBox_LowGrayCompsentionTimeB.Name = "comboBox_LowGrayCompsentionTimeB";
            this.comboBox_LowGrayCompsentionTimeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeB.TabIndex = 759;
            // 
            // comboBox_LowGrayCompsentionTimeG
            // 
            this.comboBox_LowGrayCompsentionTimeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeG.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeG.Location = new System.Drawing.Point(335, 105);
            this.comboBox_LowGrayCompsentionTimeG.Name = "comboBox_LowGrayCompsentionTimeG";
            this.comboBox_LowGrayCompsentionTimeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeG.TabIndex = 758;
            // 
            // comboBox_LowGrayCompsentionTimeR
            // 
            this.comboBox_LowGrayCompsentionTimeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeR.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeR.Location = new System.Drawing.Point(188, 105);
            this.comboBox_LowGrayCompsentionTimeR.Name = "comboBox_LowGrayCompsentionTimeR";
            this.comboBox_LowGrayCompsentionTimeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeR.TabIndex = 757;
            // 
            // label_LowGrayCompsentionTime
            // 
            this.label_LowGrayCompsentionTime.AutoEllipsis = true;
            this.label_LowGrayCompsentionTime.Location = new System.Drawing.Point(19, 105);
            this.label_LowGrayCompsentionTime.Name = "label_LowGrayCompsentionTime";
            this.label_LowGrayCompsentionTime.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionTime.TabIndex = 756;
            this.label_LowGrayCompsentionTime.Text = "低灰补偿时长:";
            this.label_LowGrayCompsentionTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_CouplingBlankModeB
            // 
            this.comboBox_CouplingBlankModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingBlankModeB.FormattingEnabled = true;
            this.comboBox_CouplingBlankModeB.Location = new System.Drawing.Point(484, 243);
            this.comboBox_CouplingBlankModeB.Name = "comboBox_CouplingBlankModeB";
            this.comboBox_CouplingBlankModeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingBlankModeB.TabIndex = 751;
            // 
            // comboBox_CouplingBlankModeG
            // 
            this.comboBox_CouplingBlankModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingBlankModeG.FormattingEnabled = true;
            this.comboBox_CouplingBlankModeG.Location = new System.Drawing.Point(335, 243);
            this.comboBox_CouplingBlankModeG.Name = "comboBox_CouplingBlankModeG";
            this.comboBox_CouplingBlankModeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingBlankModeG.TabIndex = 750;
            // 
            // comboBox_CouplingBlankModeR
            // 
            this.comboBox_CouplingBlankModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingBlankModeR.FormattingEnabled = true;
            this.comboBox_CouplingBlankModeR.Location = new System.Drawing.Point(188, 243);
            this.comboBox_CouplingBlankModeR.Name = "comboBox_CouplingBlankModeR";
            this.comboBox_CouplingBlankModeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingBlankModeR.TabIndex = 749;
            // 
            // label_CoupledBlankingMode
            // 
            this.label_CoupledBlankingMode.AutoEllipsis = true;
            this.label_CoupledBlankingMode.Location = new System.Drawing.Point(19, 241);
            this.label_CoupledBlankingMode.Name = "label_CoupledBlankingMode";
            this.label_CoupledBlankingMode.Size = new System.Drawing.Size(127, 23);
            this.label_CoupledBlankingMode.TabIndex = 748;
            this.label_CoupledBlankingMode.Text = "耦合消隐模式:";
            this.label_CoupledBlankingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PredriveStrength1
            // 
            this.label_PredriveStrength1.AutoSize = true;
            this.label_PredriveStrength1.Location = new System.Drawing.Point(578, 301);
            this.label_PredriveStrength1.Name = "label_PredriveStrength1";
            this.label_PredriveStrength1.Size = new System.Drawing.Size(53, 12);
            this.label_PredriveStrength1.TabIndex = 747;
            this.label_PredriveStrength1.Text = "（0~31）";
            // 
            // numericUpDown_CouplingOptimizationStrengthB
            // 
            this.numericUpDown_CouplingOptimizationStrengthB.Location = new System.Drawing.Point(484, 297);
            this.numericUpDown_CouplingOptimizationStrengthB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationStrengthB.Name = "numericUpDown_CouplingOptimizationStrengthB";
            this.numericUpDown_CouplingOptimizationStrengthB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationStrengthB.TabIndex = 746;
            this.numericUpDown_CouplingOptimizationStrengthB.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimizationStrengthG
            // 
            this.numericUpDown_CouplingOptimizationStrengthG.Location = new System.Drawing.Point(335, 297);
            this.numericUpDown_CouplingOptimizationStrengthG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationStrengthG.Name = "numericUpDown_CouplingOptimizationStrengthG";
            this.numericUpDown_CouplingOptimizationStrengthG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationStrengthG.TabIndex = 745;
            this.numericUpDown_CouplingOptimizationStrengthG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimizationStrengthR
            // 
            this.numericUpDown_CouplingOptimizationStrengthR.Location = new System.Drawing.Point(188, 297);
            this.numericUpDown_CouplingOptimizationStrengthR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationStrengthR.Name = "numericUpDown_CouplingOptimizationStrengthR";
            this.numericUpDown_CouplingOptimizationStrengthR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationStrengthR.TabIndex = 744;
            this.numericUpDown_CouplingOptimizationStrengthR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBox_CouplingOptimizationModeB
            // 
            this.comboBox_CouplingOptimizationModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModeB.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModeB.Location = new System.Drawing.Point(484, 326);
            this.comboBox_CouplingOptimizationModeB.Name = "comboBox_CouplingOptimizationModeB";
            this.comboBox_CouplingOptimizationModeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationModeB.TabIndex = 719;
            // 
            // comboBox_CouplingOptimizationModeG
            // 
            this.comboBox_CouplingOptimizationModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModeG.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModeG.Location = new System.Drawing.Point(335, 326);
            this.comboBox_CouplingOptimizationModeG.Name = "comboBox_CouplingOptimizationModeG";
            this.comboBox_CouplingOptimizationModeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationModeG.TabIndex = 718;
            // 
            // comboBox_CouplingOptimizationModeR
            // 
            this.comboBox_CouplingOptimizationModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModeR.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModeR.Location = new System.Drawing.Point(188, 326);
            this.comboBox_CouplingOptimizationModeR.Name = "comboBox_CouplingOptimizationModeR";
            this.comboBox_CouplingOptimizationModeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationModeR.TabIndex = 717;
            // 
            // comboBox_BLineBlankrange
            // 
            this.comboBox_BLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLineBlankrange.FormattingEnabled = true;
            this.comboBox_BLineBlankrange.Location = new System.Drawing.Point(484, 159);
            this.comboBox_BLineBlankrange.Name = "comboBox_BLineBlankrange";
            this.comboBox_BLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BLineBlankrange.TabIndex = 716;
            // 
            // comboBox_GLineBlankrange
            // 
            this.comboBox_GLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLineBlankrange.FormattingEnabled = true;
            this.comboBox_GLineBlankrange.Location = new System.Drawing.Point(335, 159);
            this.comboBox_GLineBlankrange.Name = "comboBox_GLineBlankrange";
            this.comboBox_GLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GLineBlankrange.TabIndex = 715;
            // 
            // comboBox_RLineBlankrange
            // 
            this.comboBox_RLineBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLineBlankrange.FormattingEnabled = true;
            this.comboBox_RLineBlankrange.Location = new System.Drawing.Point(188, 159);
            this.comboBox_RLineBlankrange.Name = "comboBox_RLineBlankrange";
            this.comboBox_RLineBlankrange.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RLineBlankrange.TabIndex = 714;
            // 
            // label_CoupBlankGradeNum
            // 
            this.label_CoupBlankGradeNum.AutoSize = true;
            this.label_CoupBlankGradeNum.Location = new System.Drawing.Point(578, 221);
            this.label_CoupBlankGradeNum.Name = "label_CoupBlankGradeNum";
            this.label_CoupBlankGradeNum.Size = new System.Drawing.Size(53, 12);
            this.label_CoupBlankGradeNum.TabIndex = 675;
            this.label_CoupBlankGradeNum.Text = "（0~15）";
            // 
            // label_WrapBlankGradeNum
            // 
            this.label_WrapBlankGradeNum.AutoSize = true;
            this.label_WrapBlankGradeNum.Location = new System.Drawing.Point(578, 190);
            this.label_WrapBlankGradeNum.Name = "label_WrapBlankGradeNum";
            this.label_WrapBlankGradeNum.Size = new System.Drawing.Size(53, 12);
            this.label_WrapBlankGradeNum.TabIndex = 661;
            this.label_WrapBlankGradeNum.Text = "（0~15）";
            // 
            // checkBox_BScanMode
            // 
            this.checkBox_BScanMode.AutoEllipsis = true;
            this.checkBox_BScanMode.Location = new System.Drawing.Point(484, 438);
            this.checkBox_BScanMode.Name = "checkBox_BScanMode";
            this.checkBox_BScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BScanMode.TabIndex = 705;
            this.checkBox_BScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_GScanMode
            // 
            this.checkBox_GScanMode.AutoEllipsis = true;
            this.checkBox_GScanMode.Location = new System.Drawing.Point(335, 438);
            this.checkBox_GScanMode.Name = "checkBox_GScanMode";
            this.checkBox_GScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GScanMode.TabIndex = 704;
            this.checkBox_GScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_RScanMode
            // 
            this.checkBox_RScanMode.AutoEllipsis = true;
            this.checkBox_RScanMode.Location = new System.Drawing.Point(188, 438);
            this.checkBox_RScanMode.Name = "checkBox_RScanMode";
            this.checkBox_RScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RScanMode.TabIndex = 703;
            this.checkBox_RScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            this.checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(484, 408);
            this.checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            this.checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynamicEnergySavingEn.TabIndex = 698;
            this.checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            this.checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(335, 408);
            this.checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            this.checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynamicEnergySavingEn.TabIndex = 697;
            this.checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            this.checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(188, 408);
            this.checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            this.checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynamicEnergySavingEn.TabIndex = 696;
            this.checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySaving
            // 
            this.label_DynamicEnergySaving.AutoEllipsis = true;
            this.label_DynamicEnergySaving.Location = new System.Drawing.Point(19, 408);
            this.label_DynamicEnergySaving.Name = "label_DynamicEnergySaving";
            this.label_DynamicEnergySaving.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySaving.TabIndex = 695;
            this.label_DynamicEnergySaving.Text = "动态节能:";
            this.label_DynamicEnergySaving.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BCoupBlankGrade
            // 
            this.numericUpDown_BCoupBlankGrade.Location = new System.Drawing.Point(484, 215);
            this.numericUpDown_BCoupBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BCoupBlankGrade.Name = "numericUpDown_BCoupBlankGrade";
            this.numericUpDown_BCoupBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCoupBlankGrade.TabIndex = 674;
            this.numericUpDown_BCoupBlankGrade.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GCoupBlankGrade
            // 
            this.numericUpDown_GCoupBlankGrade.Location = new System.Drawing.Point(335, 215);
            this.numericUpDown_GCoupBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GCoupBlankGrade.Name = "numericUpDown_GCoupBlankGrade";
            this.numericUpDown_GCoupBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCoupBlankGrade.TabIndex = 673;
            this.numericUpDown_GCoupBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCoupBlankGrade
            // 
            this.numericUpDown_RCoupBlankGrade.Location = new System.Drawing.Point(188, 215);
            this.numericUpDown_RCoupBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RCoupBlankGrade.Name = "numericUpDown_RCoupBlankGrade";
            this.numericUpDown_RCoupBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCoupBlankGrade.TabIndex = 672;
            this.numericUpDown_RCoupBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CouplingBlankingLevel
            // 
            this.label_CouplingBlankingLevel.AutoEllipsis = true;
            this.label_CouplingBlankingLevel.Location = new System.Drawing.Point(19, 214);
            this.label_CouplingBlankingLevel.Name = "label_CouplingBlankingLevel";
            this.label_CouplingBlankingLevel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingBlankingLevel.TabIndex = 671;
            this.label_CouplingBlankingLevel.Text = "耦合消隐等级:";
            this.label_CouplingBlankingLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BWrapBlankGrade
            // 
            this.numericUpDown_BWrapBlankGrade.Location = new System.Drawing.Point(484, 186);
            this.numericUpDown_BWrapBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BWrapBlankGrade.Name = "numericUpDown_BWrapBlankGrade";
            this.numericUpDown_BWrapBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BWrapBlankGrade.TabIndex = 660;
            this.numericUpDown_BWrapBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GWrapBlankGrade
            // 
            this.numericUpDown_GWrapBlankGrade.Location = new System.Drawing.Point(335, 186);
            this.numericUpDown_GWrapBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GWrapBlankGrade.Name = "numericUpDown_GWrapBlankGrade";
            this.numericUpDown_GWrapBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GWrapBlankGrade.TabIndex = 659;
            this.numericUpDown_GWrapBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RWrapBlankGrade
            // 
            this.numericUpDown_RWrapBlankGrade.Location = new System.Drawing.Point(188, 186);
            this.numericUpDown_RWrapBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RWrapBlankGrade.Name = "numericUpDown_RWrapBlankGrade";
            this.numericUpDown_RWrapBlankGrade.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RWrapBlankGrade.TabIndex = 658;
            this.numericUpDown_RWrapBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ChangeLineBlankingLevel
            // 
            this.label_ChangeLineBlankingLevel.AutoEllipsis = true;
            this.label_ChangeLineBlankingLevel.Location = new System.Drawing.Point(19, 186);
            this.label_ChangeLineBlankingLevel.Name = "label_ChangeLineBlankingLevel";
            this.label_ChangeLineBlankingLevel.Size = new System.Drawing.Size(127, 23);
            this.label_ChangeLineBlankingLevel.TabIndex = 657;
            this.label_ChangeLineBlankingLevel.Text = "换行消隐等级:";
            this.label_ChangeLineBlankingLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(19, 78);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 647;
            this.label_LowGrayCompsentionStrength.Text = "低灰补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowCompsentionSetting
            // 
            this.label_LowCompsentionSetting.AutoEllipsis = true;
            this.label_LowCompsentionSetting.Location = new System.Drawing.Point(19, 132);
            this.label_LowCompsentionSetting.Name = "label_LowCompsentionSetting";
            this.label_LowCompsentionSetting.Size = new System.Drawing.Size(127, 23);
            this.label_LowCompsentionSetting.TabIndex = 462;
            this.label_LowCompsentionSetting.Text = "起灰补偿设置:";
            this.label_LowCompsentionSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(484, 354);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 454;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(335, 354);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 453;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(188, 354);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 452;
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(19, 323);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationEnModel.TabIndex = 437;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式:";
            this.label_CouplingOptimizationEnModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CoupOptimizationStrength
            // 
            this.label_CoupOptimizationStrength.AutoEllipsis = true;
            this.label_CoupOptimizationStrength.Location = new System.Drawing.Point(19, 296);
            this.label_CoupOptimizationStrength.Name = "label_CoupOptimizationStrength";
            this.label_CoupOptimizationStrength.Size = new System.Drawing.Size(127, 23);
            this.label_CoupOptimizationStrength.TabIndex = 425;
            this.label_CoupOptimizationStrength.Text = "耦合优化强度:";
            this.label_CoupOptimizationStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1_current
            // 
            this.label1_current.AutoEllipsis = true;
            this.label1_current.Location = new System.Drawing.Point(19, 351);
            this.label1_current.Name = "label1_current";
            this.label1_current.Size = new System.Drawing.Size(127, 23);
            this.label1_current.TabIndex = 417;
            this.label1_current.Text = "恒流拐点:";
            this.label1_current.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(484, 381);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_BCurrentGear.TabIndex = 400;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(335, 381);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_GCurrentGear.TabIndex = 399;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(188, 381);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_RCurrentGear.TabIndex = 398;
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(19, 378);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentGear.TabIndex = 397;
            this.label_CurrentGear.Text = "电流档位:";
            this.label_CurrentGear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ParityScanningEnable
            // 
            this.label_ParityScanningEnable.AutoEllipsis = true;
            this.label_ParityScanningEnable.Location = new System.Drawing.Point(19, 438);
            this.label_ParityScanningEnable.Name = "label_ParityScanningEnable";
            this.label_ParityScanningEnable.Size = new System.Drawing.Size(127, 23);
            this.label_ParityScanningEnable.TabIndex = 393;
            this.label_ParityScanningEnable.Text = "奇偶扫描:";
            this.label_ParityScanningEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BOpentestVoltage
            // 
            this.comboBox_BOpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpentestVoltage.FormattingEnabled = true;
            this.comboBox_BOpentestVoltage.Location = new System.Drawing.Point(484, 468);
            this.comboBox_BOpentestVoltage.Name = "comboBox_BOpentestVoltage";
            this.comboBox_BOpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BOpentestVoltage.TabIndex = 384;
            // 
            // comboBox_GOpentestVoltage
            // 
            this.comboBox_GOpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpentestVoltage.FormattingEnabled = true;
            this.comboBox_GOpentestVoltage.Location = new System.Drawing.Point(335, 468);
            this.comboBox_GOpentestVoltage.Name = "comboBox_GOpentestVoltage";
            this.comboBox_GOpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GOpentestVoltage.TabIndex = 383;
            // 
            // comboBox_ROpentestVoltage
            // 
            this.comboBox_ROpentestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpentestVoltage.FormattingEnabled = true;
            this.comboBox_ROpentestVoltage.Location = new System.Drawing.Point(188, 468);
            this.comboBox_ROpentestVoltage.Name = "comboBox_ROpentestVoltage";
            this.comboBox_ROpentestVoltage.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ROpentestVoltage.TabIndex = 382;
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(21, 468);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDetectionVoltage.TabIndex = 381;
            this.label_OpenDetectionVoltage.Text = "开路检测电压:";
            this.label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColumnBlankingInterval
            // 
            this.label_ColumnBlankingInterval.AutoEllipsis = true;
            this.label_ColumnBlankingInterval.Location = new System.Drawing.Point(19, 159);
            this.label_ColumnBlankingInterval.Name = "label_ColumnBlankingInterval";
            this.label_ColumnBlankingInterval.Size = new System.Drawing.Size(127, 23);
            this.label_ColumnBlankingInterval.TabIndex = 357;
            this.label_ColumnBlankingInterval.Text = "列消隐区间:";
            this.label_ColumnBlankingInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(19, 49);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshUniformity.TabIndex = 279;
            this.label_LowAshUniformity.Text = "低灰均匀性:";
            this.label_LowAshUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(505, 14);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 215;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.BackColor = System.Drawing.Color.LimeGreen;
            this.labelG.Location = new System.Drawing.Point(355, 14);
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
            this.labelR.Location = new System.Drawing.Point(209, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_CFD455JExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_CFD455JExtend";
            this.Size = new System.Drawing.Size(1400, 663);
            this.Load += new System.EventHandler(this.UC_CFD455JExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationStrengthR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWrapBlankGrade)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_Expert;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg4;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg1;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg2;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg3;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg6;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg ChipExtReg5;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.Label label_CoupOptimizationStrength;
        private System.Windows.Forms.Label label1_current;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.Label label_ParityScanningEnable;
        private System.Windows.Forms.ComboBox comboBox_BOpentestVoltage;
        private System.Windows.Forms.ComboBox comboBox_GOpentestVoltage;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        private System.Windows.Forms.Label label_ColumnBlankingInterval;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_LowCompsentionSetting;
        private System.Windows.Forms.Label label_CoupBlankGradeNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCoupBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCoupBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCoupBlankGrade;
        private System.Windows.Forms.Label label_CouplingBlankingLevel;
        private System.Windows.Forms.Label label_WrapBlankGradeNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_BWrapBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GWrapBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RWrapBlankGrade;
        private System.Windows.Forms.Label label_ChangeLineBlankingLevel;
        private System.Windows.Forms.CheckBox checkBox_BDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_GDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_RDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_DynamicEnergySaving;
        private System.Windows.Forms.ComboBox comboBox_ROpentestVoltage;
        private System.Windows.Forms.CheckBox checkBox_BScanMode;
        private System.Windows.Forms.CheckBox checkBox_GScanMode;
        private System.Windows.Forms.CheckBox checkBox_RScanMode;
        private System.Windows.Forms.ComboBox comboBox_BLineBlankrange;
        private System.Windows.Forms.ComboBox comboBox_GLineBlankrange;
        private System.Windows.Forms.ComboBox comboBox_RLineBlankrange;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationModeB;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationModeG;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationModeR;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationTimeB;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationTimeG;
        private System.Windows.Forms.ComboBox comboBox_CouplingOptimizationTimeR;
        private System.Windows.Forms.Label label_CouplingOptimizationTime;
        private System.Windows.Forms.ComboBox comboBox_LowGrayCompsentionTimeB;
        private System.Windows.Forms.ComboBox comboBox_LowGrayCompsentionTimeG;
        private System.Windows.Forms.ComboBox comboBox_LowGrayCompsentionTimeR;
        private System.Windows.Forms.Label label_LowGrayCompsentionTime;
        private System.Windows.Forms.ComboBox comboBox_CouplingBlankModeB;
        private System.Windows.Forms.ComboBox comboBox_CouplingBlankModeG;
        private System.Windows.Forms.Label label_CoupledBlankingMode;
        private System.Windows.Forms.Label label_PredriveStrength1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationStrengthB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationStrengthG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationStrengthR;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
        private System.Windows.Forms.ComboBox comboBox_CouplingBlankModeR;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthG;
        private System.Windows.Forms.ComboBox comboBox_LowAshEnhanceUniformityB;
        private System.Windows.Forms.ComboBox comboBox_LowAshEnhanceUniformityG;
        private System.Windows.Forms.ComboBox comboBox_LowAshEnhanceUniformityR;
        private System.Windows.Forms.ComboBox comboBox_CompsentionSettingB;
        private System.Windows.Forms.ComboBox comboBox_CompsentionSettingG;
        private System.Windows.Forms.ComboBox comboBox_CompsentionSettingR;
        private System.Windows.Forms.Label label_NumMin0Max31;
        private System.Windows.Forms.ComboBox comboBox_BPWMStartSeting;
        private System.Windows.Forms.ComboBox comboBox_GPWMStartSeting;
        private System.Windows.Forms.ComboBox comboBox_RPWMStartSeting;
        private System.Windows.Forms.Label label_PWMStartSeting;
    }
}
