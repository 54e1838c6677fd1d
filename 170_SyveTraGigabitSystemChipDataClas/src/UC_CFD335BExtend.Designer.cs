namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_CFD335BExtend
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Expert = new System.Windows.Forms.Panel();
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
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.checkBox_ChangeLineBlankingLevelEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_ChangeLineBlankingLevelEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_ChangeLineBlankingLevelEnR = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingBlankingLevelEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingBlankingLevelEnG = new System.Windows.Forms.CheckBox();
            this.checkBox_CouplingBlankingLevelEnR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_LowAshColorCastCompensationB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshColorCastCompensationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshColorCastCompensationR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionStrengthB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionStrengthG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionStrengthR = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionGrade = new System.Windows.Forms.Label();
            this.comboBox_OpenSettingB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_OpenSettingG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_OpenSettingR = new Nova.Control.ComboBoxWithTooltip();
            this.label_CouplingOptimization = new System.Windows.Forms.Label();
            this.comboBox_LowGrayCompsentionTimeB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_LowGrayCompsentionTimeG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_LowGrayCompsentionTimeR = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CouplingOptimizationTimeB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CouplingOptimizationTimeG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CouplingOptimizationTimeR = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_CoupOptimizationStrengthB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CoupOptimizationStrengthG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CoupOptimizationStrengthR = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust2 = new System.Windows.Forms.Label();
            this.label_LowGrayCompsentionTime2 = new System.Windows.Forms.Label();
            this.checkBox_BDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.checkBox_RDynamicEnergySavingEn = new System.Windows.Forms.CheckBox();
            this.label_DynamicEnergySavingEn = new System.Windows.Forms.Label();
            this.label_LowLowGrayCompensateGrade = new System.Windows.Forms.Label();
            this.comboBox_OpenDetectionVoltageB = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageG = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageR = new System.Windows.Forms.ComboBox();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.checkBox_BOpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_GOpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_ROpenProtectEnable = new System.Windows.Forms.CheckBox();
            this.label_OpenCircuitProtection = new System.Windows.Forms.Label();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label_ConstantSettings = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentLowCompsention = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust2Mode = new System.Windows.Forms.Label();
            this.numericUpDown_LIEB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LIEG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LIER = new System.Windows.Forms.NumericUpDown();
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
            this.label_BlankTime = new System.Windows.Forms.Label();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.label_ShadowEliminationElectric = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupOptimizationStrengthB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupOptimizationStrengthG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupOptimizationStrengthR)).BeginInit();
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
            this.ChipExtReg6.LimiteLength = 2;
            this.ChipExtReg6.Location = new System.Drawing.Point(345, 328);
            this.ChipExtReg6.Name = "ChipExtReg6";
            this.ChipExtReg6.RegName = "第六组寄存器";
            this.ChipExtReg6.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg6.TabIndex = 5;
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
            // ChipExtReg4
            // 
            this.ChipExtReg4.LimiteLength = 2;
            this.ChipExtReg4.Location = new System.Drawing.Point(345, 172);
            this.ChipExtReg4.Name = "ChipExtReg4";
            this.ChipExtReg4.RegName = "第四组寄存器";
            this.ChipExtReg4.Size = new System.Drawing.Size(290, 140);
            this.ChipExtReg4.TabIndex = 3;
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
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_ChangeLineBlankingLevelEnB);
            this.panel_Normal.Controls.Add(this.checkBox_ChangeLineBlankingLevelEnG);
            this.panel_Normal.Controls.Add(this.checkBox_ChangeLineBlankingLevelEnR);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingBlankingLevelEnB);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingBlankingLevelEnG);
            this.panel_Normal.Controls.Add(this.checkBox_CouplingBlankingLevelEnR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensationR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionStrengthR);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionGrade);
            this.panel_Normal.Controls.Add(this.comboBox_OpenSettingB);
            this.panel_Normal.Controls.Add(this.comboBox_OpenSettingG);
            this.panel_Normal.Controls.Add(this.comboBox_OpenSettingR);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimization);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeB);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeG);
            this.panel_Normal.Controls.Add(this.comboBox_LowGrayCompsentionTimeR);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingOptimizationTimeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_CoupOptimizationStrengthB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CoupOptimizationStrengthG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CoupOptimizationStrengthR);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust2);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionTime2);
            this.panel_Normal.Controls.Add(this.checkBox_BDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_GDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.checkBox_RDynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_DynamicEnergySavingEn);
            this.panel_Normal.Controls.Add(this.label_LowLowGrayCompensateGrade);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageB);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageG);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageR);
            this.panel_Normal.Controls.Add(this.label_OpenDetectionVoltage);
            this.panel_Normal.Controls.Add(this.checkBox_BOpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_GOpenProtectEnable);
            this.panel_Normal.Controls.Add(this.checkBox_ROpenProtectEnable);
            this.panel_Normal.Controls.Add(this.label_OpenCircuitProtection);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_ConstantSettings);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentLowCompsention);
            this.panel_Normal.Controls.Add(this.label8);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust2Mode);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIEB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIEG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIER);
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
            this.panel_Normal.Controls.Add(this.label_BlankTime);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationElectric);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshUniformity);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(3, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(674, 626);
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
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(186, 517);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 869;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(21, 517);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(168, 20);
            this.checkBox_SetConfig.TabIndex = 868;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // checkBox_ChangeLineBlankingLevelEnB
            // 
            this.checkBox_ChangeLineBlankingLevelEnB.AutoEllipsis = true;
            this.checkBox_ChangeLineBlankingLevelEnB.Location = new System.Drawing.Point(576, 154);
            this.checkBox_ChangeLineBlankingLevelEnB.Name = "checkBox_ChangeLineBlankingLevelEnB";
            this.checkBox_ChangeLineBlankingLevelEnB.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ChangeLineBlankingLevelEnB.TabIndex = 867;
            this.checkBox_ChangeLineBlankingLevelEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ChangeLineBlankingLevelEnG
            // 
            this.checkBox_ChangeLineBlankingLevelEnG.AutoEllipsis = true;
            this.checkBox_ChangeLineBlankingLevelEnG.Location = new System.Drawing.Point(410, 151);
            this.checkBox_ChangeLineBlankingLevelEnG.Name = "checkBox_ChangeLineBlankingLevelEnG";
            this.checkBox_ChangeLineBlankingLevelEnG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ChangeLineBlankingLevelEnG.TabIndex = 866;
            this.checkBox_ChangeLineBlankingLevelEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_ChangeLineBlankingLevelEnR
            // 
            this.checkBox_ChangeLineBlankingLevelEnR.AutoEllipsis = true;
            this.checkBox_ChangeLineBlankingLevelEnR.Location = new System.Drawing.Point(261, 151);
            this.checkBox_ChangeLineBlankingLevelEnR.Name = "checkBox_ChangeLineBlankingLevelEnR";
            this.checkBox_ChangeLineBlankingLevelEnR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ChangeLineBlankingLevelEnR.TabIndex = 865;
            this.checkBox_ChangeLineBlankingLevelEnR.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingBlankingLevelEnB
            // 
            this.checkBox_CouplingBlankingLevelEnB.AutoEllipsis = true;
            this.checkBox_CouplingBlankingLevelEnB.Location = new System.Drawing.Point(577, 241);
            this.checkBox_CouplingBlankingLevelEnB.Name = "checkBox_CouplingBlankingLevelEnB";
            this.checkBox_CouplingBlankingLevelEnB.Size = new System.Drawing.Size(62, 23);
            this.checkBox_CouplingBlankingLevelEnB.TabIndex = 864;
            this.checkBox_CouplingBlankingLevelEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingBlankingLevelEnG
            // 
            this.checkBox_CouplingBlankingLevelEnG.AutoEllipsis = true;
            this.checkBox_CouplingBlankingLevelEnG.Location = new System.Drawing.Point(411, 242);
            this.checkBox_CouplingBlankingLevelEnG.Name = "checkBox_CouplingBlankingLevelEnG";
            this.checkBox_CouplingBlankingLevelEnG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_CouplingBlankingLevelEnG.TabIndex = 863;
            this.checkBox_CouplingBlankingLevelEnG.UseVisualStyleBackColor = true;
            // 
            // checkBox_CouplingBlankingLevelEnR
            // 
            this.checkBox_CouplingBlankingLevelEnR.AutoEllipsis = true;
            this.checkBox_CouplingBlankingLevelEnR.Location = new System.Drawing.Point(262, 242);
            this.checkBox_CouplingBlankingLevelEnR.Name = "checkBox_CouplingBlankingLevelEnR";
            this.checkBox_CouplingBlankingLevelEnR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_CouplingBlankingLevelEnR.TabIndex = 862;
            this.checkBox_CouplingBlankingLevelEnR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_LowAshColorCastCompensationB
            // 
            this.numericUpDown_LowAshColorCastCompensationB.Location = new System.Drawing.Point(502, 119);
            this.numericUpDown_LowAshColorCastCompensationB.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationB.Name = "numericUpDown_LowAshColorCastCompensationB";
            this.numericUpDown_LowAshColorCastCompensationB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowAshColorCastCompensationB.TabIndex = 861;
            this.numericUpDown_LowAshColorCastCompensationB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowAshColorCastCompensationG
            // 
            this.numericUpDown_LowAshColorCastCompensationG.Location = new System.Drawing.Point(336, 119);
            this.numericUpDown_LowAshColorCastCompensationG.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationG.Name = "numericUpDown_LowAshColorCastCompensationG";
            this.numericUpDown_LowAshColorCastCompensationG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowAshColorCastCompensationG.TabIndex = 860;
            this.numericUpDown_LowAshColorCastCompensationG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowAshColorCastCompensationR
            // 
            this.numericUpDown_LowAshColorCastCompensationR.Location = new System.Drawing.Point(187, 119);
            this.numericUpDown_LowAshColorCastCompensationR.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationR.Name = "numericUpDown_LowAshColorCastCompensationR";
            this.numericUpDown_LowAshColorCastCompensationR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowAshColorCastCompensationR.TabIndex = 859;
            this.numericUpDown_LowAshColorCastCompensationR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompsentionStrengthB
            // 
            this.numericUpDown_LowGrayCompsentionStrengthB.Location = new System.Drawing.Point(502, 99);
            this.numericUpDown_LowGrayCompsentionStrengthB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionStrengthB.Name = "numericUpDown_LowGrayCompsentionStrengthB";
            this.numericUpDown_LowGrayCompsentionStrengthB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthB.TabIndex = 858;
            // 
            // numericUpDown_LowGrayCompsentionStrengthG
            // 
            this.numericUpDown_LowGrayCompsentionStrengthG.Location = new System.Drawing.Point(336, 99);
            this.numericUpDown_LowGrayCompsentionStrengthG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionStrengthG.Name = "numericUpDown_LowGrayCompsentionStrengthG";
            this.numericUpDown_LowGrayCompsentionStrengthG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthG.TabIndex = 857;
            // 
            // numericUpDown_LowGrayCompsentionStrengthR
            // 
            this.numericUpDown_LowGrayCompsentionStrengthR.Location = new System.Drawing.Point(187, 99);
            this.numericUpDown_LowGrayCompsentionStrengthR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionStrengthR.Name = "numericUpDown_LowGrayCompsentionStrengthR";
            this.numericUpDown_LowGrayCompsentionStrengthR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionStrengthR.TabIndex = 856;
            // 
            // label_LowGrayCompsentionGrade
            // 
            this.label_LowGrayCompsentionGrade.AutoEllipsis = true;
            this.label_LowGrayCompsentionGrade.Location = new System.Drawing.Point(20, 96);
            this.label_LowGrayCompsentionGrade.Name = "label_LowGrayCompsentionGrade";
            this.label_LowGrayCompsentionGrade.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionGrade.TabIndex = 855;
            this.label_LowGrayCompsentionGrade.Text = "低灰补偿等级";
            this.label_LowGrayCompsentionGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_OpenSettingB
            // 
            this.comboBox_OpenSettingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenSettingB.FormattingEnabled = true;
            this.comboBox_OpenSettingB.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_OpenSettingB.Location = new System.Drawing.Point(502, 212);
            this.comboBox_OpenSettingB.Name = "comboBox_OpenSettingB";
            this.comboBox_OpenSettingB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenSettingB.TabIndex = 854;
            // 
            // comboBox_OpenSettingG
            // 
            this.comboBox_OpenSettingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenSettingG.FormattingEnabled = true;
            this.comboBox_OpenSettingG.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_OpenSettingG.Location = new System.Drawing.Point(336, 212);
            this.comboBox_OpenSettingG.Name = "comboBox_OpenSettingG";
            this.comboBox_OpenSettingG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenSettingG.TabIndex = 853;
            // 
            // comboBox_OpenSettingR
            // 
            this.comboBox_OpenSettingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenSettingR.FormattingEnabled = true;
            this.comboBox_OpenSettingR.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_OpenSettingR.Location = new System.Drawing.Point(187, 212);
            this.comboBox_OpenSettingR.Name = "comboBox_OpenSettingR";
            this.comboBox_OpenSettingR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenSettingR.TabIndex = 852;
            // 
            // label_CouplingOptimization
            // 
            this.label_CouplingOptimization.AutoEllipsis = true;
            this.label_CouplingOptimization.Location = new System.Drawing.Point(19, 210);
            this.label_CouplingOptimization.Name = "label_CouplingOptimization";
            this.label_CouplingOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimization.TabIndex = 851;
            this.label_CouplingOptimization.Text = "耦合优化";
            this.label_CouplingOptimization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_LowGrayCompsentionTimeB
            // 
            this.comboBox_LowGrayCompsentionTimeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeB.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeB.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_LowGrayCompsentionTimeB.Location = new System.Drawing.Point(502, 75);
            this.comboBox_LowGrayCompsentionTimeB.Name = "comboBox_LowGrayCompsentionTimeB";
            this.comboBox_LowGrayCompsentionTimeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeB.TabIndex = 850;
            // 
            // comboBox_LowGrayCompsentionTimeG
            // 
            this.comboBox_LowGrayCompsentionTimeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeG.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeG.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_LowGrayCompsentionTimeG.Location = new System.Drawing.Point(335, 76);
            this.comboBox_LowGrayCompsentionTimeG.Name = "comboBox_LowGrayCompsentionTimeG";
            this.comboBox_LowGrayCompsentionTimeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeG.TabIndex = 849;
            // 
            // comboBox_LowGrayCompsentionTimeR
            // 
            this.comboBox_LowGrayCompsentionTimeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowGrayCompsentionTimeR.FormattingEnabled = true;
            this.comboBox_LowGrayCompsentionTimeR.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_LowGrayCompsentionTimeR.Location = new System.Drawing.Point(187, 75);
            this.comboBox_LowGrayCompsentionTimeR.Name = "comboBox_LowGrayCompsentionTimeR";
            this.comboBox_LowGrayCompsentionTimeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_LowGrayCompsentionTimeR.TabIndex = 848;
            // 
            // comboBox_CouplingOptimizationTimeB
            // 
            this.comboBox_CouplingOptimizationTimeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeB.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeB.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_CouplingOptimizationTimeB.Location = new System.Drawing.Point(503, 302);
            this.comboBox_CouplingOptimizationTimeB.Name = "comboBox_CouplingOptimizationTimeB";
            this.comboBox_CouplingOptimizationTimeB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeB.TabIndex = 847;
            // 
            // comboBox_CouplingOptimizationTimeG
            // 
            this.comboBox_CouplingOptimizationTimeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeG.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeG.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_CouplingOptimizationTimeG.Location = new System.Drawing.Point(336, 303);
            this.comboBox_CouplingOptimizationTimeG.Name = "comboBox_CouplingOptimizationTimeG";
            this.comboBox_CouplingOptimizationTimeG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeG.TabIndex = 846;
            // 
            // comboBox_CouplingOptimizationTimeR
            // 
            this.comboBox_CouplingOptimizationTimeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationTimeR.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationTimeR.Items.AddRange(new object[] { "1", "2", "3", "4" });
            this.comboBox_CouplingOptimizationTimeR.Location = new System.Drawing.Point(187, 302);
            this.comboBox_CouplingOptimizationTimeR.Name = "comboBox_CouplingOptimizationTimeR";
            this.comboBox_CouplingOptimizationTimeR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_CouplingOptimizationTimeR.TabIndex = 845;
            // 
            // numericUpDown_CoupOptimizationStrengthB
            // 
            this.numericUpDown_CoupOptimizationStrengthB.Location = new System.Drawing.Point(503, 269);
            this.numericUpDown_CoupOptimizationStrengthB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CoupOptimizationStrengthB.Name = "numericUpDown_CoupOptimizationStrengthB";
            this.numericUpDown_CoupOptimizationStrengthB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CoupOptimizationStrengthB.TabIndex = 838;
            this.numericUpDown_CoupOptimizationStrengthB.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_CoupOptimizationStrengthG
            // 
            this.numericUpDown_CoupOptimizationStrengthG.Location = new System.Drawing.Point(337, 269);
            this.numericUpDown_CoupOptimizationStrengthG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CoupOptimizationStrengthG.Name = "numericUpDown_CoupOptimizationStrengthG";
            this.numericUpDown_CoupOptimizationStrengthG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CoupOptimizationStrengthG.TabIndex = 837;
            this.numericUpDown_CoupOptimizationStrengthG.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // numericUpDown_CoupOptimizationStrengthR
            // 
            this.numericUpDown_CoupOptimizationStrengthR.Location = new System.Drawing.Point(188, 269);
            this.numericUpDown_CoupOptimizationStrengthR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CoupOptimizationStrengthR.Name = "numericUpDown_CoupOptimizationStrengthR";
            this.numericUpDown_CoupOptimizationStrengthR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CoupOptimizationStrengthR.TabIndex = 836;
            this.numericUpDown_CoupOptimizationStrengthR.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label_EnableCouplingToAdjust2
            // 
            this.label_EnableCouplingToAdjust2.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust2.Location = new System.Drawing.Point(20, 267);
            this.label_EnableCouplingToAdjust2.Name = "label_EnableCouplingToAdjust2";
            this.label_EnableCouplingToAdjust2.Size = new System.Drawing.Size(127, 23);
            this.label_EnableCouplingToAdjust2.TabIndex = 835;
            this.label_EnableCouplingToAdjust2.Text = "耦合优化2";
            this.label_EnableCouplingToAdjust2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayCompsentionTime2
            // 
            this.label_LowGrayCompsentionTime2.AutoEllipsis = true;
            this.label_LowGrayCompsentionTime2.Location = new System.Drawing.Point(19, 73);
            this.label_LowGrayCompsentionTime2.Name = "label_LowGrayCompsentionTime2";
            this.label_LowGrayCompsentionTime2.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionTime2.TabIndex = 802;
            this.label_LowGrayCompsentionTime2.Text = "低灰补偿时间";
            this.label_LowGrayCompsentionTime2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BDynamicEnergySavingEn
            // 
            this.checkBox_BDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_BDynamicEnergySavingEn.Location = new System.Drawing.Point(503, 405);
            this.checkBox_BDynamicEnergySavingEn.Name = "checkBox_BDynamicEnergySavingEn";
            this.checkBox_BDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BDynamicEnergySavingEn.TabIndex = 801;
            this.checkBox_BDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GDynamicEnergySavingEn
            // 
            this.checkBox_GDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_GDynamicEnergySavingEn.Location = new System.Drawing.Point(336, 405);
            this.checkBox_GDynamicEnergySavingEn.Name = "checkBox_GDynamicEnergySavingEn";
            this.checkBox_GDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GDynamicEnergySavingEn.TabIndex = 800;
            this.checkBox_GDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_RDynamicEnergySavingEn
            // 
            this.checkBox_RDynamicEnergySavingEn.AutoEllipsis = true;
            this.checkBox_RDynamicEnergySavingEn.Location = new System.Drawing.Point(187, 405);
            this.checkBox_RDynamicEnergySavingEn.Name = "checkBox_RDynamicEnergySavingEn";
            this.checkBox_RDynamicEnergySavingEn.Size = new System.Drawing.Size(62, 23);
            this.checkBox_RDynamicEnergySavingEn.TabIndex = 799;
            this.checkBox_RDynamicEnergySavingEn.UseVisualStyleBackColor = true;
            // 
            // label_DynamicEnergySavingEn
            // 
            this.label_DynamicEnergySavingEn.AutoEllipsis = true;
            this.label_DynamicEnergySavingEn.Location = new System.Drawing.Point(20, 404);
            this.label_DynamicEnergySavingEn.Name = "label_DynamicEnergySavingEn";
            this.label_DynamicEnergySavingEn.Size = new System.Drawing.Size(127, 23);
            this.label_DynamicEnergySavingEn.TabIndex = 798;
            this.label_DynamicEnergySavingEn.Text = "动态节能";
            this.label_DynamicEnergySavingEn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowLowGrayCompensateGrade
            // 
            this.label_LowLowGrayCompensateGrade.AutoEllipsis = true;
            this.label_LowLowGrayCompensateGrade.Location = new System.Drawing.Point(19, 119);
            this.label_LowLowGrayCompensateGrade.Name = "label_LowLowGrayCompensateGrade";
            this.label_LowLowGrayCompensateGrade.Size = new System.Drawing.Size(127, 23);
            this.label_LowLowGrayCompensateGrade.TabIndex = 789;
            this.label_LowLowGrayCompensateGrade.Text = "低灰偏色补偿";
            this.label_LowLowGrayCompensateGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_OpenDetectionVoltageB
            // 
            this.comboBox_OpenDetectionVoltageB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageB.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageB.Items.AddRange(new object[] { "0.2", "0.6", "1.0", "1.6" });
            this.comboBox_OpenDetectionVoltageB.Location = new System.Drawing.Point(502, 458);
            this.comboBox_OpenDetectionVoltageB.Name = "comboBox_OpenDetectionVoltageB";
            this.comboBox_OpenDetectionVoltageB.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenDetectionVoltageB.TabIndex = 768;
            // 
            // comboBox_OpenDetectionVoltageG
            // 
            this.comboBox_OpenDetectionVoltageG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageG.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageG.Items.AddRange(new object[] { "0.2", "0.6", "1.0", "1.6" });
            this.comboBox_OpenDetectionVoltageG.Location = new System.Drawing.Point(336, 458);
            this.comboBox_OpenDetectionVoltageG.Name = "comboBox_OpenDetectionVoltageG";
            this.comboBox_OpenDetectionVoltageG.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenDetectionVoltageG.TabIndex = 767;
            // 
            // comboBox_OpenDetectionVoltageR
            // 
            this.comboBox_OpenDetectionVoltageR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageR.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageR.Items.AddRange(new object[] { "0.2", "0.6", "1.0", "1.6" });
            this.comboBox_OpenDetectionVoltageR.Location = new System.Drawing.Point(187, 458);
            this.comboBox_OpenDetectionVoltageR.Name = "comboBox_OpenDetectionVoltageR";
            this.comboBox_OpenDetectionVoltageR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenDetectionVoltageR.TabIndex = 766;
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(19, 458);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDetectionVoltage.TabIndex = 765;
            this.label_OpenDetectionVoltage.Text = "开路检测电压";
            this.label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_BOpenProtectEnable
            // 
            this.checkBox_BOpenProtectEnable.AutoEllipsis = true;
            this.checkBox_BOpenProtectEnable.Location = new System.Drawing.Point(502, 496);
            this.checkBox_BOpenProtectEnable.Name = "checkBox_BOpenProtectEnable";
            this.checkBox_BOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_BOpenProtectEnable.TabIndex = 760;
            this.checkBox_BOpenProtectEnable.UseVisualStyleBackColor = true;
            this.checkBox_BOpenProtectEnable.Visible = false;
            // 
            // checkBox_GOpenProtectEnable
            // 
            this.checkBox_GOpenProtectEnable.AutoEllipsis = true;
            this.checkBox_GOpenProtectEnable.Location = new System.Drawing.Point(336, 496);
            this.checkBox_GOpenProtectEnable.Name = "checkBox_GOpenProtectEnable";
            this.checkBox_GOpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_GOpenProtectEnable.TabIndex = 759;
            this.checkBox_GOpenProtectEnable.UseVisualStyleBackColor = true;
            this.checkBox_GOpenProtectEnable.Visible = false;
            // 
            // checkBox_ROpenProtectEnable
            // 
            this.checkBox_ROpenProtectEnable.AutoEllipsis = true;
            this.checkBox_ROpenProtectEnable.Location = new System.Drawing.Point(187, 496);
            this.checkBox_ROpenProtectEnable.Name = "checkBox_ROpenProtectEnable";
            this.checkBox_ROpenProtectEnable.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ROpenProtectEnable.TabIndex = 758;
            this.checkBox_ROpenProtectEnable.UseVisualStyleBackColor = true;
            this.checkBox_ROpenProtectEnable.Visible = false;
            // 
            // label_OpenCircuitProtection
            // 
            this.label_OpenCircuitProtection.AutoEllipsis = true;
            this.label_OpenCircuitProtection.Location = new System.Drawing.Point(19, 495);
            this.label_OpenCircuitProtection.Name = "label_OpenCircuitProtection";
            this.label_OpenCircuitProtection.Size = new System.Drawing.Size(127, 23);
            this.label_OpenCircuitProtection.TabIndex = 757;
            this.label_OpenCircuitProtection.Text = "开路保护";
            this.label_OpenCircuitProtection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_OpenCircuitProtection.Visible = false;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(501, 375);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 756;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(336, 375);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 755;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(186, 375);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 754;
            // 
            // label_ConstantSettings
            // 
            this.label_ConstantSettings.AutoEllipsis = true;
            this.label_ConstantSettings.Location = new System.Drawing.Point(19, 372);
            this.label_ConstantSettings.Name = "label_ConstantSettings";
            this.label_ConstantSettings.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantSettings.TabIndex = 748;
            this.label_ConstantSettings.Text = "恒流拐点";
            this.label_ConstantSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(501, 342);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_BCurrentGear.TabIndex = 743;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(335, 342);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCurrentGear.TabIndex = 742;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(186, 342);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCurrentGear.TabIndex = 741;
            // 
            // label_CurrentLowCompsention
            // 
            this.label_CurrentLowCompsention.AutoEllipsis = true;
            this.label_CurrentLowCompsention.Location = new System.Drawing.Point(19, 339);
            this.label_CurrentLowCompsention.Name = "label_CurrentLowCompsention";
            this.label_CurrentLowCompsention.Size = new System.Drawing.Size(83, 23);
            this.label_CurrentLowCompsention.TabIndex = 740;
            this.label_CurrentLowCompsention.Text = "电流档位";
            this.label_CurrentLowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(577, 265);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 12);
            this.label8.TabIndex = 737;
            // 
            // label_EnableCouplingToAdjust2Mode
            // 
            this.label_EnableCouplingToAdjust2Mode.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust2Mode.Location = new System.Drawing.Point(20, 300);
            this.label_EnableCouplingToAdjust2Mode.Name = "label_EnableCouplingToAdjust2Mode";
            this.label_EnableCouplingToAdjust2Mode.Size = new System.Drawing.Size(127, 23);
            this.label_EnableCouplingToAdjust2Mode.TabIndex = 725;
            this.label_EnableCouplingToAdjust2Mode.Text = "耦合优化2模式";
            this.label_EnableCouplingToAdjust2Mode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LIEB
            // 
            this.numericUpDown_LIEB.Location = new System.Drawing.Point(502, 184);
            this.numericUpDown_LIEB.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LIEB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LIEB.Name = "numericUpDown_LIEB";
            this.numericUpDown_LIEB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIEB.TabIndex = 711;
            this.numericUpDown_LIEB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LIEG
            // 
            this.numericUpDown_LIEG.Location = new System.Drawing.Point(336, 184);
            this.numericUpDown_LIEG.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LIEG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LIEG.Name = "numericUpDown_LIEG";
            this.numericUpDown_LIEG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIEG.TabIndex = 710;
            this.numericUpDown_LIEG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LIER
            // 
            this.numericUpDown_LIER.Location = new System.Drawing.Point(187, 184);
            this.numericUpDown_LIER.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_LIER.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LIER.Name = "numericUpDown_LIER";
            this.numericUpDown_LIER.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIER.TabIndex = 709;
            this.numericUpDown_LIER.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBox_CouplingBlankingLevelB
            // 
            this.comboBox_CouplingBlankingLevelB.Location = new System.Drawing.Point(503, 240);
            this.comboBox_CouplingBlankingLevelB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.comboBox_CouplingBlankingLevelB.Name = "comboBox_CouplingBlankingLevelB";
            this.comboBox_CouplingBlankingLevelB.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelB.TabIndex = 707;
            // 
            // comboBox_CouplingBlankingLevelG
            // 
            this.comboBox_CouplingBlankingLevelG.Location = new System.Drawing.Point(337, 240);
            this.comboBox_CouplingBlankingLevelG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.comboBox_CouplingBlankingLevelG.Name = "comboBox_CouplingBlankingLevelG";
            this.comboBox_CouplingBlankingLevelG.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelG.TabIndex = 706;
            // 
            // comboBox_CouplingBlankingLevelR
            // 
            this.comboBox_CouplingBlankingLevelR.Location = new System.Drawing.Point(188, 241);
            this.comboBox_CouplingBlankingLevelR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.comboBox_CouplingBlankingLevelR.Name = "comboBox_CouplingBlankingLevelR";
            this.comboBox_CouplingBlankingLevelR.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelR.TabIndex = 705;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(577, 158);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 12);
            this.label11.TabIndex = 704;
            // 
            // comboBox_ChangeLineBlankingLevelB
            // 
            this.comboBox_ChangeLineBlankingLevelB.Location = new System.Drawing.Point(502, 153);
            this.comboBox_ChangeLineBlankingLevelB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.comboBox_ChangeLineBlankingLevelB.Name = "comboBox_ChangeLineBlankingLevelB";
            this.comboBox_ChangeLineBlankingLevelB.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelB.TabIndex = 703;
            // 
            // comboBox_ChangeLineBlankingLevelG
            // 
            this.comboBox_ChangeLineBlankingLevelG.Location = new System.Drawing.Point(336, 153);
            this.comboBox_ChangeLineBlankingLevelG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.comboBox_ChangeLineBlankingLevelG.Name = "comboBox_ChangeLineBlankingLevelG";
            this.comboBox_ChangeLineBlankingLevelG.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelG.TabIndex = 702;
            // 
            // comboBox_ChangeLineBlankingLevelR
            // 
            this.comboBox_ChangeLineBlankingLevelR.Location = new System.Drawing.Point(187, 153);
            this.comboBox_ChangeLineBlankingLevelR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.comboBox_ChangeLineBlankingLevelR.Name = "comboBox_ChangeLineBlankingLevelR";
            this.comboBox_ChangeLineBlankingLevelR.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelR.TabIndex = 701;
            // 
            // checkBox_ParityScanningEnableB
            // 
            this.checkBox_ParityScanningEnableB.AutoEllipsis = true;
            this.checkBox_ParityScanningEnableB.Location = new System.Drawing.Point(502, 433);
            this.checkBox_ParityScanningEnableB.Name = "checkBox_ParityScanningEnableB";
            this.checkBox_ParityScanningEnableB.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ParityScanningEnableB.TabIndex = 679;
            this.checkBox_ParityScanningEnableB.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParityScanningEnableG
            // 
            this.checkBox_ParityScanningEnableG.AutoEllipsis = true;
            this.checkBox_ParityScanningEnableG.Location = new System.Drawing.Point(336, 433);
            this.checkBox_ParityScanningEnableG.Name = "checkBox_ParityScanningEnableG";
            this.checkBox_ParityScanningEnableG.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ParityScanningEnableG.TabIndex = 678;
            this.checkBox_ParityScanningEnableG.UseVisualStyleBackColor = true;
            // 
            // checkBox_ParityScanningEnableR
            // 
            this.checkBox_ParityScanningEnableR.AutoEllipsis = true;
            this.checkBox_ParityScanningEnableR.Location = new System.Drawing.Point(187, 433);
            this.checkBox_ParityScanningEnableR.Name = "checkBox_ParityScanningEnableR";
            this.checkBox_ParityScanningEnableR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ParityScanningEnableR.TabIndex = 677;
            this.checkBox_ParityScanningEnableR.UseVisualStyleBackColor = true;
            // 
            // label_ParityScanningEnable
            // 
            this.label_ParityScanningEnable.AutoEllipsis = true;
            this.label_ParityScanningEnable.Location = new System.Drawing.Point(20, 432);
            this.label_ParityScanningEnable.Name = "label_ParityScanningEnable";
            this.label_ParityScanningEnable.Size = new System.Drawing.Size(127, 23);
            this.label_ParityScanningEnable.TabIndex = 676;
            this.label_ParityScanningEnable.Text = "奇偶扫描";
            this.label_ParityScanningEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlankTime
            // 
            this.label_BlankTime.AutoEllipsis = true;
            this.label_BlankTime.Location = new System.Drawing.Point(20, 184);
            this.label_BlankTime.Name = "label_BlankTime";
            this.label_BlankTime.Size = new System.Drawing.Size(77, 12);
            this.label_BlankTime.TabIndex = 642;
            this.label_BlankTime.Text = "消隐时间";
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(20, 246);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(89, 12);
            this.label_CrossCouplingToAdjust.TabIndex = 638;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1";
            // 
            // label_ShadowEliminationElectric
            // 
            this.label_ShadowEliminationElectric.AutoEllipsis = true;
            this.label_ShadowEliminationElectric.Location = new System.Drawing.Point(19, 158);
            this.label_ShadowEliminationElectric.Name = "label_ShadowEliminationElectric";
            this.label_ShadowEliminationElectric.Size = new System.Drawing.Size(89, 12);
            this.label_ShadowEliminationElectric.TabIndex = 634;
            this.label_ShadowEliminationElectric.Text = "消隐等级";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(0, 551);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(654, 149);
            this.uC_ChipCurrentGain1.TabIndex = 214;
            // 
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            this.numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(502, 50);
            this.numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            this.numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            this.numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(336, 50);
            this.numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            this.numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            this.numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(187, 50);
            this.numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            this.numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(19, 50);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshUniformity.TabIndex = 279;
            this.label_LowAshUniformity.Text = "低灰均匀性";
            this.label_LowAshUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(513, 14);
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
            this.labelG.Location = new System.Drawing.Point(346, 14);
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
            this.labelR.Location = new System.Drawing.Point(207, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_CFD335BExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_CFD335BExtend";
            this.Size = new System.Drawing.Size(1400, 676);
            this.Load += new System.EventHandler(this.UC_CFD555AExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionStrengthR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupOptimizationStrengthB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupOptimizationStrengthG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CoupOptimizationStrengthR)).EndInit();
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
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_ShadowEliminationElectric;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.Label label_BlankTime;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableB;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableG;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableR;
        private System.Windows.Forms.Label label_ParityScanningEnable;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelB;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelG;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelR;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelB;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelG;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIEB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIEG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIER;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust2Mode;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageG;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageR;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        private System.Windows.Forms.CheckBox checkBox_BOpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_GOpenProtectEnable;
        private System.Windows.Forms.CheckBox checkBox_ROpenProtectEnable;
        private System.Windows.Forms.Label label_OpenCircuitProtection;
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label_ConstantSettings;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentLowCompsention;
        private System.Windows.Forms.Label label_LowGrayCompsentionTime2;
        private System.Windows.Forms.CheckBox checkBox_BDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_GDynamicEnergySavingEn;
        private System.Windows.Forms.CheckBox checkBox_RDynamicEnergySavingEn;
        private System.Windows.Forms.Label label_DynamicEnergySavingEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupOptimizationStrengthB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupOptimizationStrengthG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CoupOptimizationStrengthR;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust2;
        private Nova.Control.ComboBoxWithTooltip comboBox_CouplingOptimizationTimeB;
        private Nova.Control.ComboBoxWithTooltip comboBox_CouplingOptimizationTimeG;
        private Nova.Control.ComboBoxWithTooltip comboBox_CouplingOptimizationTimeR;
        private Nova.Control.ComboBoxWithTooltip comboBox_LowGrayCompsentionTimeB;
        private Nova.Control.ComboBoxWithTooltip comboBox_LowGrayCompsentionTimeG;
        private Nova.Control.ComboBoxWithTooltip comboBox_LowGrayCompsentionTimeR;
        private Nova.Control.ComboBoxWithTooltip comboBox_OpenSettingB;
        private Nova.Control.ComboBoxWithTooltip comboBox_OpenSettingG;
        private Nova.Control.ComboBoxWithTooltip comboBox_OpenSettingR;
        private System.Windows.Forms.Label label_CouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionStrengthR;
        private System.Windows.Forms.Label label_LowGrayCompsentionGrade;
        private System.Windows.Forms.Label label_LowLowGrayCompensateGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensationB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensationR;
        private System.Windows.Forms.CheckBox checkBox_CouplingBlankingLevelEnB;
        private System.Windows.Forms.CheckBox checkBox_CouplingBlankingLevelEnG;
        private System.Windows.Forms.CheckBox checkBox_CouplingBlankingLevelEnR;
        private System.Windows.Forms.CheckBox checkBox_ChangeLineBlankingLevelEnB;
        private System.Windows.Forms.CheckBox checkBox_ChangeLineBlankingLevelEnG;
        private System.Windows.Forms.CheckBox checkBox_ChangeLineBlankingLevelEnR;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
    }
}
