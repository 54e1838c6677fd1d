namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND1068Extend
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.checkBox_InfVoltageEnhanceMode = new System.Windows.Forms.CheckBox();
            this.checkBox_SlowOpEnhanceMode = new System.Windows.Forms.CheckBox();
            this.checkBox_BadPointClear = new System.Windows.Forms.CheckBox();
            this.numericUpDown_CouplingOptimization2_1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimization2_1G = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust2_1 = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimization2_1R = new System.Windows.Forms.NumericUpDown();
            this.comboBox_CouplingOptimizationModelB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CouplingOptimizationModelG = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_CouplingOptimizationModelR = new Nova.Control.ComboBoxWithTooltip();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.checkBox_TakePhotosOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_TestGainEn = new System.Windows.Forms.CheckBox();
            this.comboBox_BBlackScreenEnergyConservation = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GBlackScreenEnergyConservation = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_RInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BInflectionPointVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BSlowSpeedOpen = new System.Windows.Forms.NumericUpDown();
            this.label_LowLowGrayCompensateGrade = new System.Windows.Forms.Label();
            this.numericUpDown_BTheFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.comboBox_RBlackScreenEnergyConservation = new Nova.Control.ComboBoxWithTooltip();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimization2_2B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.label_BlackScreenEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_RTheFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimization2_2G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.label_InflectionPointVoltage = new System.Windows.Forms.Label();
            this.label_SlowlyOpen = new System.Windows.Forms.Label();
            this.checkBox_BOpenCircuitProtection = new System.Windows.Forms.CheckBox();
            this.checkBox_GOpenCircuitProtection = new System.Windows.Forms.CheckBox();
            this.checkBox_ROpenCircuitProtection = new System.Windows.Forms.CheckBox();
            this.label_EnableCouplingToAdjust2_2 = new System.Windows.Forms.Label();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimization2_2R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label_BlankTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationElectric = new System.Windows.Forms.Label();
            this.numericUpDown_BTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingGrade = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstLineSlantsDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_1R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BInflectionPointVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowSpeedOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_2B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_2G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_2R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingGrade)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Oridinary
            // 
            this.panel_Oridinary.AutoScroll = true;
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_InfVoltageEnhanceMode);
            this.panel_Oridinary.Controls.Add(this.checkBox_SlowOpEnhanceMode);
            this.panel_Oridinary.Controls.Add(this.checkBox_BadPointClear);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimization2_1B);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimization2_1G);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust2_1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimization2_1R);
            this.panel_Oridinary.Controls.Add(this.comboBox_CouplingOptimizationModelB);
            this.panel_Oridinary.Controls.Add(this.comboBox_CouplingOptimizationModelG);
            this.panel_Oridinary.Controls.Add(this.comboBox_CouplingOptimizationModelR);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Oridinary.Controls.Add(this.checkBox_TakePhotosOptimization);
            this.panel_Oridinary.Controls.Add(this.checkBox_TestGainEn);
            this.panel_Oridinary.Controls.Add(this.comboBox_BBlackScreenEnergyConservation);
            this.panel_Oridinary.Controls.Add(this.comboBox_GBlackScreenEnergyConservation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RInflectionPointVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GInflectionPointVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BInflectionPointVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BSlowSpeedOpen);
            this.panel_Oridinary.Controls.Add(this.label_LowLowGrayCompensateGrade);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.comboBox_RBlackScreenEnergyConservation);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimization2_2B);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.panel_Oridinary.Controls.Add(this.label_BlackScreenEnergySaving);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimization2_2G);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowGrayColorCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BBlankingTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GBlankingTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.label_InflectionPointVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_BOpenCircuitProtection);
            this.panel_Oridinary.Controls.Add(this.checkBox_GOpenCircuitProtection);
            this.panel_Oridinary.Controls.Add(this.checkBox_ROpenCircuitProtection);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust2_2);
            this.panel_Oridinary.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_CouplingOptimization2_2R);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RBlankingTime);
            this.panel_Oridinary.Controls.Add(this.label_BlankTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationElectric);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BBlankingGrade);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowGrayUniformity);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GBlankingGrade);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RBlankingGrade);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowAshUniformity);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 16);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 407);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(9, 256);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust.TabIndex = 333;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // checkBox_InfVoltageEnhanceMode
            // 
            this.checkBox_InfVoltageEnhanceMode.AutoEllipsis = true;
            this.checkBox_InfVoltageEnhanceMode.Location = new System.Drawing.Point(457, 359);
            this.checkBox_InfVoltageEnhanceMode.Name = "checkBox_InfVoltageEnhanceMode";
            this.checkBox_InfVoltageEnhanceMode.Size = new System.Drawing.Size(122, 18);
            this.checkBox_InfVoltageEnhanceMode.TabIndex = 332;
            this.checkBox_InfVoltageEnhanceMode.Text = "enmode";
            this.checkBox_InfVoltageEnhanceMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_SlowOpEnhanceMode
            // 
            this.checkBox_SlowOpEnhanceMode.AutoEllipsis = true;
            this.checkBox_SlowOpEnhanceMode.Location = new System.Drawing.Point(457, 332);
            this.checkBox_SlowOpEnhanceMode.Name = "checkBox_SlowOpEnhanceMode";
            this.checkBox_SlowOpEnhanceMode.Size = new System.Drawing.Size(122, 18);
            this.checkBox_SlowOpEnhanceMode.TabIndex = 331;
            this.checkBox_SlowOpEnhanceMode.Text = "enmode";
            this.checkBox_SlowOpEnhanceMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_BadPointClear
            // 
            this.checkBox_BadPointClear.AutoEllipsis = true;
            this.checkBox_BadPointClear.Location = new System.Drawing.Point(150, 448);
            this.checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            this.checkBox_BadPointClear.Size = new System.Drawing.Size(107, 25);
            this.checkBox_BadPointClear.TabIndex = 330;
            this.checkBox_BadPointClear.Text = "去除坏点启用";
            this.checkBox_BadPointClear.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_CouplingOptimization2_1B
            // 
            this.numericUpDown_CouplingOptimization2_1B.Location = new System.Drawing.Point(457, 278);
            this.numericUpDown_CouplingOptimization2_1B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimization2_1B.Name = "numericUpDown_CouplingOptimization2_1B";
            this.numericUpDown_CouplingOptimization2_1B.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_CouplingOptimization2_1B.TabIndex = 329;
            // 
            // numericUpDown_CouplingOptimization2_1G
            // 
            this.numericUpDown_CouplingOptimization2_1G.Location = new System.Drawing.Point(303, 278);
            this.numericUpDown_CouplingOptimization2_1G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimization2_1G.Name = "numericUpDown_CouplingOptimization2_1G";
            this.numericUpDown_CouplingOptimization2_1G.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingOptimization2_1G.TabIndex = 328;
            // 
            // label_EnableCouplingToAdjust2_1
            // 
            this.label_EnableCouplingToAdjust2_1.Location = new System.Drawing.Point(9, 280);
            this.label_EnableCouplingToAdjust2_1.Name = "label_EnableCouplingToAdjust2_1";
            this.label_EnableCouplingToAdjust2_1.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust2_1.TabIndex = 326;
            this.label_EnableCouplingToAdjust2_1.Text = "耦合优化2-1：";
            // 
            // numericUpDown_CouplingOptimization2_1R
            // 
            this.numericUpDown_CouplingOptimization2_1R.Location = new System.Drawing.Point(152, 278);
            this.numericUpDown_CouplingOptimization2_1R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimization2_1R.Name = "numericUpDown_CouplingOptimization2_1R";
            this.numericUpDown_CouplingOptimization2_1R.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingOptimization2_1R.TabIndex = 327;
            // 
            // comboBox_CouplingOptimizationModelB
            // 
            this.comboBox_CouplingOptimizationModelB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModelB.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModelB.Location = new System.Drawing.Point(457, 199);
            this.comboBox_CouplingOptimizationModelB.Name = "comboBox_CouplingOptimizationModelB";
            this.comboBox_CouplingOptimizationModelB.Size = new System.Drawing.Size(103, 20);
            this.comboBox_CouplingOptimizationModelB.TabIndex = 325;
            // 
            // comboBox_CouplingOptimizationModelG
            // 
            this.comboBox_CouplingOptimizationModelG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModelG.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModelG.Location = new System.Drawing.Point(303, 200);
            this.comboBox_CouplingOptimizationModelG.Name = "comboBox_CouplingOptimizationModelG";
            this.comboBox_CouplingOptimizationModelG.Size = new System.Drawing.Size(103, 20);
            this.comboBox_CouplingOptimizationModelG.TabIndex = 324;
            // 
            // comboBox_CouplingOptimizationModelR
            // 
            this.comboBox_CouplingOptimizationModelR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CouplingOptimizationModelR.FormattingEnabled = true;
            this.comboBox_CouplingOptimizationModelR.Location = new System.Drawing.Point(152, 199);
            this.comboBox_CouplingOptimizationModelR.Name = "comboBox_CouplingOptimizationModelR";
            this.comboBox_CouplingOptimizationModelR.Size = new System.Drawing.Size(103, 20);
            this.comboBox_CouplingOptimizationModelR.TabIndex = 323;
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(9, 201);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(122, 18);
            this.label_CouplingOptimizationEnModel.TabIndex = 322;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式选择：";
            // 
            // checkBox_TakePhotosOptimization
            // 
            this.checkBox_TakePhotosOptimization.AutoEllipsis = true;
            this.checkBox_TakePhotosOptimization.Location = new System.Drawing.Point(11, 420);
            this.checkBox_TakePhotosOptimization.Name = "checkBox_TakePhotosOptimization";
            this.checkBox_TakePhotosOptimization.Size = new System.Drawing.Size(282, 18);
            this.checkBox_TakePhotosOptimization.TabIndex = 321;
            this.checkBox_TakePhotosOptimization.Text = "拍照横纹优化";
            this.checkBox_TakePhotosOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_TestGainEn
            // 
            this.checkBox_TestGainEn.AutoEllipsis = true;
            this.checkBox_TestGainEn.Location = new System.Drawing.Point(11, 451);
            this.checkBox_TestGainEn.Name = "checkBox_TestGainEn";
            this.checkBox_TestGainEn.Size = new System.Drawing.Size(105, 18);
            this.checkBox_TestGainEn.TabIndex = 314;
            this.checkBox_TestGainEn.Text = "启动电流验证";
            this.checkBox_TestGainEn.UseVisualStyleBackColor = true;
            // 
            // comboBox_BBlackScreenEnergyConservation
            // 
            this.comboBox_BBlackScreenEnergyConservation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BBlackScreenEnergyConservation.FormattingEnabled = true;
            this.comboBox_BBlackScreenEnergyConservation.Location = new System.Drawing.Point(457, 388);
            this.comboBox_BBlackScreenEnergyConservation.Name = "comboBox_BBlackScreenEnergyConservation";
            this.comboBox_BBlackScreenEnergyConservation.Size = new System.Drawing.Size(103, 20);
            this.comboBox_BBlackScreenEnergyConservation.TabIndex = 313;
            // 
            // comboBox_GBlackScreenEnergyConservation
            // 
            this.comboBox_GBlackScreenEnergyConservation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GBlackScreenEnergyConservation.FormattingEnabled = true;
            this.comboBox_GBlackScreenEnergyConservation.Location = new System.Drawing.Point(303, 388);
            this.comboBox_GBlackScreenEnergyConservation.Name = "comboBox_GBlackScreenEnergyConservation";
            this.comboBox_GBlackScreenEnergyConservation.Size = new System.Drawing.Size(103, 20);
            this.comboBox_GBlackScreenEnergyConservation.TabIndex = 312;
            // 
            // numericUpDown_RInflectionPointVoltage
            // 
            this.numericUpDown_RInflectionPointVoltage.Location = new System.Drawing.Point(152, 359);
            this.numericUpDown_RInflectionPointVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RInflectionPointVoltage.Name = "numericUpDown_RInflectionPointVoltage";
            this.numericUpDown_RInflectionPointVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RInflectionPointVoltage.TabIndex = 294;
            this.numericUpDown_RInflectionPointVoltage.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GInflectionPointVoltage
            // 
            this.numericUpDown_GInflectionPointVoltage.Location = new System.Drawing.Point(263, 358);
            this.numericUpDown_GInflectionPointVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GInflectionPointVoltage.Name = "numericUpDown_GInflectionPointVoltage";
            this.numericUpDown_GInflectionPointVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GInflectionPointVoltage.TabIndex = 293;
            this.numericUpDown_GInflectionPointVoltage.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_RSlowSpeedOpen
            // 
            this.numericUpDown_RSlowSpeedOpen.Location = new System.Drawing.Point(152, 332);
            this.numericUpDown_RSlowSpeedOpen.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_RSlowSpeedOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RSlowSpeedOpen.Name = "numericUpDown_RSlowSpeedOpen";
            this.numericUpDown_RSlowSpeedOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RSlowSpeedOpen.TabIndex = 294;
            this.numericUpDown_RSlowSpeedOpen.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BInflectionPointVoltage
            // 
            this.numericUpDown_BInflectionPointVoltage.Location = new System.Drawing.Point(371, 359);
            this.numericUpDown_BInflectionPointVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BInflectionPointVoltage.Name = "numericUpDown_BInflectionPointVoltage";
            this.numericUpDown_BInflectionPointVoltage.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BInflectionPointVoltage.TabIndex = 292;
            this.numericUpDown_BInflectionPointVoltage.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GSlowSpeedOpen
            // 
            this.numericUpDown_GSlowSpeedOpen.Location = new System.Drawing.Point(263, 332);
            this.numericUpDown_GSlowSpeedOpen.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_GSlowSpeedOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GSlowSpeedOpen.Name = "numericUpDown_GSlowSpeedOpen";
            this.numericUpDown_GSlowSpeedOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GSlowSpeedOpen.TabIndex = 293;
            this.numericUpDown_GSlowSpeedOpen.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BSlowSpeedOpen
            // 
            this.numericUpDown_BSlowSpeedOpen.Location = new System.Drawing.Point(371, 332);
            this.numericUpDown_BSlowSpeedOpen.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_BSlowSpeedOpen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BSlowSpeedOpen.Name = "numericUpDown_BSlowSpeedOpen";
            this.numericUpDown_BSlowSpeedOpen.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BSlowSpeedOpen.TabIndex = 292;
            this.numericUpDown_BSlowSpeedOpen.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label_LowLowGrayCompensateGrade
            // 
            this.label_LowLowGrayCompensateGrade.AutoEllipsis = true;
            this.label_LowLowGrayCompensateGrade.Location = new System.Drawing.Point(9, 175);
            this.label_LowLowGrayCompensateGrade.Name = "label_LowLowGrayCompensateGrade";
            this.label_LowLowGrayCompensateGrade.Size = new System.Drawing.Size(109, 18);
            this.label_LowLowGrayCompensateGrade.TabIndex = 280;
            this.label_LowLowGrayCompensateGrade.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_BTheFirstLineDarkCompensationTime
            // 
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Location = new System.Drawing.Point(457, 141);
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Name = "numericUpDown_BTheFirstLineDarkCompensationTime";
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkCompensationTime.TabIndex = 269;
            this.numericUpDown_BTheFirstLineDarkCompensationTime.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // comboBox_RBlackScreenEnergyConservation
            // 
            this.comboBox_RBlackScreenEnergyConservation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RBlackScreenEnergyConservation.FormattingEnabled = true;
            this.comboBox_RBlackScreenEnergyConservation.Location = new System.Drawing.Point(152, 388);
            this.comboBox_RBlackScreenEnergyConservation.Name = "comboBox_RBlackScreenEnergyConservation";
            this.comboBox_RBlackScreenEnergyConservation.Size = new System.Drawing.Size(103, 20);
            this.comboBox_RBlackScreenEnergyConservation.TabIndex = 276;
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(9, 146);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间：";
            // 
            // numericUpDown_CouplingOptimization2_2B
            // 
            this.numericUpDown_CouplingOptimization2_2B.Location = new System.Drawing.Point(457, 305);
            this.numericUpDown_CouplingOptimization2_2B.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimization2_2B.Name = "numericUpDown_CouplingOptimization2_2B";
            this.numericUpDown_CouplingOptimization2_2B.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_CouplingOptimization2_2B.TabIndex = 274;
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(457, 225);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 274;
            this.numericUpDown_BCouplingOptimizationOne.Value = new decimal(new int[] {
            29,
            0,
            0,
            0});
            // 
            // label_BlackScreenEnergySaving
            // 
            this.label_BlackScreenEnergySaving.AutoEllipsis = true;
            this.label_BlackScreenEnergySaving.Location = new System.Drawing.Point(9, 391);
            this.label_BlackScreenEnergySaving.Name = "label_BlackScreenEnergySaving";
            this.label_BlackScreenEnergySaving.Size = new System.Drawing.Size(109, 18);
            this.label_BlackScreenEnergySaving.TabIndex = 275;
            this.label_BlackScreenEnergySaving.Text = "黑屏节能模式：";
            // 
            // numericUpDown_RTheFirstLineDarkCompensationTime
            // 
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Location = new System.Drawing.Point(152, 142);
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Name = "numericUpDown_RTheFirstLineDarkCompensationTime";
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkCompensationTime.TabIndex = 204;
            this.numericUpDown_RTheFirstLineDarkCompensationTime.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowGrayColorCompensation
            // 
            this.numericUpDown_BLowGrayColorCompensation.Location = new System.Drawing.Point(457, 170);
            this.numericUpDown_BLowGrayColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayColorCompensation.Name = "numericUpDown_BLowGrayColorCompensation";
            this.numericUpDown_BLowGrayColorCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowGrayColorCompensation.TabIndex = 207;
            // 
            // numericUpDown_GTheFirstLineDarkCompensationTime
            // 
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Location = new System.Drawing.Point(303, 142);
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Name = "numericUpDown_GTheFirstLineDarkCompensationTime";
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkCompensationTime.TabIndex = 268;
            this.numericUpDown_GTheFirstLineDarkCompensationTime.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayColorCompensation
            // 
            this.numericUpDown_RLowGrayColorCompensation.Location = new System.Drawing.Point(152, 171);
            this.numericUpDown_RLowGrayColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayColorCompensation.Name = "numericUpDown_RLowGrayColorCompensation";
            this.numericUpDown_RLowGrayColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowGrayColorCompensation.TabIndex = 209;
            // 
            // numericUpDown_CouplingOptimization2_2G
            // 
            this.numericUpDown_CouplingOptimization2_2G.Location = new System.Drawing.Point(303, 304);
            this.numericUpDown_CouplingOptimization2_2G.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimization2_2G.Name = "numericUpDown_CouplingOptimization2_2G";
            this.numericUpDown_CouplingOptimization2_2G.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingOptimization2_2G.TabIndex = 273;
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(303, 226);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 273;
            this.numericUpDown_GCouplingOptimizationOne.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayColorCompensation
            // 
            this.numericUpDown_GLowGrayColorCompensation.Location = new System.Drawing.Point(303, 170);
            this.numericUpDown_GLowGrayColorCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayColorCompensation.Name = "numericUpDown_GLowGrayColorCompensation";
            this.numericUpDown_GLowGrayColorCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowGrayColorCompensation.TabIndex = 208;
            // 
            // numericUpDown_BBlankingTime
            // 
            this.numericUpDown_BBlankingTime.Location = new System.Drawing.Point(457, 61);
            this.numericUpDown_BBlankingTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BBlankingTime.Name = "numericUpDown_BBlankingTime";
            this.numericUpDown_BBlankingTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BBlankingTime.TabIndex = 267;
            this.numericUpDown_BBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GBlankingTime
            // 
            this.numericUpDown_GBlankingTime.Location = new System.Drawing.Point(303, 61);
            this.numericUpDown_GBlankingTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GBlankingTime.Name = "numericUpDown_GBlankingTime";
            this.numericUpDown_GBlankingTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GBlankingTime.TabIndex = 266;
            this.numericUpDown_GBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // crystalButton_GetRidOfTheBadPoints
            // 
            this.crystalButton_GetRidOfTheBadPoints.AutoEllipsis = true;
            this.crystalButton_GetRidOfTheBadPoints.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_GetRidOfTheBadPoints.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_GetRidOfTheBadPoints.ButtonCornorRadius = 5;
            this.crystalButton_GetRidOfTheBadPoints.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_GetRidOfTheBadPoints.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_GetRidOfTheBadPoints.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_GetRidOfTheBadPoints.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_GetRidOfTheBadPoints.IsButtonFoucs = false;
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(263, 444);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(93, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.CrystalButton_GetRidOfTheBadPoints_Click);
            // 
            // label_InflectionPointVoltage
            // 
            this.label_InflectionPointVoltage.Location = new System.Drawing.Point(9, 361);
            this.label_InflectionPointVoltage.Name = "label_InflectionPointVoltage";
            this.label_InflectionPointVoltage.Size = new System.Drawing.Size(109, 18);
            this.label_InflectionPointVoltage.TabIndex = 220;
            this.label_InflectionPointVoltage.Text = "拐点电压：";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.Location = new System.Drawing.Point(9, 334);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(109, 18);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启：";
            // 
            // checkBox_BOpenCircuitProtection
            // 
            this.checkBox_BOpenCircuitProtection.AutoEllipsis = true;
            this.checkBox_BOpenCircuitProtection.Location = new System.Drawing.Point(457, 254);
            this.checkBox_BOpenCircuitProtection.Name = "checkBox_BOpenCircuitProtection";
            this.checkBox_BOpenCircuitProtection.Size = new System.Drawing.Size(65, 18);
            this.checkBox_BOpenCircuitProtection.TabIndex = 217;
            this.checkBox_BOpenCircuitProtection.UseVisualStyleBackColor = true;
            // 
            // checkBox_GOpenCircuitProtection
            // 
            this.checkBox_GOpenCircuitProtection.AutoEllipsis = true;
            this.checkBox_GOpenCircuitProtection.Location = new System.Drawing.Point(303, 254);
            this.checkBox_GOpenCircuitProtection.Name = "checkBox_GOpenCircuitProtection";
            this.checkBox_GOpenCircuitProtection.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GOpenCircuitProtection.TabIndex = 217;
            this.checkBox_GOpenCircuitProtection.UseVisualStyleBackColor = true;
            // 
            // checkBox_ROpenCircuitProtection
            // 
            this.checkBox_ROpenCircuitProtection.AutoEllipsis = true;
            this.checkBox_ROpenCircuitProtection.Location = new System.Drawing.Point(152, 254);
            this.checkBox_ROpenCircuitProtection.Name = "checkBox_ROpenCircuitProtection";
            this.checkBox_ROpenCircuitProtection.Size = new System.Drawing.Size(65, 18);
            this.checkBox_ROpenCircuitProtection.TabIndex = 217;
            this.checkBox_ROpenCircuitProtection.UseVisualStyleBackColor = true;
            // 
            // label_EnableCouplingToAdjust2_2
            // 
            this.label_EnableCouplingToAdjust2_2.Location = new System.Drawing.Point(9, 308);
            this.label_EnableCouplingToAdjust2_2.Name = "label_EnableCouplingToAdjust2_2";
            this.label_EnableCouplingToAdjust2_2.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust2_2.TabIndex = 211;
            this.label_EnableCouplingToAdjust2_2.Text = "耦合优化2-2：";
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(9, 229);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(109, 18);
            this.label_CrossCouplingToAdjust.TabIndex = 211;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // numericUpDown_CouplingOptimization2_2R
            // 
            this.numericUpDown_CouplingOptimization2_2R.Location = new System.Drawing.Point(152, 305);
            this.numericUpDown_CouplingOptimization2_2R.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimization2_2R.Name = "numericUpDown_CouplingOptimization2_2R";
            this.numericUpDown_CouplingOptimization2_2R.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingOptimization2_2R.TabIndex = 215;
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(152, 227);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 215;
            this.numericUpDown_RCouplingOptimizationOne.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // numericUpDown_RBlankingTime
            // 
            this.numericUpDown_RBlankingTime.Location = new System.Drawing.Point(152, 61);
            this.numericUpDown_RBlankingTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RBlankingTime.Name = "numericUpDown_RBlankingTime";
            this.numericUpDown_RBlankingTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RBlankingTime.TabIndex = 202;
            this.numericUpDown_RBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_BlankTime
            // 
            this.label_BlankTime.AutoEllipsis = true;
            this.label_BlankTime.Location = new System.Drawing.Point(9, 62);
            this.label_BlankTime.Name = "label_BlankTime";
            this.label_BlankTime.Size = new System.Drawing.Size(109, 18);
            this.label_BlankTime.TabIndex = 201;
            this.label_BlankTime.Text = "消隐时间：";
            // 
            // label_ShadowEliminationElectric
            // 
            this.label_ShadowEliminationElectric.AutoEllipsis = true;
            this.label_ShadowEliminationElectric.Location = new System.Drawing.Point(9, 35);
            this.label_ShadowEliminationElectric.Name = "label_ShadowEliminationElectric";
            this.label_ShadowEliminationElectric.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationElectric.TabIndex = 188;
            this.label_ShadowEliminationElectric.Text = "消隐等级：";
            // 
            // numericUpDown_BTheFirstLineDarkCompensation
            // 
            this.numericUpDown_BTheFirstLineDarkCompensation.Location = new System.Drawing.Point(457, 114);
            this.numericUpDown_BTheFirstLineDarkCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineDarkCompensation.Name = "numericUpDown_BTheFirstLineDarkCompensation";
            this.numericUpDown_BTheFirstLineDarkCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineDarkCompensation.TabIndex = 194;
            this.numericUpDown_BTheFirstLineDarkCompensation.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown_BBlankingGrade
            // 
            this.numericUpDown_BBlankingGrade.Location = new System.Drawing.Point(457, 34);
            this.numericUpDown_BBlankingGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BBlankingGrade.Name = "numericUpDown_BBlankingGrade";
            this.numericUpDown_BBlankingGrade.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BBlankingGrade.TabIndex = 195;
            this.numericUpDown_BBlankingGrade.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDown_GTheFirstLineDarkCompensation
            // 
            this.numericUpDown_GTheFirstLineDarkCompensation.Location = new System.Drawing.Point(303, 113);
            this.numericUpDown_GTheFirstLineDarkCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineDarkCompensation.Name = "numericUpDown_GTheFirstLineDarkCompensation";
            this.numericUpDown_GTheFirstLineDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineDarkCompensation.TabIndex = 196;
            this.numericUpDown_GTheFirstLineDarkCompensation.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFirstLineDarkCompensation
            // 
            this.numericUpDown_RTheFirstLineDarkCompensation.Location = new System.Drawing.Point(152, 114);
            this.numericUpDown_RTheFirstLineDarkCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineDarkCompensation.Name = "numericUpDown_RTheFirstLineDarkCompensation";
            this.numericUpDown_RTheFirstLineDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineDarkCompensation.TabIndex = 197;
            this.numericUpDown_RTheFirstLineDarkCompensation.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayUniformity
            // 
            this.numericUpDown_LowGrayUniformity.Location = new System.Drawing.Point(152, 87);
            this.numericUpDown_LowGrayUniformity.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LowGrayUniformity.Name = "numericUpDown_LowGrayUniformity";
            this.numericUpDown_LowGrayUniformity.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayUniformity.TabIndex = 198;
            this.numericUpDown_LowGrayUniformity.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GBlankingGrade
            // 
            this.numericUpDown_GBlankingGrade.Location = new System.Drawing.Point(303, 34);
            this.numericUpDown_GBlankingGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GBlankingGrade.Name = "numericUpDown_GBlankingGrade";
            this.numericUpDown_GBlankingGrade.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GBlankingGrade.TabIndex = 199;
            this.numericUpDown_GBlankingGrade.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDown_RBlankingGrade
            // 
            this.numericUpDown_RBlankingGrade.Location = new System.Drawing.Point(152, 33);
            this.numericUpDown_RBlankingGrade.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RBlankingGrade.Name = "numericUpDown_RBlankingGrade";
            this.numericUpDown_RBlankingGrade.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RBlankingGrade.TabIndex = 200;
            this.numericUpDown_RBlankingGrade.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label_RedReg
            // 
            this.label_RedReg.Location = new System.Drawing.Point(165, 11);
            this.label_RedReg.Name = "label_RedReg";
            this.label_RedReg.Size = new System.Drawing.Size(53, 18);
            this.label_RedReg.TabIndex = 189;
            this.label_RedReg.Text = "红色";
            this.label_RedReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_GreenReg
            // 
            this.label_GreenReg.Location = new System.Drawing.Point(313, 11);
            this.label_GreenReg.Name = "label_GreenReg";
            this.label_GreenReg.Size = new System.Drawing.Size(53, 18);
            this.label_GreenReg.TabIndex = 190;
            this.label_GreenReg.Text = "绿色";
            this.label_GreenReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_TheFirstLineSlantsDarkCompensation
            // 
            this.label_TheFirstLineSlantsDarkCompensation.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensation.Location = new System.Drawing.Point(9, 116);
            this.label_TheFirstLineSlantsDarkCompensation.Name = "label_TheFirstLineSlantsDarkCompensation";
            this.label_TheFirstLineSlantsDarkCompensation.Size = new System.Drawing.Size(137, 18);
            this.label_TheFirstLineSlantsDarkCompensation.TabIndex = 191;
            this.label_TheFirstLineSlantsDarkCompensation.Text = "第一行偏暗补偿：";
            // 
            // label_BlueReg
            // 
            this.label_BlueReg.Location = new System.Drawing.Point(467, 10);
            this.label_BlueReg.Name = "label_BlueReg";
            this.label_BlueReg.Size = new System.Drawing.Size(53, 18);
            this.label_BlueReg.TabIndex = 192;
            this.label_BlueReg.Text = "蓝色";
            this.label_BlueReg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_LowAshUniformity
            // 
            this.label_LowAshUniformity.AutoEllipsis = true;
            this.label_LowAshUniformity.Location = new System.Drawing.Point(9, 90);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(137, 18);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性(RGB同步)：";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(6, 427);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 155);
            this.uC_ChipCurrentGain1.TabIndex = 279;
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
            this.crystalButton_Send.Location = new System.Drawing.Point(540, 594);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(89, 30);
            this.crystalButton_Send.TabIndex = 186;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.CrystalButton_Send_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 596);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(103, 27);
            this.crystalButton_Advance.TabIndex = 185;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(430, 596);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.CrystalButton_DefalutValue_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(641, 11);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 563);
            this.panel_Expert.TabIndex = 201;
            this.panel_Expert.VisibleChanged += new System.EventHandler(this.Panel_Expert_VisibleChanged);
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_RegistorList_CellEndEdit);
            // 
            // UC_ICND1068Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICND1068Extend";
            this.Size = new System.Drawing.Size(1277, 627);
            this.Load += new System.EventHandler(this.UC_ICND2168Extend_Load);
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_1R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BInflectionPointVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowSpeedOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_2B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_2G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimization2_2R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingGrade)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;

        private System.Windows.Forms.Label label_SlowlyOpen;

        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization2_2R;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkCompensationTime;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensationTime;

        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingTime;
        private System.Windows.Forms.Label label_BlankTime;
        private System.Windows.Forms.Label label_ShadowEliminationElectric;

        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstLineDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingGrade;
        private System.Windows.Forms.Label label_RedReg;
        private System.Windows.Forms.Label label_GreenReg;
        private System.Windows.Forms.Label label_TheFirstLineSlantsDarkCompensation;
        private System.Windows.Forms.Label label_BlueReg;
        private System.Windows.Forms.Label label_LowAshUniformity;
        private System.Windows.Forms.Panel panel_Oridinary;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstLineDarkCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstLineDarkCompensationTime;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;

        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization2_2B;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization2_2G;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust2_2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_RBlackScreenEnergyConservation;
        private System.Windows.Forms.Label label_BlackScreenEnergySaving;
        private NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.Label label_LowLowGrayCompensateGrade;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.NumericUpDown numericUpDown_RSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GSlowSpeedOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BSlowSpeedOpen;
        private Nova.Control.ComboBoxWithTooltip comboBox_BBlackScreenEnergyConservation;
        private Nova.Control.ComboBoxWithTooltip comboBox_GBlackScreenEnergyConservation;
        private System.Windows.Forms.CheckBox checkBox_TestGainEn;
        private System.Windows.Forms.CheckBox checkBox_BOpenCircuitProtection;
        private System.Windows.Forms.CheckBox checkBox_GOpenCircuitProtection;
        private System.Windows.Forms.CheckBox checkBox_ROpenCircuitProtection;
        private System.Windows.Forms.NumericUpDown numericUpDown_RInflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_GInflectionPointVoltage;

        private System.Windows.Forms.NumericUpDown numericUpDown_BInflectionPointVoltage;
        private System.Windows.Forms.Label label_InflectionPointVoltage;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.CheckBox checkBox_TakePhotosOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization2_1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization2_1G;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust2_1;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimization2_1R;
        private Nova.Control.ComboBoxWithTooltip comboBox_CouplingOptimizationModelB;
        private Nova.Control.ComboBoxWithTooltip comboBox_CouplingOptimizationModelG;
        private Nova.Control.ComboBoxWithTooltip comboBox_CouplingOptimizationModelR;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.CheckBox checkBox_BadPointClear;
        private System.Windows.Forms.CheckBox checkBox_InfVoltageEnhanceMode;
        private System.Windows.Forms.CheckBox checkBox_SlowOpEnhanceMode;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;

    }
}
