namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_C8325Extend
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
            this.ChipExtReg4 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg1 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg2 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.ChipExtReg3 = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.label2312 = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationSettingB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationSettingG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationSettingR = new System.Windows.Forms.NumericUpDown();
            this.label_OpenSetting = new System.Windows.Forms.Label();
            this.comboBox_BCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_GCurrentGear = new System.Windows.Forms.ComboBox();
            this.comboBox_RCurrentGear = new System.Windows.Forms.ComboBox();
            this.label_CurrentLowCompsention = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_CouplingBlankingLevelB = new System.Windows.Forms.NumericUpDown();
            this.comboBox_CouplingBlankingLevelG = new System.Windows.Forms.NumericUpDown();
            this.comboBox_CouplingBlankingLevelR = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingBlankingLevel = new System.Windows.Forms.Label();
            this.label1321312000 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayCompsentionModeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionModeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompsentionModeR = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshPayMode = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompsentionStrength = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionStrength = new System.Windows.Forms.Label();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.comboBox_OpenDetectionVoltageB = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageG = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageR = new System.Windows.Forms.ComboBox();
            this.label_OpenDetectionVoltage = new System.Windows.Forms.Label();
            this.comboBox_BConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_GConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.comboBox_RConstantCurrentInflectionPoint = new System.Windows.Forms.ComboBox();
            this.label_ConstantSettings = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDown_LIEB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LIEG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LIER = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_ChangeLineBlankingLevelB = new System.Windows.Forms.NumericUpDown();
            this.comboBox_ChangeLineBlankingLevelG = new System.Windows.Forms.NumericUpDown();
            this.comboBox_ChangeLineBlankingLevelR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_ParityScanningEnableR = new System.Windows.Forms.CheckBox();
            this.label_ParityScanningEnable = new System.Windows.Forms.Label();
            this.label_ColumnBlankingInterval = new System.Windows.Forms.Label();
            this.label_ChangeLineBlankingLevel = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshEnhanceUniformity = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelG = new System.Windows.Forms.Label();
            this.labelR = new System.Windows.Forms.Label();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIEB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIEG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIER)).BeginInit();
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
            this.panel_Expert.Controls.Add(this.ChipExtReg4);
            this.panel_Expert.Controls.Add(this.ChipExtReg1);
            this.panel_Expert.Controls.Add(this.ChipExtReg2);
            this.panel_Expert.Controls.Add(this.ChipExtReg3);
            this.panel_Expert.Location = new System.Drawing.Point(700, 8);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(674, 625);
            this.panel_Expert.TabIndex = 209;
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
            this.panel_Normal.Controls.Add(this.label2312);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationSettingB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationSettingG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationSettingR);
            this.panel_Normal.Controls.Add(this.label_OpenSetting);
            this.panel_Normal.Controls.Add(this.comboBox_BCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_GCurrentGear);
            this.panel_Normal.Controls.Add(this.comboBox_RCurrentGear);
            this.panel_Normal.Controls.Add(this.label_CurrentLowCompsention);
            this.panel_Normal.Controls.Add(this.label12);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankingLevelB);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankingLevelG);
            this.panel_Normal.Controls.Add(this.comboBox_CouplingBlankingLevelR);
            this.panel_Normal.Controls.Add(this.label_CouplingBlankingLevel);
            this.panel_Normal.Controls.Add(this.label1321312000);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionModeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionModeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompsentionModeR);
            this.panel_Normal.Controls.Add(this.label_LowAshPayMode);
            this.panel_Normal.Controls.Add(this.label7);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.label_LowGrayCompsentionStrength);
            this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.checkBox_SetConfig);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageB);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageG);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageR);
            this.panel_Normal.Controls.Add(this.label_OpenDetectionVoltage);
            this.panel_Normal.Controls.Add(this.comboBox_BConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_GConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.comboBox_RConstantCurrentInflectionPoint);
            this.panel_Normal.Controls.Add(this.label_ConstantSettings);
            this.panel_Normal.Controls.Add(this.label13);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIEB);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIEG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LIER);
            this.panel_Normal.Controls.Add(this.label11);
            this.panel_Normal.Controls.Add(this.comboBox_ChangeLineBlankingLevelB);
            this.panel_Normal.Controls.Add(this.comboBox_ChangeLineBlankingLevelG);
            this.panel_Normal.Controls.Add(this.comboBox_ChangeLineBlankingLevelR);
            this.panel_Normal.Controls.Add(this.checkBox_ParityScanningEnableR);
            this.panel_Normal.Controls.Add(this.label_ParityScanningEnable);
            this.panel_Normal.Controls.Add(this.label_ColumnBlankingInterval);
            this.panel_Normal.Controls.Add(this.label_ChangeLineBlankingLevel);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label4);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowAshEnhanceUniformity);
            this.panel_Normal.Controls.Add(this.label_LowAshUniformity);
            this.panel_Normal.Controls.Add(this.labelB);
            this.panel_Normal.Controls.Add(this.labelG);
            this.panel_Normal.Controls.Add(this.labelR);
            this.panel_Normal.Location = new System.Drawing.Point(3, 7);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(674, 625);
            this.panel_Normal.TabIndex = 213;
            // 
            // label2312
            // 
            this.label2312.AutoSize = true;
            this.label2312.Location = new System.Drawing.Point(576, 253);
            this.label2312.Name = "label2312";
            this.label2312.Size = new System.Drawing.Size(47, 12);
            this.label2312.TabIndex = 853;
            this.label2312.Text = "（0~3）";
            // 
            // numericUpDown_CouplingOptimizationSettingB
            // 
            this.numericUpDown_CouplingOptimizationSettingB.Location = new System.Drawing.Point(502, 249);
            this.numericUpDown_CouplingOptimizationSettingB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationSettingB.Name = "numericUpDown_CouplingOptimizationSettingB";
            this.numericUpDown_CouplingOptimizationSettingB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationSettingB.TabIndex = 852;
            this.numericUpDown_CouplingOptimizationSettingB.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationSettingB.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_CouplingOptimizationSettingG
            // 
            this.numericUpDown_CouplingOptimizationSettingG.Location = new System.Drawing.Point(336, 249);
            this.numericUpDown_CouplingOptimizationSettingG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationSettingG.Name = "numericUpDown_CouplingOptimizationSettingG";
            this.numericUpDown_CouplingOptimizationSettingG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationSettingG.TabIndex = 851;
            this.numericUpDown_CouplingOptimizationSettingG.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationSettingG.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_CouplingOptimizationSettingR
            // 
            this.numericUpDown_CouplingOptimizationSettingR.Location = new System.Drawing.Point(187, 249);
            this.numericUpDown_CouplingOptimizationSettingR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationSettingR.Name = "numericUpDown_CouplingOptimizationSettingR";
            this.numericUpDown_CouplingOptimizationSettingR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_CouplingOptimizationSettingR.TabIndex = 850;
            this.numericUpDown_CouplingOptimizationSettingR.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationSettingR.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_OpenSetting
            // 
            this.label_OpenSetting.AutoEllipsis = true;
            this.label_OpenSetting.Location = new System.Drawing.Point(21, 248);
            this.label_OpenSetting.Name = "label_OpenSetting";
            this.label_OpenSetting.Size = new System.Drawing.Size(127, 23);
            this.label_OpenSetting.TabIndex = 849;
            this.label_OpenSetting.Text = "输出打开位置:";
            this.label_OpenSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BCurrentGear
            // 
            this.comboBox_BCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentGear.FormattingEnabled = true;
            this.comboBox_BCurrentGear.Location = new System.Drawing.Point(502, 307);
            this.comboBox_BCurrentGear.Name = "comboBox_BCurrentGear";
            this.comboBox_BCurrentGear.Size = new System.Drawing.Size(69, 20);
            this.comboBox_BCurrentGear.TabIndex = 848;
            // 
            // comboBox_GCurrentGear
            // 
            this.comboBox_GCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentGear.FormattingEnabled = true;
            this.comboBox_GCurrentGear.Location = new System.Drawing.Point(336, 307);
            this.comboBox_GCurrentGear.Name = "comboBox_GCurrentGear";
            this.comboBox_GCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GCurrentGear.TabIndex = 847;
            // 
            // comboBox_RCurrentGear
            // 
            this.comboBox_RCurrentGear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentGear.FormattingEnabled = true;
            this.comboBox_RCurrentGear.Location = new System.Drawing.Point(187, 307);
            this.comboBox_RCurrentGear.Name = "comboBox_RCurrentGear";
            this.comboBox_RCurrentGear.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RCurrentGear.TabIndex = 846;
            // 
            // label_CurrentLowCompsention
            // 
            this.label_CurrentLowCompsention.AutoEllipsis = true;
            this.label_CurrentLowCompsention.Location = new System.Drawing.Point(22, 303);
            this.label_CurrentLowCompsention.Name = "label_CurrentLowCompsention";
            this.label_CurrentLowCompsention.Size = new System.Drawing.Size(83, 23);
            this.label_CurrentLowCompsention.TabIndex = 845;
            this.label_CurrentLowCompsention.Text = "电流档位:";
            this.label_CurrentLowCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(579, 221);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 839;
            this.label12.Text = "（0~7）";
            // 
            // comboBox_CouplingBlankingLevelB
            // 
            this.comboBox_CouplingBlankingLevelB.Location = new System.Drawing.Point(502, 217);
            this.comboBox_CouplingBlankingLevelB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.comboBox_CouplingBlankingLevelB.Name = "comboBox_CouplingBlankingLevelB";
            this.comboBox_CouplingBlankingLevelB.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelB.TabIndex = 838;
            this.comboBox_CouplingBlankingLevelB.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // comboBox_CouplingBlankingLevelG
            // 
            this.comboBox_CouplingBlankingLevelG.Location = new System.Drawing.Point(336, 217);
            this.comboBox_CouplingBlankingLevelG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.comboBox_CouplingBlankingLevelG.Name = "comboBox_CouplingBlankingLevelG";
            this.comboBox_CouplingBlankingLevelG.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelG.TabIndex = 837;
            this.comboBox_CouplingBlankingLevelG.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // comboBox_CouplingBlankingLevelR
            // 
            this.comboBox_CouplingBlankingLevelR.Location = new System.Drawing.Point(187, 218);
            this.comboBox_CouplingBlankingLevelR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.comboBox_CouplingBlankingLevelR.Name = "comboBox_CouplingBlankingLevelR";
            this.comboBox_CouplingBlankingLevelR.Size = new System.Drawing.Size(68, 21);
            this.comboBox_CouplingBlankingLevelR.TabIndex = 836;
            this.comboBox_CouplingBlankingLevelR.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_CouplingBlankingLevel
            // 
            this.label_CouplingBlankingLevel.AutoEllipsis = true;
            this.label_CouplingBlankingLevel.Location = new System.Drawing.Point(23, 219);
            this.label_CouplingBlankingLevel.Name = "label_CouplingBlankingLevel";
            this.label_CouplingBlankingLevel.Size = new System.Drawing.Size(89, 12);
            this.label_CouplingBlankingLevel.TabIndex = 835;
            this.label_CouplingBlankingLevel.Text = "耦合消隐等级：";
            // 
            // label1321312000
            // 
            this.label1321312000.AutoSize = true;
            this.label1321312000.Location = new System.Drawing.Point(578, 85);
            this.label1321312000.Name = "label1321312000";
            this.label1321312000.Size = new System.Drawing.Size(47, 12);
            this.label1321312000.TabIndex = 834;
            this.label1321312000.Text = "（0~1）";
            // 
            // numericUpDown_LowGrayCompsentionModeB
            // 
            this.numericUpDown_LowGrayCompsentionModeB.Location = new System.Drawing.Point(504, 83);
            this.numericUpDown_LowGrayCompsentionModeB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionModeB.Name = "numericUpDown_LowGrayCompsentionModeB";
            this.numericUpDown_LowGrayCompsentionModeB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionModeB.TabIndex = 833;
            this.numericUpDown_LowGrayCompsentionModeB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionModeB.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_LowGrayCompsentionModeG
            // 
            this.numericUpDown_LowGrayCompsentionModeG.Location = new System.Drawing.Point(338, 83);
            this.numericUpDown_LowGrayCompsentionModeG.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionModeG.Name = "numericUpDown_LowGrayCompsentionModeG";
            this.numericUpDown_LowGrayCompsentionModeG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionModeG.TabIndex = 832;
            this.numericUpDown_LowGrayCompsentionModeG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionModeG.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_LowGrayCompsentionModeR
            // 
            this.numericUpDown_LowGrayCompsentionModeR.Location = new System.Drawing.Point(189, 83);
            this.numericUpDown_LowGrayCompsentionModeR.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionModeR.Name = "numericUpDown_LowGrayCompsentionModeR";
            this.numericUpDown_LowGrayCompsentionModeR.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LowGrayCompsentionModeR.TabIndex = 831;
            this.numericUpDown_LowGrayCompsentionModeR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LowGrayCompsentionModeR.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_LowAshPayMode
            // 
            this.label_LowAshPayMode.AutoEllipsis = true;
            this.label_LowAshPayMode.Location = new System.Drawing.Point(21, 82);
            this.label_LowAshPayMode.Name = "label_LowAshPayMode";
            this.label_LowAshPayMode.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshPayMode.TabIndex = 830;
            this.label_LowAshPayMode.Text = "低辉补偿模式:";
            this.label_LowAshPayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(574, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 12);
            this.label7.TabIndex = 829;
            this.label7.Text = "（0~7）";
            // 
            // numericUpDown_BLowGrayCompsentionStrength
            // 
            this.numericUpDown_BLowGrayCompsentionStrength.Location = new System.Drawing.Point(503, 117);
            this.numericUpDown_BLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompsentionStrength.Name = "numericUpDown_BLowGrayCompsentionStrength";
            this.numericUpDown_BLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowGrayCompsentionStrength.TabIndex = 828;
            this.numericUpDown_BLowGrayCompsentionStrength.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompsentionStrength.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GLowGrayCompsentionStrength
            // 
            this.numericUpDown_GLowGrayCompsentionStrength.Location = new System.Drawing.Point(337, 119);
            this.numericUpDown_GLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompsentionStrength.Name = "numericUpDown_GLowGrayCompsentionStrength";
            this.numericUpDown_GLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowGrayCompsentionStrength.TabIndex = 827;
            this.numericUpDown_GLowGrayCompsentionStrength.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompsentionStrength.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RLowGrayCompsentionStrength
            // 
            this.numericUpDown_RLowGrayCompsentionStrength.Location = new System.Drawing.Point(186, 119);
            this.numericUpDown_RLowGrayCompsentionStrength.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompsentionStrength.Name = "numericUpDown_RLowGrayCompsentionStrength";
            this.numericUpDown_RLowGrayCompsentionStrength.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowGrayCompsentionStrength.TabIndex = 826;
            this.numericUpDown_RLowGrayCompsentionStrength.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompsentionStrength.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_LowGrayCompsentionStrength
            // 
            this.label_LowGrayCompsentionStrength.AutoEllipsis = true;
            this.label_LowGrayCompsentionStrength.Location = new System.Drawing.Point(21, 116);
            this.label_LowGrayCompsentionStrength.Name = "label_LowGrayCompsentionStrength";
            this.label_LowGrayCompsentionStrength.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayCompsentionStrength.TabIndex = 825;
            this.label_LowGrayCompsentionStrength.Text = "低辉补偿强度:";
            this.label_LowGrayCompsentionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(163, 408);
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
            this.checkBox_SetConfig.Location = new System.Drawing.Point(20, 413);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(126, 18);
            this.checkBox_SetConfig.TabIndex = 823;
            this.checkBox_SetConfig.Text = "启用去除坏点";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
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
            this.comboBox_OpenDetectionVoltageB.Location = new System.Drawing.Point(503, 376);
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
            this.comboBox_OpenDetectionVoltageG.Location = new System.Drawing.Point(337, 376);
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
            this.comboBox_OpenDetectionVoltageR.Location = new System.Drawing.Point(188, 371);
            this.comboBox_OpenDetectionVoltageR.Name = "comboBox_OpenDetectionVoltageR";
            this.comboBox_OpenDetectionVoltageR.Size = new System.Drawing.Size(68, 20);
            this.comboBox_OpenDetectionVoltageR.TabIndex = 766;
            // 
            // label_OpenDetectionVoltage
            // 
            this.label_OpenDetectionVoltage.AutoEllipsis = true;
            this.label_OpenDetectionVoltage.Location = new System.Drawing.Point(24, 369);
            this.label_OpenDetectionVoltage.Name = "label_OpenDetectionVoltage";
            this.label_OpenDetectionVoltage.Size = new System.Drawing.Size(127, 23);
            this.label_OpenDetectionVoltage.TabIndex = 765;
            this.label_OpenDetectionVoltage.Text = "开路检测电压:";
            this.label_OpenDetectionVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_BConstantCurrentInflectionPoint
            // 
            this.comboBox_BConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_BConstantCurrentInflectionPoint.Location = new System.Drawing.Point(502, 282);
            this.comboBox_BConstantCurrentInflectionPoint.Name = "comboBox_BConstantCurrentInflectionPoint";
            this.comboBox_BConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_BConstantCurrentInflectionPoint.TabIndex = 756;
            // 
            // comboBox_GConstantCurrentInflectionPoint
            // 
            this.comboBox_GConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_GConstantCurrentInflectionPoint.Location = new System.Drawing.Point(336, 282);
            this.comboBox_GConstantCurrentInflectionPoint.Name = "comboBox_GConstantCurrentInflectionPoint";
            this.comboBox_GConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_GConstantCurrentInflectionPoint.TabIndex = 755;
            // 
            // comboBox_RConstantCurrentInflectionPoint
            // 
            this.comboBox_RConstantCurrentInflectionPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RConstantCurrentInflectionPoint.FormattingEnabled = true;
            this.comboBox_RConstantCurrentInflectionPoint.Location = new System.Drawing.Point(188, 282);
            this.comboBox_RConstantCurrentInflectionPoint.Name = "comboBox_RConstantCurrentInflectionPoint";
            this.comboBox_RConstantCurrentInflectionPoint.Size = new System.Drawing.Size(68, 20);
            this.comboBox_RConstantCurrentInflectionPoint.TabIndex = 754;
            // 
            // label_ConstantSettings
            // 
            this.label_ConstantSettings.AutoEllipsis = true;
            this.label_ConstantSettings.Location = new System.Drawing.Point(23, 280);
            this.label_ConstantSettings.Name = "label_ConstantSettings";
            this.label_ConstantSettings.Size = new System.Drawing.Size(127, 23);
            this.label_ConstantSettings.TabIndex = 748;
            this.label_ConstantSettings.Text = "恒流拐点:";
            this.label_ConstantSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(577, 158);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 712;
            this.label13.Text = "（0~1）";
            // 
            // numericUpDown_LIEB
            // 
            this.numericUpDown_LIEB.Location = new System.Drawing.Point(503, 154);
            this.numericUpDown_LIEB.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LIEB.Name = "numericUpDown_LIEB";
            this.numericUpDown_LIEB.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIEB.TabIndex = 711;
            this.numericUpDown_LIEB.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_LIEG
            // 
            this.numericUpDown_LIEG.Location = new System.Drawing.Point(337, 154);
            this.numericUpDown_LIEG.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LIEG.Name = "numericUpDown_LIEG";
            this.numericUpDown_LIEG.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIEG.TabIndex = 710;
            this.numericUpDown_LIEG.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_LIER
            // 
            this.numericUpDown_LIER.Location = new System.Drawing.Point(188, 154);
            this.numericUpDown_LIER.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LIER.Name = "numericUpDown_LIER";
            this.numericUpDown_LIER.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LIER.TabIndex = 709;
            this.numericUpDown_LIER.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(579, 189);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 704;
            this.label11.Text = "（0~7）";
            // 
            // comboBox_ChangeLineBlankingLevelB
            // 
            this.comboBox_ChangeLineBlankingLevelB.Location = new System.Drawing.Point(504, 184);
            this.comboBox_ChangeLineBlankingLevelB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.comboBox_ChangeLineBlankingLevelB.Name = "comboBox_ChangeLineBlankingLevelB";
            this.comboBox_ChangeLineBlankingLevelB.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelB.TabIndex = 703;
            this.comboBox_ChangeLineBlankingLevelB.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // comboBox_ChangeLineBlankingLevelG
            // 
            this.comboBox_ChangeLineBlankingLevelG.Location = new System.Drawing.Point(338, 184);
            this.comboBox_ChangeLineBlankingLevelG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.comboBox_ChangeLineBlankingLevelG.Name = "comboBox_ChangeLineBlankingLevelG";
            this.comboBox_ChangeLineBlankingLevelG.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelG.TabIndex = 702;
            this.comboBox_ChangeLineBlankingLevelG.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // comboBox_ChangeLineBlankingLevelR
            // 
            this.comboBox_ChangeLineBlankingLevelR.Location = new System.Drawing.Point(189, 184);
            this.comboBox_ChangeLineBlankingLevelR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.comboBox_ChangeLineBlankingLevelR.Name = "comboBox_ChangeLineBlankingLevelR";
            this.comboBox_ChangeLineBlankingLevelR.Size = new System.Drawing.Size(68, 21);
            this.comboBox_ChangeLineBlankingLevelR.TabIndex = 701;
            this.comboBox_ChangeLineBlankingLevelR.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // checkBox_ParityScanningEnableR
            // 
            this.checkBox_ParityScanningEnableR.AutoEllipsis = true;
            this.checkBox_ParityScanningEnableR.Location = new System.Drawing.Point(191, 337);
            this.checkBox_ParityScanningEnableR.Name = "checkBox_ParityScanningEnableR";
            this.checkBox_ParityScanningEnableR.Size = new System.Drawing.Size(62, 23);
            this.checkBox_ParityScanningEnableR.TabIndex = 677;
            this.checkBox_ParityScanningEnableR.UseVisualStyleBackColor = true;
            // 
            // label_ParityScanningEnable
            // 
            this.label_ParityScanningEnable.AutoEllipsis = true;
            this.label_ParityScanningEnable.Location = new System.Drawing.Point(22, 333);
            this.label_ParityScanningEnable.Name = "label_ParityScanningEnable";
            this.label_ParityScanningEnable.Size = new System.Drawing.Size(127, 23);
            this.label_ParityScanningEnable.TabIndex = 676;
            this.label_ParityScanningEnable.Text = "奇偶扫描:";
            this.label_ParityScanningEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColumnBlankingInterval
            // 
            this.label_ColumnBlankingInterval.AutoEllipsis = true;
            this.label_ColumnBlankingInterval.Location = new System.Drawing.Point(21, 159);
            this.label_ColumnBlankingInterval.Name = "label_ColumnBlankingInterval";
            this.label_ColumnBlankingInterval.Size = new System.Drawing.Size(77, 12);
            this.label_ColumnBlankingInterval.TabIndex = 642;
            this.label_ColumnBlankingInterval.Text = "列消隐区间：";
            // 
            // label_ChangeLineBlankingLevel
            // 
            this.label_ChangeLineBlankingLevel.AutoEllipsis = true;
            this.label_ChangeLineBlankingLevel.Location = new System.Drawing.Point(21, 189);
            this.label_ChangeLineBlankingLevel.Name = "label_ChangeLineBlankingLevel";
            this.label_ChangeLineBlankingLevel.Size = new System.Drawing.Size(89, 12);
            this.label_ChangeLineBlankingLevel.TabIndex = 634;
            this.label_ChangeLineBlankingLevel.Text = "换行消隐等级：";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 460);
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
            // numericUpDown_BLowAshEnhanceUniformity
            // 
            this.numericUpDown_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(502, 50);
            this.numericUpDown_BLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowAshEnhanceUniformity.Name = "numericUpDown_BLowAshEnhanceUniformity";
            this.numericUpDown_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowAshEnhanceUniformity.TabIndex = 356;
            this.numericUpDown_BLowAshEnhanceUniformity.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_GLowAshEnhanceUniformity
            // 
            this.numericUpDown_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(336, 50);
            this.numericUpDown_GLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowAshEnhanceUniformity.Name = "numericUpDown_GLowAshEnhanceUniformity";
            this.numericUpDown_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowAshEnhanceUniformity.TabIndex = 355;
            this.numericUpDown_GLowAshEnhanceUniformity.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // numericUpDown_RLowAshEnhanceUniformity
            // 
            this.numericUpDown_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(187, 50);
            this.numericUpDown_RLowAshEnhanceUniformity.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowAshEnhanceUniformity.Name = "numericUpDown_RLowAshEnhanceUniformity";
            this.numericUpDown_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowAshEnhanceUniformity.TabIndex = 354;
            this.numericUpDown_RLowAshEnhanceUniformity.Leave += new System.EventHandler(this.numericUpDown_NullValueJudgment_leave);
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(23, 50);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(127, 23);
            this.label_LowAshUniformity.TabIndex = 279;
            this.label_LowAshUniformity.Text = "低灰均匀性：";
            this.label_LowAshUniformity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelB
            // 
            this.labelB.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelB.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelB.Location = new System.Drawing.Point(520, 14);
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
            this.labelG.Location = new System.Drawing.Point(354, 14);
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
            this.labelR.Location = new System.Drawing.Point(203, 14);
            this.labelR.Name = "labelR";
            this.labelR.Size = new System.Drawing.Size(29, 25);
            this.labelR.TabIndex = 213;
            this.labelR.Tag = "";
            this.labelR.Text = "R";
            this.labelR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_C8325Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Name = "UC_C8325Extend";
            this.Size = new System.Drawing.Size(1400, 676);
            this.Load += new System.EventHandler(this.UC_CFD555AExtend_Load);
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationSettingR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_CouplingBlankingLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompsentionModeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompsentionStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIEB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIEG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LIER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ChangeLineBlankingLevelR)).EndInit();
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
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshEnhanceUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshEnhanceUniformity;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelG;
        private System.Windows.Forms.Label labelR;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_ChangeLineBlankingLevel;
        private System.Windows.Forms.Label label_ColumnBlankingInterval;
        private System.Windows.Forms.CheckBox checkBox_ParityScanningEnableR;
        private System.Windows.Forms.Label label_ParityScanningEnable;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelB;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelG;
        private System.Windows.Forms.NumericUpDown comboBox_ChangeLineBlankingLevelR;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIEB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIEG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LIER;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageG;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageR;
        private System.Windows.Forms.Label label_OpenDetectionVoltage;
        private System.Windows.Forms.ComboBox comboBox_BConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_GConstantCurrentInflectionPoint;
        private System.Windows.Forms.ComboBox comboBox_RConstantCurrentInflectionPoint;
        private System.Windows.Forms.Label label_ConstantSettings;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.ComboBox comboBox_BCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_GCurrentGear;
        private System.Windows.Forms.ComboBox comboBox_RCurrentGear;
        private System.Windows.Forms.Label label_CurrentLowCompsention;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelB;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelG;
        private System.Windows.Forms.NumericUpDown comboBox_CouplingBlankingLevelR;
        private System.Windows.Forms.Label label_CouplingBlankingLevel;
        private System.Windows.Forms.Label label1321312000;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompsentionModeR;
        private System.Windows.Forms.Label label_LowAshPayMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompsentionStrength;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompsentionStrength;
        private System.Windows.Forms.Label label_LowGrayCompsentionStrength;
        private System.Windows.Forms.Label label2312;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationSettingR;
        private System.Windows.Forms.Label label_OpenSetting;
    }
}
