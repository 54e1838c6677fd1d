namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_ICND2152Extend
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
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            this.numericUpDown_BInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_InflectionPointVoltage = new System.Windows.Forms.Label();
            this.label_TheFirstLineDarkCompension = new System.Windows.Forms.Label();
            this.checkBox_BBlankingEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_RBlankingEnhance = new System.Windows.Forms.CheckBox();
            this.checkBox_GBlankingEnhance = new System.Windows.Forms.CheckBox();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.groupBox_PresetParameters = new System.Windows.Forms.GroupBox();
            this.CrystalButton_PresetParamTwo = new Nova.Control.CrystalButton();
            this.CrystalButton_PresetParamOne = new Nova.Control.CrystalButton();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_RemoveBadPoints = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_RemoveBadPoint = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BCrossBoardCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_RCrossBoardCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_GCrossBoardCouplingOptimization = new System.Windows.Forms.CheckBox();
            this.label_CrossBoardCouplingOptimization = new System.Windows.Forms.Label();
            this.label_BlankingEnhance = new System.Windows.Forms.Label();
            this.label_BlankingLevel = new System.Windows.Forms.Label();
            this.label_SlowSpeedOpen = new System.Windows.Forms.Label();
            this.checkBox_LowGrayUniformity = new System.Windows.Forms.CheckBox();
            this.checkBox_BlackScreenEnergyConservation = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.uC_ChipExtendRegSixth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFifth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFourth = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegThird = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegSecond = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.uC_ChipExtendRegFirst = new SyveTra.GigabitSystem.UI.UC_ChipExtendReg();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensation)).BeginInit();
            this.panel_Normal.SuspendLayout();
            this.groupBox_PresetParameters.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingLevel)).BeginInit();
            this.panel_expert.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown_BInflectionPointVoltage
            // 
            this.numericUpDown_BInflectionPointVoltage.Location = new System.Drawing.Point(470, 81);
            this.numericUpDown_BInflectionPointVoltage.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_BInflectionPointVoltage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BInflectionPointVoltage.Name = "numericUpDown_BInflectionPointVoltage";
            this.numericUpDown_BInflectionPointVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BInflectionPointVoltage.TabIndex = 261;
            this.numericUpDown_BInflectionPointVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GInflectionPointVoltage
            // 
            this.numericUpDown_GInflectionPointVoltage.Location = new System.Drawing.Point(311, 81);
            this.numericUpDown_GInflectionPointVoltage.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_GInflectionPointVoltage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GInflectionPointVoltage.Name = "numericUpDown_GInflectionPointVoltage";
            this.numericUpDown_GInflectionPointVoltage.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GInflectionPointVoltage.TabIndex = 260;
            this.numericUpDown_GInflectionPointVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RInflectionPointVoltage
            // 
            this.numericUpDown_RInflectionPointVoltage.Location = new System.Drawing.Point(153, 81);
            this.numericUpDown_RInflectionPointVoltage.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_RInflectionPointVoltage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RInflectionPointVoltage.Name = "numericUpDown_RInflectionPointVoltage";
            this.numericUpDown_RInflectionPointVoltage.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RInflectionPointVoltage.TabIndex = 259;
            this.numericUpDown_RInflectionPointVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTheFirstLineDarkCompensation
            // 
            this.numericUpDown_BTheFirstLineDarkCompensation.Location = new System.Drawing.Point(470, 54);
            this.numericUpDown_BTheFirstLineDarkCompensation.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_BTheFirstLineDarkCompensation.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BTheFirstLineDarkCompensation.Name = "numericUpDown_BTheFirstLineDarkCompensation";
            this.numericUpDown_BTheFirstLineDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTheFirstLineDarkCompensation.TabIndex = 258;
            this.numericUpDown_BTheFirstLineDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTheFirstLineDarkCompensation
            // 
            this.numericUpDown_GTheFirstLineDarkCompensation.Location = new System.Drawing.Point(311, 54);
            this.numericUpDown_GTheFirstLineDarkCompensation.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_GTheFirstLineDarkCompensation.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GTheFirstLineDarkCompensation.Name = "numericUpDown_GTheFirstLineDarkCompensation";
            this.numericUpDown_GTheFirstLineDarkCompensation.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTheFirstLineDarkCompensation.TabIndex = 257;
            this.numericUpDown_GTheFirstLineDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFirstLineDarkCompensation
            // 
            this.numericUpDown_RTheFirstLineDarkCompensation.Location = new System.Drawing.Point(153, 54);
            this.numericUpDown_RTheFirstLineDarkCompensation.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RTheFirstLineDarkCompensation.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RTheFirstLineDarkCompensation.Name = "numericUpDown_RTheFirstLineDarkCompensation";
            this.numericUpDown_RTheFirstLineDarkCompensation.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFirstLineDarkCompensation.TabIndex = 200;
            this.numericUpDown_RTheFirstLineDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(151, 4);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(77, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(309, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(78, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(468, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_InflectionPointVoltage
            // 
            this.label_InflectionPointVoltage.AutoEllipsis = true;
            this.label_InflectionPointVoltage.Location = new System.Drawing.Point(8, 81);
            this.label_InflectionPointVoltage.Name = "label_InflectionPointVoltage";
            this.label_InflectionPointVoltage.Size = new System.Drawing.Size(130, 20);
            this.label_InflectionPointVoltage.TabIndex = 225;
            this.label_InflectionPointVoltage.Text = "拐点电压：";
            // 
            // label_TheFirstLineDarkCompension
            // 
            this.label_TheFirstLineDarkCompension.AutoEllipsis = true;
            this.label_TheFirstLineDarkCompension.Location = new System.Drawing.Point(8, 54);
            this.label_TheFirstLineDarkCompension.Name = "label_TheFirstLineDarkCompension";
            this.label_TheFirstLineDarkCompension.Size = new System.Drawing.Size(130, 21);
            this.label_TheFirstLineDarkCompension.TabIndex = 200;
            this.label_TheFirstLineDarkCompension.Text = "第一行偏暗补偿：";
            // 
            // checkBox_BBlankingEnhance
            // 
            this.checkBox_BBlankingEnhance.AutoSize = true;
            this.checkBox_BBlankingEnhance.Location = new System.Drawing.Point(472, 135);
            this.checkBox_BBlankingEnhance.Name = "checkBox_BBlankingEnhance";
            this.checkBox_BBlankingEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BBlankingEnhance.TabIndex = 272;
            this.checkBox_BBlankingEnhance.Text = "开启";
            this.checkBox_BBlankingEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_RBlankingEnhance
            // 
            this.checkBox_RBlankingEnhance.AutoSize = true;
            this.checkBox_RBlankingEnhance.Location = new System.Drawing.Point(153, 135);
            this.checkBox_RBlankingEnhance.Name = "checkBox_RBlankingEnhance";
            this.checkBox_RBlankingEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RBlankingEnhance.TabIndex = 272;
            this.checkBox_RBlankingEnhance.Text = "开启";
            this.checkBox_RBlankingEnhance.UseVisualStyleBackColor = true;
            // 
            // checkBox_GBlankingEnhance
            // 
            this.checkBox_GBlankingEnhance.AutoSize = true;
            this.checkBox_GBlankingEnhance.Location = new System.Drawing.Point(311, 135);
            this.checkBox_GBlankingEnhance.Name = "checkBox_GBlankingEnhance";
            this.checkBox_GBlankingEnhance.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GBlankingEnhance.TabIndex = 273;
            this.checkBox_GBlankingEnhance.Text = "开启";
            this.checkBox_GBlankingEnhance.UseVisualStyleBackColor = true;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.groupBox_PresetParameters);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.numericUpDown_BSlowSpeedOpen);
            this.panel_Normal.Controls.Add(this.numericUpDown_BInflectionPointVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_GSlowSpeedOpen);
            this.panel_Normal.Controls.Add(this.numericUpDown_GInflectionPointVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_RSlowSpeedOpen);
            this.panel_Normal.Controls.Add(this.numericUpDown_RInflectionPointVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFirstLineDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFirstLineDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFirstLineDarkCompensation);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_InflectionPointVoltage);
            this.panel_Normal.Controls.Add(this.label_TheFirstLineDarkCompension);
            this.panel_Normal.Controls.Add(this.checkBox_BCrossBoardCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_BBlankingEnhance);
            this.panel_Normal.Controls.Add(this.checkBox_RCrossBoardCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_GCrossBoardCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_RBlankingEnhance);
            this.panel_Normal.Controls.Add(this.label_CrossBoardCouplingOptimization);
            this.panel_Normal.Controls.Add(this.checkBox_GBlankingEnhance);
            this.panel_Normal.Controls.Add(this.label_BlankingEnhance);
            this.panel_Normal.Controls.Add(this.label_BlankingLevel);
            this.panel_Normal.Controls.Add(this.label_SlowSpeedOpen);
            this.panel_Normal.Controls.Add(this.checkBox_LowGrayUniformity);
            this.panel_Normal.Controls.Add(this.checkBox_BlackScreenEnergyConservation);
            this.panel_Normal.Location = new System.Drawing.Point(13, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(636, 545);
            this.panel_Normal.TabIndex = 278;
            // 
            // groupBox_PresetParameters
            // 
            this.groupBox_PresetParameters.Controls.Add(this.CrystalButton_PresetParamTwo);
            this.groupBox_PresetParameters.Controls.Add(this.CrystalButton_PresetParamOne);
            this.groupBox_PresetParameters.Location = new System.Drawing.Point(10, 466);
            this.groupBox_PresetParameters.Name = "groupBox_PresetParameters";
            this.groupBox_PresetParameters.Size = new System.Drawing.Size(603, 73);
            this.groupBox_PresetParameters.TabIndex = 287;
            this.groupBox_PresetParameters.TabStop = false;
            this.groupBox_PresetParameters.Text = "预置参数";
            // 
            // CrystalButton_PresetParamTwo
            // 
            this.CrystalButton_PresetParamTwo.AutoEllipsis = true;
            this.CrystalButton_PresetParamTwo.BackColor = System.Drawing.Color.DodgerBlue;
            this.CrystalButton_PresetParamTwo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.CrystalButton_PresetParamTwo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.CrystalButton_PresetParamTwo.ButtonClickColor = System.Drawing.Color.Green;
            this.CrystalButton_PresetParamTwo.ButtonCornorRadius = 5;
            this.CrystalButton_PresetParamTwo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.CrystalButton_PresetParamTwo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.CrystalButton_PresetParamTwo.ForeColor = System.Drawing.Color.Black;
            this.CrystalButton_PresetParamTwo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CrystalButton_PresetParamTwo.IsButtonFoucs = false;
            this.CrystalButton_PresetParamTwo.Location = new System.Drawing.Point(349, 20);
            this.CrystalButton_PresetParamTwo.Name = "CrystalButton_PresetParamTwo";
            this.CrystalButton_PresetParamTwo.Size = new System.Drawing.Size(108, 28);
            this.CrystalButton_PresetParamTwo.TabIndex = 62;
            this.CrystalButton_PresetParamTwo.Text = "预置参数二";
            this.CrystalButton_PresetParamTwo.Transparency = 50;
            this.CrystalButton_PresetParamTwo.UseVisualStyleBackColor = false;
            this.CrystalButton_PresetParamTwo.Click += new System.EventHandler(this.CrystalButton_PresetParamTwo_Click);
            // 
            // CrystalButton_PresetParamOne
            // 
            this.CrystalButton_PresetParamOne.AutoEllipsis = true;
            this.CrystalButton_PresetParamOne.BackColor = System.Drawing.Color.DodgerBlue;
            this.CrystalButton_PresetParamOne.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.CrystalButton_PresetParamOne.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.CrystalButton_PresetParamOne.ButtonClickColor = System.Drawing.Color.Green;
            this.CrystalButton_PresetParamOne.ButtonCornorRadius = 5;
            this.CrystalButton_PresetParamOne.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.CrystalButton_PresetParamOne.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.CrystalButton_PresetParamOne.ForeColor = System.Drawing.Color.Black;
            this.CrystalButton_PresetParamOne.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CrystalButton_PresetParamOne.IsButtonFoucs = false;
            this.CrystalButton_PresetParamOne.Location = new System.Drawing.Point(124, 20);
            this.CrystalButton_PresetParamOne.Name = "CrystalButton_PresetParamOne";
            this.CrystalButton_PresetParamOne.Size = new System.Drawing.Size(108, 28);
            this.CrystalButton_PresetParamOne.TabIndex = 61;
            this.CrystalButton_PresetParamOne.Text = "预置参数一";
            this.CrystalButton_PresetParamOne.Transparency = 50;
            this.CrystalButton_PresetParamOne.UseVisualStyleBackColor = false;
            this.CrystalButton_PresetParamOne.Click += new System.EventHandler(this.CrystalButton_PresetParamOne_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(21, 545);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(577, 158);
            this.uC_ChipCurrentGain1.TabIndex = 287;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.uC_ChipCurrentGain2);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_RemoveBadPoints);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_RemoveBadPoint);
            this.groupBox_SerCong.Location = new System.Drawing.Point(10, 234);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(594, 226);
            this.groupBox_SerCong.TabIndex = 286;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(11, 62);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(577, 158);
            this.uC_ChipCurrentGain2.TabIndex = 288;
            // 
            // crystalButton_RemoveBadPoints
            // 
            this.crystalButton_RemoveBadPoints.AutoEllipsis = true;
            this.crystalButton_RemoveBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_RemoveBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RemoveBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_RemoveBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_RemoveBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_RemoveBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_RemoveBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_RemoveBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_RemoveBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_RemoveBadPoints.IsButtonFoucs = false;
            this.crystalButton_RemoveBadPoints.Location = new System.Drawing.Point(239, 28);
            this.crystalButton_RemoveBadPoints.Name = "crystalButton_RemoveBadPoints";
            this.crystalButton_RemoveBadPoints.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_RemoveBadPoints.TabIndex = 61;
            this.crystalButton_RemoveBadPoints.Text = "去除坏点";
            this.crystalButton_RemoveBadPoints.Transparency = 50;
            this.crystalButton_RemoveBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_RemoveBadPoints.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(376, 33);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(181, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            // 
            // checkBox_RemoveBadPoint
            // 
            this.checkBox_RemoveBadPoint.AutoEllipsis = true;
            this.checkBox_RemoveBadPoint.Location = new System.Drawing.Point(11, 33);
            this.checkBox_RemoveBadPoint.Name = "checkBox_RemoveBadPoint";
            this.checkBox_RemoveBadPoint.Size = new System.Drawing.Size(190, 20);
            this.checkBox_RemoveBadPoint.TabIndex = 0;
            this.checkBox_RemoveBadPoint.Text = "启用去除坏点";
            this.checkBox_RemoveBadPoint.UseVisualStyleBackColor = true;
            this.checkBox_RemoveBadPoint.CheckedChanged += new System.EventHandler(this.checkBox_RemoveBadPoint_CheckedChanged);
            // 
            // numericUpDown_BSlowSpeedOpen
            // 
            this.numericUpDown_BSlowSpeedOpen.Location = new System.Drawing.Point(470, 108);
            this.numericUpDown_BSlowSpeedOpen.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_BSlowSpeedOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BSlowSpeedOpen.Name = "numericUpDown_BSlowSpeedOpen";
            this.numericUpDown_BSlowSpeedOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BSlowSpeedOpen.TabIndex = 261;
            this.numericUpDown_BSlowSpeedOpen.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GSlowSpeedOpen
            // 
            this.numericUpDown_GSlowSpeedOpen.Location = new System.Drawing.Point(311, 108);
            this.numericUpDown_GSlowSpeedOpen.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_GSlowSpeedOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GSlowSpeedOpen.Name = "numericUpDown_GSlowSpeedOpen";
            this.numericUpDown_GSlowSpeedOpen.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GSlowSpeedOpen.TabIndex = 260;
            this.numericUpDown_GSlowSpeedOpen.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RSlowSpeedOpen
            // 
            this.numericUpDown_RSlowSpeedOpen.Location = new System.Drawing.Point(153, 108);
            this.numericUpDown_RSlowSpeedOpen.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RSlowSpeedOpen.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RSlowSpeedOpen.Name = "numericUpDown_RSlowSpeedOpen";
            this.numericUpDown_RSlowSpeedOpen.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RSlowSpeedOpen.TabIndex = 259;
            this.numericUpDown_RSlowSpeedOpen.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingLevel
            // 
            this.numericUpDown_BBlankingLevel.Location = new System.Drawing.Point(470, 26);
            this.numericUpDown_BBlankingLevel.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_BBlankingLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BBlankingLevel.Name = "numericUpDown_BBlankingLevel";
            this.numericUpDown_BBlankingLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BBlankingLevel.TabIndex = 258;
            this.numericUpDown_BBlankingLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingLevel
            // 
            this.numericUpDown_GBlankingLevel.Location = new System.Drawing.Point(311, 27);
            this.numericUpDown_GBlankingLevel.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_GBlankingLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GBlankingLevel.Name = "numericUpDown_GBlankingLevel";
            this.numericUpDown_GBlankingLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GBlankingLevel.TabIndex = 257;
            this.numericUpDown_GBlankingLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RBlankingLevel
            // 
            this.numericUpDown_RBlankingLevel.Location = new System.Drawing.Point(153, 27);
            this.numericUpDown_RBlankingLevel.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RBlankingLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RBlankingLevel.Name = "numericUpDown_RBlankingLevel";
            this.numericUpDown_RBlankingLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RBlankingLevel.TabIndex = 200;
            this.numericUpDown_RBlankingLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BCrossBoardCouplingOptimization
            // 
            this.checkBox_BCrossBoardCouplingOptimization.AutoSize = true;
            this.checkBox_BCrossBoardCouplingOptimization.Location = new System.Drawing.Point(472, 157);
            this.checkBox_BCrossBoardCouplingOptimization.Name = "checkBox_BCrossBoardCouplingOptimization";
            this.checkBox_BCrossBoardCouplingOptimization.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BCrossBoardCouplingOptimization.TabIndex = 272;
            this.checkBox_BCrossBoardCouplingOptimization.Text = "开启";
            this.checkBox_BCrossBoardCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCrossBoardCouplingOptimization
            // 
            this.checkBox_RCrossBoardCouplingOptimization.AutoSize = true;
            this.checkBox_RCrossBoardCouplingOptimization.Location = new System.Drawing.Point(153, 157);
            this.checkBox_RCrossBoardCouplingOptimization.Name = "checkBox_RCrossBoardCouplingOptimization";
            this.checkBox_RCrossBoardCouplingOptimization.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RCrossBoardCouplingOptimization.TabIndex = 272;
            this.checkBox_RCrossBoardCouplingOptimization.Text = "开启";
            this.checkBox_RCrossBoardCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCrossBoardCouplingOptimization
            // 
            this.checkBox_GCrossBoardCouplingOptimization.AutoSize = true;
            this.checkBox_GCrossBoardCouplingOptimization.Location = new System.Drawing.Point(311, 157);
            this.checkBox_GCrossBoardCouplingOptimization.Name = "checkBox_GCrossBoardCouplingOptimization";
            this.checkBox_GCrossBoardCouplingOptimization.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GCrossBoardCouplingOptimization.TabIndex = 273;
            this.checkBox_GCrossBoardCouplingOptimization.Text = "开启";
            this.checkBox_GCrossBoardCouplingOptimization.UseVisualStyleBackColor = true;
            // 
            // label_CrossBoardCouplingOptimization
            // 
            this.label_CrossBoardCouplingOptimization.AutoEllipsis = true;
            this.label_CrossBoardCouplingOptimization.Location = new System.Drawing.Point(8, 157);
            this.label_CrossBoardCouplingOptimization.Name = "label_CrossBoardCouplingOptimization";
            this.label_CrossBoardCouplingOptimization.Size = new System.Drawing.Size(111, 16);
            this.label_CrossBoardCouplingOptimization.TabIndex = 274;
            this.label_CrossBoardCouplingOptimization.Text = "跨板耦合优化：";
            // 
            // label_BlankingEnhance
            // 
            this.label_BlankingEnhance.AutoEllipsis = true;
            this.label_BlankingEnhance.Location = new System.Drawing.Point(8, 135);
            this.label_BlankingEnhance.Name = "label_BlankingEnhance";
            this.label_BlankingEnhance.Size = new System.Drawing.Size(111, 16);
            this.label_BlankingEnhance.TabIndex = 274;
            this.label_BlankingEnhance.Text = "消隐增强：";
            // 
            // label_BlankingLevel
            // 
            this.label_BlankingLevel.AutoEllipsis = true;
            this.label_BlankingLevel.Location = new System.Drawing.Point(8, 26);
            this.label_BlankingLevel.Name = "label_BlankingLevel";
            this.label_BlankingLevel.Size = new System.Drawing.Size(127, 20);
            this.label_BlankingLevel.TabIndex = 278;
            this.label_BlankingLevel.Text = "消隐等级：";
            // 
            // label_SlowSpeedOpen
            // 
            this.label_SlowSpeedOpen.AutoEllipsis = true;
            this.label_SlowSpeedOpen.Location = new System.Drawing.Point(8, 108);
            this.label_SlowSpeedOpen.Name = "label_SlowSpeedOpen";
            this.label_SlowSpeedOpen.Size = new System.Drawing.Size(116, 19);
            this.label_SlowSpeedOpen.TabIndex = 283;
            this.label_SlowSpeedOpen.Text = "慢速开启：";
            // 
            // checkBox_LowGrayUniformity
            // 
            this.checkBox_LowGrayUniformity.AutoEllipsis = true;
            this.checkBox_LowGrayUniformity.Location = new System.Drawing.Point(10, 176);
            this.checkBox_LowGrayUniformity.Name = "checkBox_LowGrayUniformity";
            this.checkBox_LowGrayUniformity.Size = new System.Drawing.Size(112, 23);
            this.checkBox_LowGrayUniformity.TabIndex = 282;
            this.checkBox_LowGrayUniformity.Text = "低灰均匀性";
            this.checkBox_LowGrayUniformity.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlackScreenEnergyConservation
            // 
            this.checkBox_BlackScreenEnergyConservation.AutoEllipsis = true;
            this.checkBox_BlackScreenEnergyConservation.Location = new System.Drawing.Point(10, 205);
            this.checkBox_BlackScreenEnergyConservation.Name = "checkBox_BlackScreenEnergyConservation";
            this.checkBox_BlackScreenEnergyConservation.Size = new System.Drawing.Size(79, 23);
            this.checkBox_BlackScreenEnergyConservation.TabIndex = 284;
            this.checkBox_BlackScreenEnergyConservation.Text = "黑屏节能";
            this.checkBox_BlackScreenEnergyConservation.UseVisualStyleBackColor = true;
            // 
            // crystalButton_DefalutValue
            // 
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(388, 631);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_DefalutValue.TabIndex = 279;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // crystalButton_Send
            // 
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
            this.crystalButton_Send.Location = new System.Drawing.Point(531, 631);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_Send.TabIndex = 277;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSixth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFifth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFourth);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegThird);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegSecond);
            this.panel_expert.Controls.Add(this.uC_ChipExtendRegFirst);
            this.panel_expert.Location = new System.Drawing.Point(668, 4);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(636, 607);
            this.panel_expert.TabIndex = 273;
            // 
            // uC_ChipExtendRegSixth
            // 
            this.uC_ChipExtendRegSixth.Location = new System.Drawing.Point(322, 403);
            this.uC_ChipExtendRegSixth.Name = "uC_ChipExtendRegSixth";
            this.uC_ChipExtendRegSixth.RegName = "第六组寄存器";
            this.uC_ChipExtendRegSixth.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegSixth.TabIndex = 16;
            // 
            // uC_ChipExtendRegFifth
            // 
            this.uC_ChipExtendRegFifth.Location = new System.Drawing.Point(8, 403);
            this.uC_ChipExtendRegFifth.Name = "uC_ChipExtendRegFifth";
            this.uC_ChipExtendRegFifth.RegName = "第五组寄存器";
            this.uC_ChipExtendRegFifth.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegFifth.TabIndex = 15;
            // 
            // uC_ChipExtendRegFourth
            // 
            this.uC_ChipExtendRegFourth.Location = new System.Drawing.Point(322, 206);
            this.uC_ChipExtendRegFourth.Name = "uC_ChipExtendRegFourth";
            this.uC_ChipExtendRegFourth.RegName = "第四组寄存器";
            this.uC_ChipExtendRegFourth.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegFourth.TabIndex = 14;
            // 
            // uC_ChipExtendRegThird
            // 
            this.uC_ChipExtendRegThird.Location = new System.Drawing.Point(8, 206);
            this.uC_ChipExtendRegThird.Name = "uC_ChipExtendRegThird";
            this.uC_ChipExtendRegThird.RegName = "第三组寄存器";
            this.uC_ChipExtendRegThird.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegThird.TabIndex = 13;
            // 
            // uC_ChipExtendRegSecond
            // 
            this.uC_ChipExtendRegSecond.Location = new System.Drawing.Point(322, 5);
            this.uC_ChipExtendRegSecond.Name = "uC_ChipExtendRegSecond";
            this.uC_ChipExtendRegSecond.RegName = "第二组寄存器";
            this.uC_ChipExtendRegSecond.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegSecond.TabIndex = 12;
            // 
            // uC_ChipExtendRegFirst
            // 
            this.uC_ChipExtendRegFirst.Location = new System.Drawing.Point(8, 6);
            this.uC_ChipExtendRegFirst.Name = "uC_ChipExtendRegFirst";
            this.uC_ChipExtendRegFirst.RegName = "第一组寄存器";
            this.uC_ChipExtendRegFirst.Size = new System.Drawing.Size(297, 191);
            this.uC_ChipExtendRegFirst.TabIndex = 11;
            // 
            // crystalButton_Advance
            // 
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(23, 631);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 276;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // UC_ICND2152Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_ICND2152Extend";
            this.Size = new System.Drawing.Size(1313, 671);
            this.Load += new System.EventHandler(this.UC_ICND2152Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensation)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.groupBox_PresetParameters.ResumeLayout(false);
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingLevel)).EndInit();
            this.panel_expert.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDown_BInflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_GInflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_RInflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkCompensation;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_InflectionPointVoltage;
        private System.Windows.Forms.Label label_TheFirstLineDarkCompension;
        private System.Windows.Forms.CheckBox checkBox_BBlankingEnhance;
        private System.Windows.Forms.CheckBox checkBox_RBlankingEnhance;
        private System.Windows.Forms.CheckBox checkBox_GBlankingEnhance;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_BlankingEnhance;
        private System.Windows.Forms.Label label_BlankingLevel;
        private System.Windows.Forms.Label label_SlowSpeedOpen;
        private System.Windows.Forms.CheckBox checkBox_LowGrayUniformity;
        private System.Windows.Forms.CheckBox checkBox_BlackScreenEnergyConservation;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Panel panel_expert;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFirst;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFourth;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegThird;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegSecond;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_RemoveBadPoints;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_RemoveBadPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_RSlowSpeedOpen;
        private System.Windows.Forms.CheckBox checkBox_BCrossBoardCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_RCrossBoardCouplingOptimization;
        private System.Windows.Forms.CheckBox checkBox_GCrossBoardCouplingOptimization;
        private System.Windows.Forms.Label label_CrossBoardCouplingOptimization;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegFifth;
        private SyveTra.GigabitSystem.UI.UC_ChipExtendReg uC_ChipExtendRegSixth;
        private System.Windows.Forms.GroupBox groupBox_PresetParameters;
        private Nova.Control.CrystalButton CrystalButton_PresetParamTwo;
        private Nova.Control.CrystalButton CrystalButton_PresetParamOne;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain2;
    }
}
