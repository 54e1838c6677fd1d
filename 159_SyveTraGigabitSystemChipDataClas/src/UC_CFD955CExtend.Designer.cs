namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CFD955CExtend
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
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.label_LowGrayCompsentionStrengthNum = new System.Windows.Forms.Label();
            this.label_CoupOptimizationStrengthNum = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.numericUpDown_BCoupOptimizationStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCoupOptimizationStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCoupOptimizationStrength = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BBlankrange = new System.Windows.Forms.ComboBox();
            this.comboBox_GBlankrange = new System.Windows.Forms.ComboBox();
            this.comboBox_RBlankrange = new System.Windows.Forms.ComboBox();
            this.numericUpDown_BLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BLowGrayCompsentionTime = new System.Windows.Forms.ComboBox();
            this.comboBox_GLowGrayCompsentionTime = new System.Windows.Forms.ComboBox();
            this.comboBox_RLowGrayCompsentionTime = new System.Windows.Forms.ComboBox();
            this.comboBox_BCoupOptimizationMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GCoupOptimizationMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RCoupOptimizationMode = new System.Windows.Forms.ComboBox();
            this.comboBox_BCoupBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GCoupBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_RCoupBlankMode = new System.Windows.Forms.ComboBox();
            this.comboBox_BCoupOptimizationTime = new System.Windows.Forms.ComboBox();
            this.comboBox_GCoupOptimizationTime = new System.Windows.Forms.ComboBox();
            this.comboBox_RCoupOptimizationTime = new System.Windows.Forms.ComboBox();
            this.comboBox_BPWMStartSeting = new System.Windows.Forms.ComboBox();
            this.comboBox_GPWMStartSeting = new System.Windows.Forms.ComboBox();
            this.comboBox_RPWMStartSeting = new System.Windows.Forms.ComboBox();
            this.label_LowCompsentionSettingNum = new System.Windows.Forms.Label();
            this.label_CoupBlankGradeNum = new System.Windows.Forms.Label();
            this.label_WrapBlankGradeNum = new System.Windows.Forms.Label();
            this.label_LowAshEnhanceUniformityNum = new System.Windows.Forms.Label();
            this.numericUpDown_BCompsentionSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCompsentionSetting = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCompsentionSetting = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_GScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_RScanMode = new System.Windows.Forms.CheckBox();
            this.checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationTime = new System.Windows.Forms.Label();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.numericUpDown_BCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCoupBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingBlankingLevel = new System.Windows.Forms.Label();
            this.label_CoupledBlankingMode = new System.Windows.Forms.Label();
            this.label_BlankingInterval = new System.Windows.Forms.Label();
            this.numericUpDown_BWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RWrapBlankGrade = new System.Windows.Forms.NumericUpDown();
            this.label_ChangeLineBlankingLevel = new System.Windows.Forms.Label();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.label_LowGrayCompsentionTime = new System.Windows.Forms.Label();
            this.label_LowCompsentionSetting = new System.Windows.Forms.Label();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label_PWMStartSeting = new System.Windows.Forms.Label();
            this.label_ConstantSettings = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentLowCompsention = new System.Windows.Forms.Label();
            this.label_ParityScanningEnable = new System.Windows.Forms.Label();
            this.comboBox_BOpenTestVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_GOpenTestVoltage = new System.Windows.Forms.ComboBox();
            this.comboBox_ROpenTestVoltage = new System.Windows.Forms.ComboBox();
            this.label_OpenTestVoltage = new System.Windows.Forms.Label();
            this.label_CoupOptimizationStrength = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupOptimizationStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupOptimizationStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupOptimizationStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompsentionSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompsentionSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompsentionSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWrapBlankGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).BeginInit();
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
            this.panel_Expert.Location = new System.Drawing.Point(681, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 625);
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
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrengthNum);
            this.panel_Normal.Controls.Add(this.label_CoupOptimizationStrengthNum);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCoupOptimizationStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCoupOptimizationStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCoupOptimizationStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BBlankrange);
            this.panel_Normal.Controls.Add(this.comboBox_GBlankrange);
            this.panel_Normal.Controls.Add(this.comboBox_RBlankrange);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.comboBox_BLowGrayCompsentionTime);
            this.panel_Normal.Controls.Add(this.comboBox_GLowGrayCompsentionTime);
            this.panel_Normal.Controls.Add(this.comboBox_RLowGrayCompsentionTime);
            this.panel_Normal.Controls.Add(this.comboBox_BCoupOptimizationMode);
            this.panel_Normal.Controls.Add(this.comboBox_GCoupOptimizationMode);
            this.panel_Normal.Controls.Add(this.comboBox_RCoupOptimizationMode);
            this.panel_Normal.Controls.Add(this.comboBox_BCoupBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_GCoupBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_RCoupBlankMode);
            this.panel_Normal.Controls.Add(this.comboBox_BCoupOptimizationTime);
            this.panel_Normal.Controls.Add(this.comboBox_GCoupOptimizationTime);
            this.panel_Normal.Controls.Add(this.comboBox_RCoupOptimizationTime);
            this.panel_Normal.Controls.Add(this.comboBox_BPWMStartSeting);
            this.panel_Normal.Controls.Add(this.comboBox_GPWMStartSeting);
            this.panel_Normal.Controls.Add(this.comboBox_RPWMStartSeting);
            this.panel_Normal.Controls.Add(this.label_LowCompsentionSettingNum);
            this.panel_Normal.Controls.Add(this.label_CoupBlankGradeNum);
            this.panel_Normal.Controls.Add(this.label_WrapBlankGradeNum);
            this.panel_Normal.Controls.Add(this.label_LowAshEnhanceUniformityNum);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCompsentionSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCompsentionSetting);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCompsentionSetting);
            this.panel_Normal.Controls.Add(this.checkBox_BScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_GScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_RScanMode);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationTime);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCoupBlankGrade);
            this.panel_Normal.Controls.Add(this.label_CouplingBlankingLevel);
            this.panel_Normal.Controls.Add(this.label_CoupledBlankingMode);
            this.panel_Normal.Controls.Add(this.label_BlankingInterval);
            this.panel_Normal.Controls.Add(this.numericUpDown_BWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_GWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_RWrapBlankGrade);
            this.panel_Normal.Controls.Add(this.label_ChangeLineBlankingLevel);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionTime);
            this.panel_Normal.Controls.Add(this.label_LowCompsentionSetting);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_PWMStartSeting);
            this.panel_Normal.Controls.Add(this.label_ConstantSettings);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentLowCompsention);
            this.panel_Normal.Controls.Add(this.label_ParityScanningEnable);
            this.panel_Normal.Controls.Add(this.comboBox_BOpenTestVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_GOpenTestVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_ROpenTestVoltage);
            this.panel_Normal.Controls.Add(this.label_OpenTestVoltage);
            this.panel_Normal.Controls.Add(this.label_CoupOptimizationStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshUniformity);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(33, 10);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(642, 455);
            this.panel_Normal.TabIndex = 213;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(189, 467);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_SetConfig.TabIndex = 823;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(18, 472);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 20);
            this.checkBox_SetConfig.TabIndex = 822;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // label_LowGrayCompsentionStrengthNum
            // 
            this.label_LowGrayCompsentionStrengthNum.AutoSize = true;
            this.label_LowGrayCompsentionStrengthNum.Location = new System.Drawing.Point(571, 100);
            this.label_LowGrayCompsentionStrengthNum.Name = "label_LowGrayCompsentionStrengthNum";
            this.label_LowGrayCompsentionStrengthNum.Size = new System.Drawing.Size(53, 12);
            this.label_LowGrayCompsentionStrengthNum.TabIndex = 756;
            this.label_LowGrayCompsentionStrengthNum.Text = "（0~31）";
            // 
            // label_CoupOptimizationStrengthNum
            // 
            this.label_CoupOptimizationStrengthNum.AutoSize = true;
            this.label_CoupOptimizationStrengthNum.Location = new System.Drawing.Point(569, 250);
            this.label_CoupOptimizationStrengthNum.Name = "label_CoupOptimizationStrengthNum";
            this.label_CoupOptimizationStrengthNum.Size = new System.Drawing.Size(53, 12);
            this.label_CoupOptimizationStrengthNum.TabIndex = 755;
            this.label_CoupOptimizationStrengthNum.Text = "（0~31）";
            // 
            // labelB
            // 
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(503, 14);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(29, 25);
            this.labelB.TabIndex = 754;
            this.labelB.Tag = "";
            this.labelB.Text = "B";
            this.labelB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelG
            // 
            this.labelG.BackColor = System.Drawing.Color.Green;
            this.labelG.Location = new System.Drawing.Point(355, 14);
            this.labelG.Name = "labelG";
            this.labelG.Size = new System.Drawing.Size(29, 25);
            this.labelG.TabIndex = 753;
            this.labelG.Tag = "";
            this.labelG.Text = "G";
            this.labelG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BCoupOptimizationStrength
            // 
            this.numericUpDown_BCoupOptimizationStrength.Location = new System.Drawing.Point(485, 245);
            this.numericUpDown_BCoupOptimizationStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCoupOptimizationStrength.Name = "numericUpDown_BCoupOptimizationStrength";
            this.numericUpDown_BCoupOptimizationStrength.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCoupOptimizationStrength.TabIndex = 752;
            this.numericUpDown_BCoupOptimizationStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCoupOptimizationStrength
            // 
            this.numericUpDown_GCoupOptimizationStrength.Location = new System.Drawing.Point(336, 246);
            this.numericUpDown_GCoupOptimizationStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCoupOptimizationStrength.Name = "numericUpDown_GCoupOptimizationStrength";
            this.numericUpDown_GCoupOptimizationStrength.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_GCoupOptimizationStrength.TabIndex = 751;
            this.numericUpDown_GCoupOptimizationStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCoupOptimizationStrength
            // 
            this.numericUpDown_RCoupOptimizationStrength.Location = new System.Drawing.Point(189, 246);
            this.numericUpDown_RCoupOptimizationStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCoupOptimizationStrength.Name = "numericUpDown_RCoupOptimizationStrength";
            this.numericUpDown_RCoupOptimizationStrength.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_RCoupOptimizationStrength.TabIndex = 750;
            this.numericUpDown_RCoupOptimizationStrength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBox_BBlankrange
            // 
            this.comboBox_BBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BBlankrange.FormattingEnabled = true;
            this.comboBox_BBlankrange.Location = new System.Drawing.Point(485, 148);
            this.comboBox_BBlankrange.Name = "comboBox_BBlankrange";
            this.comboBox_BBlankrange.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BBlankrange.TabIndex = 749;
            // 
            // comboBox_GBlankrange
            // 
            this.comboBox_GBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GBlankrange.FormattingEnabled = true;
            this.comboBox_GBlankrange.Location = new System.Drawing.Point(336, 149);
            this.comboBox_GBlankrange.Name = "comboBox_GBlankrange";
            this.comboBox_GBlankrange.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GBlankrange.TabIndex = 748;
            // 
            // comboBox_RBlankrange
            // 
            this.comboBox_RBlankrange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RBlankrange.FormattingEnabled = true;
            this.comboBox_RBlankrange.Location = new System.Drawing.Point(189, 149);
            this.comboBox_RBlankrange.Name = "comboBox_RBlankrange";
            this.comboBox_RBlankrange.Size = new System.Drawing.Size(80, 20);
            this.comboBox_RBlankrange.TabIndex = 747;
            // 
            // numericUpDown_BLowGrayCompsentionStrength
            // 
            this.numericUpDown_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(486, 98);
            this.numericUpDown_BLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompsentionStrength.Name = "numericUpDown_BLowGrayCompsentionStrength";
            this.numericUpDown_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayCompsentionStrength.TabIndex = 746;
            // 
            // numericUpDown_GLowGrayCompsentionStrength
            // 
            this.numericUpDown_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(336, 99);
            this.numericUpDown_GLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompsentionStrength.Name = "numericUpDown_GLowGrayCompsentionStrength";
            this.numericUpDown_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_GLowGrayCompsentionStrength.TabIndex = 745;
            // 
            // numericUpDown_RLowGrayCompsentionStrength
            // 
            this.numericUpDown_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(189, 99);
            this.numericUpDown_RLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompsentionStrength.Name = "numericUpDown_RLowGrayCompsentionStrength";
            this.numericUpDown_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_RLowGrayCompsentionStrength.TabIndex = 744;
            // 
            // comboBox_BLowGrayCompsentionTime
            // 
            this.comboBox_BLowGrayCompsentionTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLowGrayCompsentionTime.FormattingEnabled = true;
            this.comboBox_BLowGrayCompsentionTime.Location = new System.Drawing.Point(485, 74);
            this.comboBox_BLowGrayCompsentionTime.Name = "comboBox_BLowGrayCompsentionTime";
            this.comboBox_BLowGrayCompsentionTime.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BLowGrayCompsentionTime.TabIndex = 743;
            // 
            // comboBox_GLowGrayCompsentionTime
            // 
            this.comboBox_GLowGrayCompsentionTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowGrayCompsentionTime.FormattingEnabled = true;
            this.comboBox_GLowGrayCompsentionTime.Location = new System.Drawing.Point(336, 75);
            this.comboBox_GLowGrayCompsentionTime.Name = "comboBox_GLowGrayCompsentionTime";
            this.comboBox_GLowGrayCompsentionTime.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GLowGrayCompsentionTime.TabIndex = 742;
            // 
            // comboBox_RLowGrayCompsentionTime
            // 
            this.comboBox_RLowGrayCompsentionTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowGrayCompsentionTime.FormattingEnabled = true;
            this.comboBox_RLowGrayCompsentionTime.Location = new System.Drawing.Point(189, 75);
            this.comboBox_RLowGrayCompsentionTime.Name = "comboBox_RLowGrayCompsentionTime";
            this.comboBox_RLowGrayCompsentionTime.Size = new System.Drawing.Size(80, 20);
            this.comboBox_RLowGrayCompsentionTime.TabIndex = 741;
            // 
            // comboBox_BCoupOptimizationMode
            // 
            this.comboBox_BCoupOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCoupOptimizationMode.FormattingEnabled = true;
            this.comboBox_BCoupOptimizationMode.Location = new System.Drawing.Point(485, 221);
            this.comboBox_BCoupOptimizationMode.Name = "comboBox_BCoupOptimizationMode";
            this.comboBox_BCoupOptimizationMode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BCoupOptimizationMode.TabIndex = 734;
            // 
            // comboBox_GCoupOptimizationMode
            // 
            this.comboBox_GCoupOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCoupOptimizationMode.FormattingEnabled = true;
            this.comboBox_GCoupOptimizationMode.Location = new System.Drawing.Point(336, 222);
            this.comboBox_GCoupOptimizationMode.Name = "comboBox_GCoupOptimizationMode";
            this.comboBox_GCoupOptimizationMode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GCoupOptimizationMode.TabIndex = 733;
            // 
            // comboBox_RCoupOptimizationMode
            // 
            this.comboBox_RCoupOptimizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCoupOptimizationMode.FormattingEnabled = true;
            this.comboBox_RCoupOptimizationMode.Location = new System.Drawing.Point(189, 222);
            this.comboBox_RCoupOptimizationMode.Name = "comboBox_RCoupOptimizationMode";
            this.comboBox_RCoupOptimizationMode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_RCoupOptimizationMode.TabIndex = 732;
            // 
            // comboBox_BCoupBlankMode
            // 
            this.comboBox_BCoupBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCoupBlankMode.FormattingEnabled = true;
            this.comboBox_BCoupBlankMode.Location = new System.Drawing.Point(485, 172);
            this.comboBox_BCoupBlankMode.Name = "comboBox_BCoupBlankMode";
            this.comboBox_BCoupBlankMode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BCoupBlankMode.TabIndex = 731;
            // 
            // comboBox_GCoupBlankMode
            // 
            this.comboBox_GCoupBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCoupBlankMode.FormattingEnabled = true;
            this.comboBox_GCoupBlankMode.Location = new System.Drawing.Point(336, 173);
            this.comboBox_GCoupBlankMode.Name = "comboBox_GCoupBlankMode";
            this.comboBox_GCoupBlankMode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GCoupBlankMode.TabIndex = 730;
            // 
            // comboBox_RCoupBlankMode
            // 
            this.comboBox_RCoupBlankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCoupBlankMode.FormattingEnabled = true;
            this.comboBox_RCoupBlankMode.Location = new System.Drawing.Point(189, 173);
            this.comboBox_RCoupBlankMode.Name = "comboBox_RCoupBlankMode";
            this.comboBox_RCoupBlankMode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_RCoupBlankMode.TabIndex = 729;
            // 
            // comboBox_BCoupOptimizationTime
            // 
            this.comboBox_BCoupOptimizationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCoupOptimizationTime.FormattingEnabled = true;
            this.comboBox_BCoupOptimizationTime.Location = new System.Drawing.Point(485, 270);
            this.comboBox_BCoupOptimizationTime.Name = "comboBox_BCoupOptimizationTime";
            this.comboBox_BCoupOptimizationTime.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BCoupOptimizationTime.TabIndex = 725;
            // 
            // comboBox_GCoupOptimizationTime
            // 
            this.comboBox_GCoupOptimizationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCoupOptimizationTime.FormattingEnabled = true;
            this.comboBox_GCoupOptimizationTime.Location = new System.Drawing.Point(336, 271);
            this.comboBox_GCoupOptimizationTime.Name = "comboBox_GCoupOptimizationTime";
            this.comboBox_GCoupOptimizationTime.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GCoupOptimizationTime.TabIndex = 724;
            // 
            // comboBox_RCoupOptimizationTime
            // 
            this.comboBox_RCoupOptimizationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCoupOptimizationTime.FormattingEnabled = true;
            this.comboBox_RCoupOptimizationTime.Location = new System.Drawing.Point(189, 271);
            this.comboBox_RCoupOptimizationTime.Name = "comboBox_RCoupOptimizationTime";
            this.comboBox_RCoupOptimizationTime.Size = new System.Drawing.Size(80, 20);
            this.comboBox_RCoupOptimizationTime.TabIndex = 723;
            // 
            // comboBox_BPWMStartSeting
            // 
            this.comboBox_BPWMStartSeting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BPWMStartSeting.FormattingEnabled = true;
            this.comboBox_BPWMStartSeting.Location = new System.Drawing.Point(485, 441);
            this.comboBox_BPWMStartSeting.Name = "comboBox_BPWMStartSeting";
            this.comboBox_BPWMStartSeting.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BPWMStartSeting.TabIndex = 719;
            // 
            // comboBox_GPWMStartSeting
            // 
            this.comboBox_GPWMStartSeting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GPWMStartSeting.FormattingEnabled = true;
            this.comboBox_GPWMStartSeting.Location = new System.Drawing.Point(336, 441);
            this.comboBox_GPWMStartSeting.Name = "comboBox_GPWMStartSeting";
            this.comboBox_GPWMStartSeting.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GPWMStartSeting.TabIndex = 718;
            // 
            // comboBox_RPWMStartSeting
            // 
            this.comboBox_RPWMStartSeting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RPWMStartSeting.FormattingEnabled = true;
            this.comboBox_RPWMStartSeting.Location = new System.Drawing.Point(189, 441);
            this.comboBox_RPWMStartSeting.Name = "comboBox_RPWMStartSeting";
            this.comboBox_RPWMStartSeting.Size = new System.Drawing.Size(80, 20);
            this.comboBox_RPWMStartSeting.TabIndex = 717;
            // 
            // label_LowCompsentionSettingNum
            // 
            this.label_LowCompsentionSettingNum.AutoSize = true;
            this.label_LowCompsentionSettingNum.Location = new System.Drawing.Point(571, 421);
            this.label_LowCompsentionSettingNum.Name = "label_LowCompsentionSettingNum";
            this.label_LowCompsentionSettingNum.Size = new System.Drawing.Size(47, 12);
            this.label_LowCompsentionSettingNum.TabIndex = 713;
            this.label_LowCompsentionSettingNum.Text = "（0~3）";
            // 
            // label_CoupBlankGradeNum
            // 
            this.label_CoupBlankGradeNum.AutoSize = true;
            this.label_CoupBlankGradeNum.Location = new System.Drawing.Point(569, 202);
            this.label_CoupBlankGradeNum.Name = "label_CoupBlankGradeNum";
            this.label_CoupBlankGradeNum.Size = new System.Drawing.Size(53, 12);
            this.label_CoupBlankGradeNum.TabIndex = 675;
            this.label_CoupBlankGradeNum.Text = "（0~15）";
            // 
            // label_WrapBlankGradeNum
            // 
            this.label_WrapBlankGradeNum.AutoSize = true;
            this.label_WrapBlankGradeNum.Location = new System.Drawing.Point(569, 130);
            this.label_WrapBlankGradeNum.Name = "label_WrapBlankGradeNum";
            this.label_WrapBlankGradeNum.Size = new System.Drawing.Size(53, 12);
            this.label_WrapBlankGradeNum.TabIndex = 661;
            this.label_WrapBlankGradeNum.Text = "（0~15）";
            // 
            // label_LowAshEnhanceUniformityNum
            // 
            this.label_LowAshEnhanceUniformityNum.AutoSize = true;
            this.label_LowAshEnhanceUniformityNum.Location = new System.Drawing.Point(575, 53);
            this.label_LowAshEnhanceUniformityNum.Name = "label_LowAshEnhanceUniformityNum";
            this.label_LowAshEnhanceUniformityNum.Size = new System.Drawing.Size(47, 12);
            this.label_LowAshEnhanceUniformityNum.TabIndex = 445;
            this.label_LowAshEnhanceUniformityNum.Text = "（0~3）";
            // 
            // numericUpDown_BCompsentionSetting
            // 
            this.numericUpDown_BCompsentionSetting.Location = new System.Drawing.Point(485, 416);
            this.numericUpDown_BCompsentionSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCompsentionSetting.Name = "numericUpDown_BCompsentionSetting";
            this.numericUpDown_BCompsentionSetting.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCompsentionSetting.TabIndex = 712;
            this.numericUpDown_BCompsentionSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCompsentionSetting
            // 
            this.numericUpDown_GCompsentionSetting.Location = new System.Drawing.Point(336, 416);
            this.numericUpDown_GCompsentionSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCompsentionSetting.Name = "numericUpDown_GCompsentionSetting";
            this.numericUpDown_GCompsentionSetting.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_GCompsentionSetting.TabIndex = 711;
            this.numericUpDown_GCompsentionSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCompsentionSetting
            // 
            this.numericUpDown_RCompsentionSetting.Location = new System.Drawing.Point(189, 416);
            this.numericUpDown_RCompsentionSetting.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCompsentionSetting.Name = "numericUpDown_RCompsentionSetting";
            this.numericUpDown_RCompsentionSetting.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_RCompsentionSetting.TabIndex = 710;
            this.numericUpDown_RCompsentionSetting.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BScanMode
            // 
            this.checkBox_BScanMode.AutoEllipsis = true;
            this.checkBox_BScanMode.Location = new System.Drawing.Point(485, 341);
            this.checkBox_BScanMode.Name = "checkBox_BScanMode";
            this.checkBox_BScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BScanMode.TabIndex = 705;
            this.checkBox_BScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_GScanMode
            // 
            this.checkBox_GScanMode.AutoEllipsis = true;
            this.checkBox_GScanMode.Location = new System.Drawing.Point(336, 341);
            this.checkBox_GScanMode.Name = "checkBox_GScanMode";
            this.checkBox_GScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GScanMode.TabIndex = 704;
            this.checkBox_GScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_RScanMode
            // 
            this.checkBox_RScanMode.AutoEllipsis = true;
            this.checkBox_RScanMode.Location = new System.Drawing.Point(189, 341);
            this.checkBox_RScanMode.Name = "checkBox_RScanMode";
            this.checkBox_RScanMode.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RScanMode.TabIndex = 703;
            this.checkBox_RScanMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            this.checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(485, 317);
            this.checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            this.checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynamicEnergySavingEn.TabIndex = 698;
            this.checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            this.checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(336, 317);
            this.checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            this.checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynamicEnergySavingEn.TabIndex = 697;
            this.checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            this.checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(189, 317);
            this.checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            this.checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynamicEnergySavingEn.TabIndex = 696;
            this.checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(18, 317);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySavingEn.TabIndex = 695;
            this.label_DynamicEnergySavingEn.Text = "动态节能:";
            this.label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimizationTime
            // 
            this.label_CouplingOptimizationTime.AutoEllipsis = true;
            this.label_CouplingOptimizationTime.Location = new System.Drawing.Point(18, 269);
            this.label_CouplingOptimizationTime.Name = "label_CouplingOptimizationTime";
            this.label_CouplingOptimizationTime.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationTime.TabIndex = 686;
            this.label_CouplingOptimizationTime.Text = "耦合优化时长:";
            this.label_CouplingOptimizationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(18, 221);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationEnModel.TabIndex = 676;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式:";
            this.label_CouplingOptimizationEnModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BCoupBlankGrade
            // 
            this.numericUpDown_BCoupBlankGrade.Location = new System.Drawing.Point(485, 196);
            this.numericUpDown_BCoupBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BCoupBlankGrade.Name = "numericUpDown_BCoupBlankGrade";
            this.numericUpDown_BCoupBlankGrade.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCoupBlankGrade.TabIndex = 674;
            this.numericUpDown_BCoupBlankGrade.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_GCoupBlankGrade
            // 
            this.numericUpDown_GCoupBlankGrade.Location = new System.Drawing.Point(336, 197);
            this.numericUpDown_GCoupBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GCoupBlankGrade.Name = "numericUpDown_GCoupBlankGrade";
            this.numericUpDown_GCoupBlankGrade.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_GCoupBlankGrade.TabIndex = 673;
            this.numericUpDown_GCoupBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCoupBlankGrade
            // 
            this.numericUpDown_RCoupBlankGrade.Location = new System.Drawing.Point(189, 197);
            this.numericUpDown_RCoupBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RCoupBlankGrade.Name = "numericUpDown_RCoupBlankGrade";
            this.numericUpDown_RCoupBlankGrade.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_RCoupBlankGrade.TabIndex = 672;
            this.numericUpDown_RCoupBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CouplingBlankingLevel
            // 
            this.label_CouplingBlankingLevel.AutoEllipsis = true;
            this.label_CouplingBlankingLevel.Location = new System.Drawing.Point(18, 196);
            this.label_CouplingBlankingLevel.Name = "label_CouplingBlankingLevel";
            this.label_CouplingBlankingLevel.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingBlankingLevel.TabIndex = 671;
            this.label_CouplingBlankingLevel.Text = "耦合消隐等级:";
            this.label_CouplingBlankingLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CoupledBlankingMode
            // 
            this.label_CoupledBlankingMode.AutoEllipsis = true;
            this.label_CoupledBlankingMode.Location = new System.Drawing.Point(17, 171);
            this.label_CoupledBlankingMode.Name = "label_CoupledBlankingMode";
            this.label_CoupledBlankingMode.Size = new System.Drawing.Size(127, 23);
            this.label_CoupledBlankingMode.TabIndex = 666;
            this.label_CoupledBlankingMode.Text = "耦合消隐模式:";
            this.label_CoupledBlankingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlankingInterval
            // 
            this.label_BlankingInterval.AutoEllipsis = true;
            this.label_BlankingInterval.Location = new System.Drawing.Point(18, 146);
            this.label_BlankingInterval.Name = "label_BlankingInterval";
            this.label_BlankingInterval.Size = new System.Drawing.Size(127, 23);
            this.label_BlankingInterval.TabIndex = 662;
            this.label_BlankingInterval.Text = "消隐区间:";
            this.label_BlankingInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BWrapBlankGrade
            // 
            this.numericUpDown_BWrapBlankGrade.Location = new System.Drawing.Point(485, 123);
            this.numericUpDown_BWrapBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BWrapBlankGrade.Name = "numericUpDown_BWrapBlankGrade";
            this.numericUpDown_BWrapBlankGrade.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BWrapBlankGrade.TabIndex = 660;
            this.numericUpDown_BWrapBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GWrapBlankGrade
            // 
            this.numericUpDown_GWrapBlankGrade.Location = new System.Drawing.Point(336, 124);
            this.numericUpDown_GWrapBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GWrapBlankGrade.Name = "numericUpDown_GWrapBlankGrade";
            this.numericUpDown_GWrapBlankGrade.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_GWrapBlankGrade.TabIndex = 659;
            this.numericUpDown_GWrapBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RWrapBlankGrade
            // 
            this.numericUpDown_RWrapBlankGrade.Location = new System.Drawing.Point(189, 124);
            this.numericUpDown_RWrapBlankGrade.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RWrapBlankGrade.Name = "numericUpDown_RWrapBlankGrade";
            this.numericUpDown_RWrapBlankGrade.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_RWrapBlankGrade.TabIndex = 658;
            this.numericUpDown_RWrapBlankGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_ChangeLineBlankingLevel
            // 
            this.label_ChangeLineBlankingLevel.AutoEllipsis = true;
            this.label_ChangeLineBlankingLevel.Location = new System.Drawing.Point(17, 122);
            this.label_ChangeLineBlankingLevel.Name = "label_ChangeLineBlankingLevel";
            this.label_ChangeLineBlankingLevel.Size = new System.Drawing.Size(127, 23);
            this.label_ChangeLineBlankingLevel.TabIndex = 657;
            this.label_ChangeLineBlankingLevel.Text = "换行消隐等级:";
            this.label_ChangeLineBlankingLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(18, 98);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 647;
            this.label_LowGrayCompsentionStrength.Text = "低灰补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayCompsentionTime
            // 
            this.label_LowGrayCompsentionTime.AutoEllipsis = true;
            this.label_LowGrayCompsentionTime.Location = new System.Drawing.Point(18, 73);
            this.label_LowGrayCompsentionTime.Name = "label_LowGrayCompsentionTime";
            this.label_LowGrayCompsentionTime.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionTime.TabIndex = 642;
            this.label_LowGrayCompsentionTime.Text = "低灰补偿时长:";
            this.label_LowGrayCompsentionTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowCompsentionSetting
            // 
            this.label_LowCompsentionSetting.AutoEllipsis = true;
            this.label_LowCompsentionSetting.Location = new System.Drawing.Point(18, 416);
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
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(485, 392);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 454;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(336, 392);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 453;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(189, 392);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(80, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 452;
            // 
            // label_PWMStartSeting
            // 
            this.label_PWMStartSeting.AutoEllipsis = true;
            this.label_PWMStartSeting.Location = new System.Drawing.Point(17, 441);
            this.label_PWMStartSeting.Name = "label_PWMStartSeting";
            this.label_PWMStartSeting.Size = new System.Drawing.Size(127, 23);
            this.label_PWMStartSeting.TabIndex = 437;
            this.label_PWMStartSeting.Text = "PWM起点设置:";
            this.label_PWMStartSeting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConstantSettings
            // 
            this.label_ConstantSettings.AutoEllipsis = true;
            this.label_ConstantSettings.Location = new System.Drawing.Point(18, 390);
            this.label_ConstantSettings.Name = "label_ConstantSettings";
            this.label_ConstantSettings.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantSettings.TabIndex = 417;
            this.label_ConstantSettings.Text = "恒流拐点:";
            this.label_ConstantSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(485, 368);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BCurrentGear.TabIndex = 400;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(336, 368);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GCurrentGear.TabIndex = 399;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(189, 368);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(80, 20);
            this.comboBox_RCurrentGear.TabIndex = 398;
            // 
            // label_CurrentLowCompsention
            // 
            this.label_CurrentLowCompsention.AutoEllipsis = true;
            this.label_CurrentLowCompsention.Location = new System.Drawing.Point(18, 363);
            this.label_CurrentLowCompsention.Name = "label_CurrentLowCompsention";
            this.label_CurrentLowCompsention.Size = new System.Drawing.Size(127, 23);
            this.label_CurrentLowCompsention.TabIndex = 397;
            this.label_CurrentLowCompsention.Text = "电流档位:";
            this.label_CurrentLowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ParityScanningEnable
            // 
            this.label_ParityScanningEnable.AutoEllipsis = true;
            this.label_ParityScanningEnable.Location = new System.Drawing.Point(18, 340);
            this.label_ParityScanningEnable.Name = "label_ParityScanningEnable";
            this.label_ParityScanningEnable.Size = new System.Drawing.Size(127, 23);
            this.label_ParityScanningEnable.TabIndex = 393;
            this.label_ParityScanningEnable.Text = "奇偶扫描:";
            this.label_ParityScanningEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BOpenTestVoltage
            // 
            this.comboBox_BOpenTestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BOpenTestVoltage.FormattingEnabled = true;
            this.comboBox_BOpenTestVoltage.Location = new System.Drawing.Point(485, 294);
            this.comboBox_BOpenTestVoltage.Name = "comboBox_BOpenTestVoltage";
            this.comboBox_BOpenTestVoltage.Size = new System.Drawing.Size(80, 20);
            this.comboBox_BOpenTestVoltage.TabIndex = 384;
            // 
            // comboBox_GOpenTestVoltage
            // 
            this.comboBox_GOpenTestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GOpenTestVoltage.FormattingEnabled = true;
            this.comboBox_GOpenTestVoltage.Location = new System.Drawing.Point(336, 294);
            this.comboBox_GOpenTestVoltage.Name = "comboBox_GOpenTestVoltage";
            this.comboBox_GOpenTestVoltage.Size = new System.Drawing.Size(80, 20);
            this.comboBox_GOpenTestVoltage.TabIndex = 383;
            // 
            // comboBox_ROpenTestVoltage
            // 
            this.comboBox_ROpenTestVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ROpenTestVoltage.FormattingEnabled = true;
            this.comboBox_ROpenTestVoltage.Location = new System.Drawing.Point(189, 294);
            this.comboBox_ROpenTestVoltage.Name = "comboBox_ROpenTestVoltage";
            this.comboBox_ROpenTestVoltage.Size = new System.Drawing.Size(80, 20);
            this.comboBox_ROpenTestVoltage.TabIndex = 382;
            // 
            // label_OpenTestVoltage
            // 
            this.label_OpenTestVoltage.AutoEllipsis = true;
            this.label_OpenTestVoltage.Location = new System.Drawing.Point(18, 292);
            this.label_OpenTestVoltage.Name = "label_OpenTestVoltage";
            this.label_OpenTestVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenTestVoltage.TabIndex = 381;
            this.label_OpenTestVoltage.Text = "开路检测电压:";
            this.label_OpenTestVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CoupOptimizationStrength
            // 
            this.label_CoupOptimizationStrength.AutoEllipsis = true;
            this.label_CoupOptimizationStrength.Location = new System.Drawing.Point(18, 245);
            this.label_CoupOptimizationStrength.Name = "label_CoupOptimizationStrength";
            this.label_CoupOptimizationStrength.Size = new System.Drawing.Size(127, 23);
            this.label_CoupOptimizationStrength.TabIndex = 357;
            this.label_CoupOptimizationStrength.Text = "耦合优化强度:";
            this.label_CoupOptimizationStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            this.numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(485, 49);
            this.numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            this.numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            this.numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(336, 50);
            this.numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            this.numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            this.numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(189, 50);
            this.numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            this.numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(18, 48);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshUniformity.TabIndex = 279;
            this.label_LowAshUniformity.Text = "低灰均匀性:";
            this.label_LowAshUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(33, 484);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            this.uC_ChipCurrentGain1.TabIndex = 214;
            // 
            // UC_CFD955CExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Name = "UC_CFD955CExtend";
            this.Size = new System.Drawing.Size(1400, 676);
            this.Load += new System.EventHandler(this.UC_CFD955CExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupOptimizationStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupOptimizationStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupOptimizationStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCompsentionSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCompsentionSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCompsentionSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCoupBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RWrapBlankGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshEnhanceUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshEnhanceUniformity)).EndInit();
            this.ResumeLayout(false);
        }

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
        private System.Windows.Forms.Label label_LowAshEnhanceUniformityNum;
        private System.Windows.Forms.Label label_PWMStartSeting;
        private System.Windows.Forms.Label label_ConstantSettings;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentLowCompsention;
        private System.Windows.Forms.Label label_ParityScanningEnable;
        private System.Windows.Forms.ComboBox comboBox_BOpenTestVoltage;
        private System.Windows.Forms.ComboBox comboBox_GOpenTestVoltage;
        private System.Windows.Forms.Label label_OpenTestVoltage;
        private System.Windows.Forms.Label label_CoupOptimizationStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Label labelR;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_LowCompsentionSetting;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGrayCompsentionTime;
        private System.Windows.Forms.Label label_CoupBlankGradeNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCoupBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCoupBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCoupBlankGrade;
        private System.Windows.Forms.Label label_CouplingBlankingLevel;
        private System.Windows.Forms.Label label_CoupledBlankingMode;
        private System.Windows.Forms.Label label_BlankingInterval;
        private System.Windows.Forms.Label label_WrapBlankGradeNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_BWrapBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GWrapBlankGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RWrapBlankGrade;
        private System.Windows.Forms.Label label_ChangeLineBlankingLevel;
        private System.Windows.Forms.Label label_CouplingOptimizationTime;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.CheckBox checkBox_BDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_GDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_RDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_DynamicEnergySavingEn;
        private System.Windows.Forms.ComboBox comboBox_ROpenTestVoltage;
        private System.Windows.Forms.CheckBox checkBox_BScanMode;
        private System.Windows.Forms.CheckBox checkBox_GScanMode;
        private System.Windows.Forms.CheckBox checkBox_RScanMode;
        private System.Windows.Forms.Label label_LowCompsentionSettingNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCompsentionSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCompsentionSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCompsentionSetting;
        private System.Windows.Forms.ComboBox comboBox_BPWMStartSeting;
        private System.Windows.Forms.ComboBox comboBox_GPWMStartSeting;
        private System.Windows.Forms.ComboBox comboBox_RPWMStartSeting;
        private System.Windows.Forms.ComboBox comboBox_BCoupOptimizationTime;
        private System.Windows.Forms.ComboBox comboBox_GCoupOptimizationTime;
        private System.Windows.Forms.ComboBox comboBox_RCoupOptimizationTime;
        private System.Windows.Forms.ComboBox comboBox_BLowGrayCompsentionTime;
        private System.Windows.Forms.ComboBox comboBox_GLowGrayCompsentionTime;
        private System.Windows.Forms.ComboBox comboBox_RLowGrayCompsentionTime;
        private System.Windows.Forms.ComboBox comboBox_BCoupOptimizationMode;
        private System.Windows.Forms.ComboBox comboBox_GCoupOptimizationMode;
        private System.Windows.Forms.ComboBox comboBox_RCoupOptimizationMode;
        private System.Windows.Forms.ComboBox comboBox_BCoupBlankMode;
        private System.Windows.Forms.ComboBox comboBox_GCoupBlankMode;
        private System.Windows.Forms.ComboBox comboBox_RCoupBlankMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompsentionStrength;
        private System.Windows.Forms.ComboBox comboBox_BBlankrange;
        private System.Windows.Forms.ComboBox comboBox_GBlankrange;
        private System.Windows.Forms.ComboBox comboBox_RBlankrange;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCoupOptimizationStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCoupOptimizationStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCoupOptimizationStrength;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrengthNum;
        private System.Windows.Forms.Label label_CoupOptimizationStrengthNum;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
    }
}
