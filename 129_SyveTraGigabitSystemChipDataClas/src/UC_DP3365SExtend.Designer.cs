namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_DP3365SExtend
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            var fontAdjuster5 = new Nova.Drawing.FontAdjuster();
            var fontAdjuster6 = new Nova.Drawing.FontAdjuster();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.groupBox_OtherConfig = new System.Windows.Forms.GroupBox();
            this.dianliuzeng120200 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayR = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LowGrayOptimization = new System.Windows.Forms.Label();
            this.numericUpDown_WithoutResistantB = new System.Windows.Forms.NumericUpDown();
            this.label_WithoutResistant = new System.Windows.Forms.Label();
            this.numericUpDown_WithoutResistantG = new System.Windows.Forms.NumericUpDown();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.numericUpDown_WithoutResistantR = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.checkBox_GreenStar = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientoptimizationProR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GradientoptimizationProG = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GradientoptimizationProB = new System.Windows.Forms.CheckBox();
            this.lb_LowGrayDisplayEnhance = new System.Windows.Forms.Label();
            this.label_BlackScreenDynamicConserveEnergy = new System.Windows.Forms.Label();
            this.label_LowGrayDisplayEffectEnhanceThree = new System.Windows.Forms.Label();
            this.textBox_BlackScreenDynamicConserveEnergy = new System.Windows.Forms.TextBox();
            this.ComboBox_BlackScreenDynamicConserveEnergy = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree = new System.Windows.Forms.NumericUpDown();
            this.groupBox_DisplayEffectAdjust = new System.Windows.Forms.GroupBox();
            this.ops07 = new System.Windows.Forms.Label();
            this.dianzu0255 = new System.Windows.Forms.Label();
            this.dianliu0127 = new System.Windows.Forms.Label();
            this.xiaoyingtime031 = new System.Windows.Forms.Label();
            this.xiaoying031 = new System.Windows.Forms.Label();
            this.ouhe2031 = new System.Windows.Forms.Label();
            this.ouhe1031 = new System.Windows.Forms.Label();
            this.label052 = new System.Windows.Forms.Label();
            this.ouhe031 = new System.Windows.Forms.Label();
            this.fsa1031 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_LowAshColorR = new System.Windows.Forms.CheckBox();
            this.checkBox_LowAshColorG = new System.Windows.Forms.CheckBox();
            this.checkBox_LowAshColorB = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BOpenFast = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GOpenFast = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ROpenFast = new System.Windows.Forms.NumericUpDown();
            this.label_FastOpenChannel = new System.Windows.Forms.Label();
            this.checkBox_OpenCurrentHalvedB = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCurrentHalvedG = new System.Windows.Forms.CheckBox();
            this.checkBox_OpenCurrentHalvedR = new System.Windows.Forms.CheckBox();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.checkBox_GOpenCircuitProtection = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_gammaredLow = new System.Windows.Forms.NumericUpDown();
            this.label_gammaLowGray = new System.Windows.Forms.Label();
            this.numericUpDown_gammagreenLow = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.numericUpDown_gammablueLow = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Bes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Ges = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Res = new System.Windows.Forms.NumericUpDown();
            this.label_BCurrentResistance = new System.Windows.Forms.Label();
            this.label_GCurrentResistance = new System.Windows.Forms.Label();
            this.label_RCurrentResistance = new System.Windows.Forms.Label();
            this.lb_resistance = new System.Windows.Forms.Label();
            this.checkBox_GEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.checkBox_GCurrentWork = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BCurrentGainTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCurrentGainTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCurrentGainTwo = new System.Windows.Forms.NumericUpDown();
            this.label_CurrGain2 = new System.Windows.Forms.Label();
            this.checkBox_rShadowEliminationEnable_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_rShadowEliminationEnable_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_rShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayPittingOptimization = new System.Windows.Forms.NumericUpDown();
            this.lable_LowGreyPittingOptimization = new System.Windows.Forms.Label();
            this.checkBox_EnableCouplingG = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.lable_FirstLineCompsLevel = new System.Windows.Forms.Label();
            this.checkBox_gShadowEliminationEnable_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableCouplingB = new System.Windows.Forms.CheckBox();
            this.checkBox_gShadowEliminationEnhanced = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.checkBox_gShadowEliminationEnable_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableCouplingR = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationGrade = new System.Windows.Forms.Label();
            this.numericUpDown_BGammaSmooth = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BOpenCircuitProtection = new System.Windows.Forms.CheckBox();
            this.numericUpDown_REliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_enableEnhanceFirsScan = new System.Windows.Forms.CheckBox();
            this.numericUpDown_GEliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BlueStar = new System.Windows.Forms.CheckBox();
            this.numericUpDown_BEliminateShadowLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BEliminateShadowTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEliminateShadowMoment = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimization = new System.Windows.Forms.Label();
            this.numericUpDown_GEliminateShadowTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEliminateShadowMoment = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateShadowTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_REliminateShadowMoment = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationCoefficient = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingCoefficient = new System.Windows.Forms.Label();
            this.numericUpDown_GCouplingOptimizationCoefficient = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.lable_ShadowEliminationMoment = new System.Windows.Forms.Label();
            this.label_CouplingOptimization1 = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationCoefficient = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.groupBox_OutputCurrentSetting = new System.Windows.Forms.GroupBox();
            this.comboBox_IsExternalResistor = new Nova.Control.ComboBoxWithTooltip();
            this.label_IsExternalResistor = new System.Windows.Forms.Label();
            this.ComboBox_BConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_GConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.ComboBox_RConstantCurrentOutputInflectPointLevel = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_BCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.textBox_GCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.textBox_RCurrentOutputRange = new System.Windows.Forms.TextBox();
            this.lable_CurrentOutputRange = new System.Windows.Forms.Label();
            this.label_SetConstantCurrent = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            this.groupBox_OtherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WithoutResistantB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WithoutResistantG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WithoutResistantR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayDisplayEffectEnhanceThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayDisplayEffectEnhanceThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayDisplayEffectEnhanceThree)).BeginInit();
            this.groupBox_DisplayEffectAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenFast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenFast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenFast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gammaredLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gammagreenLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gammablueLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Res)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentGainTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentGainTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentGainTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayPittingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGammaSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGammaSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGammaSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            this.groupBox_OutputCurrentSetting.SuspendLayout();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(151, 12);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(77, 20);
            this.label_redChip.TabIndex = 38;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(300, 12);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(77, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(450, 12);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.groupBox_OtherConfig);
            this.panel_Normal.Controls.Add(this.groupBox_DisplayEffectAdjust);
            this.panel_Normal.Controls.Add(this.groupBox_OutputCurrentSetting);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(3, 0);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(653, 568);
            this.panel_Normal.TabIndex = 278;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster5;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(-2, 989);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(624, 149);
            this.uC_ChipCurrentGain1.TabIndex = 626;
            // 
            // groupBox_OtherConfig
            // 
            this.groupBox_OtherConfig.Controls.Add(this.dianliuzeng120200);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_LowGrayB);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_LowGrayG);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_LowGrayR);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_LowGrayOptimization);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_WithoutResistantB);
            this.groupBox_OtherConfig.Controls.Add(this.label_WithoutResistant);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_WithoutResistantG);
            this.groupBox_OtherConfig.Controls.Add(this.label_Prompt);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_WithoutResistantR);
            this.groupBox_OtherConfig.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_GreenStar);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_GradientoptimizationProR);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_GLowGrayDisplayEffectEnhanceThree);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_GradientoptimizationProG);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_BLowGrayDisplayEffectEnhanceThree);
            this.groupBox_OtherConfig.Controls.Add(this.checkBox_GradientoptimizationProB);
            this.groupBox_OtherConfig.Controls.Add(this.lb_LowGrayDisplayEnhance);
            this.groupBox_OtherConfig.Controls.Add(this.label_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.label_LowGrayDisplayEffectEnhanceThree);
            this.groupBox_OtherConfig.Controls.Add(this.textBox_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.ComboBox_BlackScreenDynamicConserveEnergy);
            this.groupBox_OtherConfig.Controls.Add(this.numericUpDown_RLowGrayDisplayEffectEnhanceThree);
            this.groupBox_OtherConfig.Location = new System.Drawing.Point(3, 632);
            this.groupBox_OtherConfig.Name = "groupBox_OtherConfig";
            this.groupBox_OtherConfig.Size = new System.Drawing.Size(624, 198);
            this.groupBox_OtherConfig.TabIndex = 334;
            this.groupBox_OtherConfig.TabStop = false;
            this.groupBox_OtherConfig.Text = "其他配置";
            // 
            // dianliuzeng120200
            // 
            this.dianliuzeng120200.AutoEllipsis = true;
            this.dianliuzeng120200.Location = new System.Drawing.Point(534, 125);
            this.dianliuzeng120200.Name = "dianliuzeng120200";
            this.dianliuzeng120200.Size = new System.Drawing.Size(71, 12);
            this.dianliuzeng120200.TabIndex = 848;
            this.dianliuzeng120200.Text = "（20~200）";
            this.dianliuzeng120200.Visible = false;
            // 
            // numericUpDown_LowGrayB
            // 
            this.numericUpDown_LowGrayB.Location = new System.Drawing.Point(449, 156);
            this.numericUpDown_LowGrayB.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_LowGrayB.Name = "numericUpDown_LowGrayB";
            this.numericUpDown_LowGrayB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayB.TabIndex = 642;
            this.numericUpDown_LowGrayB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayG
            // 
            this.numericUpDown_LowGrayG.Location = new System.Drawing.Point(299, 156);
            this.numericUpDown_LowGrayG.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_LowGrayG.Name = "numericUpDown_LowGrayG";
            this.numericUpDown_LowGrayG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayG.TabIndex = 641;
            this.numericUpDown_LowGrayG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayR
            // 
            this.numericUpDown_LowGrayR.Location = new System.Drawing.Point(149, 156);
            this.numericUpDown_LowGrayR.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_LowGrayR.Name = "numericUpDown_LowGrayR";
            this.numericUpDown_LowGrayR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayR.TabIndex = 640;
            this.numericUpDown_LowGrayR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_LowGrayOptimization
            // 
            this.checkBox_LowGrayOptimization.AutoEllipsis = true;
            this.checkBox_LowGrayOptimization.Location = new System.Drawing.Point(7, 158);
            this.checkBox_LowGrayOptimization.Name = "checkBox_LowGrayOptimization";
            this.checkBox_LowGrayOptimization.Size = new System.Drawing.Size(127, 23);
            this.checkBox_LowGrayOptimization.TabIndex = 643;
            this.checkBox_LowGrayOptimization.Text = "低灰优化";
            // 
            // numericUpDown_WithoutResistantB
            // 
            this.numericUpDown_WithoutResistantB.Location = new System.Drawing.Point(448, 119);
            this.numericUpDown_WithoutResistantB.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_WithoutResistantB.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_WithoutResistantB.Name = "numericUpDown_WithoutResistantB";
            this.numericUpDown_WithoutResistantB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_WithoutResistantB.TabIndex = 349;
            this.numericUpDown_WithoutResistantB.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label_WithoutResistant
            // 
            this.label_WithoutResistant.AutoEllipsis = true;
            this.label_WithoutResistant.Location = new System.Drawing.Point(-2, 118);
            this.label_WithoutResistant.Name = "label_WithoutResistant";
            this.label_WithoutResistant.Size = new System.Drawing.Size(178, 20);
            this.label_WithoutResistant.TabIndex = 627;
            this.label_WithoutResistant.Text = "(无电阻情况下)电流增益1";
            // 
            // numericUpDown_WithoutResistantG
            // 
            this.numericUpDown_WithoutResistantG.Location = new System.Drawing.Point(311, 119);
            this.numericUpDown_WithoutResistantG.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_WithoutResistantG.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_WithoutResistantG.Name = "numericUpDown_WithoutResistantG";
            this.numericUpDown_WithoutResistantG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_WithoutResistantG.TabIndex = 348;
            this.numericUpDown_WithoutResistantG.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(6, 90);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(127, 20);
            this.label_Prompt.TabIndex = 613;
            this.label_Prompt.Text = "去除坏点";
            // 
            // numericUpDown_WithoutResistantR
            // 
            this.numericUpDown_WithoutResistantR.Location = new System.Drawing.Point(182, 119);
            this.numericUpDown_WithoutResistantR.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_WithoutResistantR.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_WithoutResistantR.Name = "numericUpDown_WithoutResistantR";
            this.numericUpDown_WithoutResistantR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_WithoutResistantR.TabIndex = 347;
            this.numericUpDown_WithoutResistantR.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_WithoutResistantR.ValueChanged += new System.EventHandler(this.numericUpDown_WithoutResistantR_ValueChanged);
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(312, 82);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 61;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(148, 87);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(130, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.CheckBox_RemoveBadPoints_Click);
            // 
            // checkBox_GreenStar
            // 
            this.checkBox_GreenStar.AutoEllipsis = true;
            this.checkBox_GreenStar.Location = new System.Drawing.Point(148, 58);
            this.checkBox_GreenStar.Name = "checkBox_GreenStar";
            this.checkBox_GreenStar.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GreenStar.TabIndex = 340;
            this.checkBox_GreenStar.Text = "启用";
            this.checkBox_GreenStar.UseVisualStyleBackColor = true;
            this.checkBox_GreenStar.CheckedChanged += new System.EventHandler(this.CheckBox_BlackScreenDynamicConserveEnergy_CheckedChanged);
            // 
            // checkBox_GradientoptimizationProR
            // 
            this.checkBox_GradientoptimizationProR.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProR.Location = new System.Drawing.Point(148, 29);
            this.checkBox_GradientoptimizationProR.Name = "checkBox_GradientoptimizationProR";
            this.checkBox_GradientoptimizationProR.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GradientoptimizationProR.TabIndex = 328;
            this.checkBox_GradientoptimizationProR.Text = "增强";
            this.checkBox_GradientoptimizationProR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GLowGrayDisplayEffectEnhanceThree
            // 
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Location = new System.Drawing.Point(327, 55);
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Name = "numericUpDown_GLowGrayDisplayEffectEnhanceThree";
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.TabIndex = 292;
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayDisplayEffectEnhanceThree.Visible = false;
            // 
            // checkBox_GradientoptimizationProG
            // 
            this.checkBox_GradientoptimizationProG.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProG.Location = new System.Drawing.Point(298, 29);
            this.checkBox_GradientoptimizationProG.Name = "checkBox_GradientoptimizationProG";
            this.checkBox_GradientoptimizationProG.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GradientoptimizationProG.TabIndex = 330;
            this.checkBox_GradientoptimizationProG.Text = "增强";
            this.checkBox_GradientoptimizationProG.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BLowGrayDisplayEffectEnhanceThree
            // 
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Location = new System.Drawing.Point(448, 55);
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Name = "numericUpDown_BLowGrayDisplayEffectEnhanceThree";
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.TabIndex = 293;
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayDisplayEffectEnhanceThree.Visible = false;
            // 
            // checkBox_GradientoptimizationProB
            // 
            this.checkBox_GradientoptimizationProB.AutoSize = true;
            this.checkBox_GradientoptimizationProB.Location = new System.Drawing.Point(448, 27);
            this.checkBox_GradientoptimizationProB.Name = "checkBox_GradientoptimizationProB";
            this.checkBox_GradientoptimizationProB.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GradientoptimizationProB.TabIndex = 329;
            this.checkBox_GradientoptimizationProB.Text = "增强";
            this.checkBox_GradientoptimizationProB.UseVisualStyleBackColor = true;
            // 
            // lb_LowGrayDisplayEnhance
            // 
            this.lb_LowGrayDisplayEnhance.AutoEllipsis = true;
            this.lb_LowGrayDisplayEnhance.Location = new System.Drawing.Point(6, 30);
            this.lb_LowGrayDisplayEnhance.Name = "lb_LowGrayDisplayEnhance";
            this.lb_LowGrayDisplayEnhance.Size = new System.Drawing.Size(127, 23);
            this.lb_LowGrayDisplayEnhance.TabIndex = 309;
            this.lb_LowGrayDisplayEnhance.Text = "低灰显示效果增强";
            // 
            // label_BlackScreenDynamicConserveEnergy
            // 
            this.label_BlackScreenDynamicConserveEnergy.AutoEllipsis = true;
            this.label_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(6, 57);
            this.label_BlackScreenDynamicConserveEnergy.Name = "label_BlackScreenDynamicConserveEnergy";
            this.label_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(127, 23);
            this.label_BlackScreenDynamicConserveEnergy.TabIndex = 307;
            this.label_BlackScreenDynamicConserveEnergy.Text = "黑屏动态节能模式";
            // 
            // label_LowGrayDisplayEffectEnhanceThree
            // 
            this.label_LowGrayDisplayEffectEnhanceThree.AutoEllipsis = true;
            this.label_LowGrayDisplayEffectEnhanceThree.Location = new System.Drawing.Point(6, 57);
            this.label_LowGrayDisplayEffectEnhanceThree.Name = "label_LowGrayDisplayEffectEnhanceThree";
            this.label_LowGrayDisplayEffectEnhanceThree.Size = new System.Drawing.Size(127, 23);
            this.label_LowGrayDisplayEffectEnhanceThree.TabIndex = 310;
            this.label_LowGrayDisplayEffectEnhanceThree.Text = "低灰显示效果增强3";
            this.label_LowGrayDisplayEffectEnhanceThree.Visible = false;
            // 
            // textBox_BlackScreenDynamicConserveEnergy
            // 
            this.textBox_BlackScreenDynamicConserveEnergy.Enabled = false;
            this.textBox_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(220, 55);
            this.textBox_BlackScreenDynamicConserveEnergy.Name = "textBox_BlackScreenDynamicConserveEnergy";
            this.textBox_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(90, 21);
            this.textBox_BlackScreenDynamicConserveEnergy.TabIndex = 608;
            this.textBox_BlackScreenDynamicConserveEnergy.Text = "动态节能";
            // 
            // ComboBox_BlackScreenDynamicConserveEnergy
            // 
            this.ComboBox_BlackScreenDynamicConserveEnergy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_BlackScreenDynamicConserveEnergy.FormattingEnabled = true;
            this.ComboBox_BlackScreenDynamicConserveEnergy.Location = new System.Drawing.Point(221, 56);
            this.ComboBox_BlackScreenDynamicConserveEnergy.Name = "ComboBox_BlackScreenDynamicConserveEnergy";
            this.ComboBox_BlackScreenDynamicConserveEnergy.Size = new System.Drawing.Size(90, 20);
            this.ComboBox_BlackScreenDynamicConserveEnergy.TabIndex = 608;
            // 
            // numericUpDown_RLowGrayDisplayEffectEnhanceThree
            // 
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Location = new System.Drawing.Point(222, 55);
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Name = "numericUpDown_RLowGrayDisplayEffectEnhanceThree";
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.TabIndex = 291;
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayDisplayEffectEnhanceThree.Visible = false;
            // 
            // groupBox_DisplayEffectAdjust
            // 
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.ops07);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.dianzu0255);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.dianliu0127);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.xiaoyingtime031);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.xiaoying031);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.ouhe2031);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.ouhe1031);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label052);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.ouhe031);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.fsa1031);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label4);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_LowAshColorR);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_LowAshColorG);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_LowAshColorB);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BOpenFast);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GOpenFast);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_ROpenFast);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_FastOpenChannel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_OpenCurrentHalvedB);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_OpenCurrentHalvedG);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_OpenCurrentHalvedR);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_EnableCouplingToAdjust);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GOpenCircuitProtection);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GradientOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_gammaredLow);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_gammaLowGray);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_gammagreenLow);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_gammablueLow);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_Bes);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_Ges);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_Res);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_BCurrentResistance);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_GCurrentResistance);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_RCurrentResistance);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.lb_resistance);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GEnableCouplingEnhan);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_GCurrentWork);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCurrentGainTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCurrentGainTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCurrentGainTwo);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CurrGain2);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_rShadowEliminationEnable_2);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_rShadowEliminationEnable_3);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_rShadowEliminationEnhanced);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BLowGrayPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.lable_LowGreyPittingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_EnableCouplingG);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.lable_FirstLineCompsLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_gShadowEliminationEnable_3);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_EnableCouplingB);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_gShadowEliminationEnhanced);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_gShadowEliminationEnable_2);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_EnableCouplingR);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimizationGrade);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BGammaSmooth);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BOpenCircuitProtection);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_REliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_enableEnhanceFirsScan);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GEliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.checkBox_BlueStar);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BEliminateShadowLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_ShadowEliminationLevel1);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BEliminateShadowTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BEliminateShadowMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimization);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GEliminateShadowTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GEliminateShadowMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_REliminateShadowTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationLevel);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_REliminateShadowMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_ShadowEliminationTime);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.lable_ShadowEliminationMoment);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.label_CouplingOptimization1);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationCoefficient);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.groupBox_DisplayEffectAdjust.Location = new System.Drawing.Point(3, 158);
            this.groupBox_DisplayEffectAdjust.Name = "groupBox_DisplayEffectAdjust";
            this.groupBox_DisplayEffectAdjust.Size = new System.Drawing.Size(624, 467);
            this.groupBox_DisplayEffectAdjust.TabIndex = 333;
            this.groupBox_DisplayEffectAdjust.TabStop = false;
            this.groupBox_DisplayEffectAdjust.Text = "显示效果调节";
            // 
            // ops07
            // 
            this.ops07.AutoEllipsis = true;
            this.ops07.Location = new System.Drawing.Point(579, 427);
            this.ops07.Name = "ops07";
            this.ops07.Size = new System.Drawing.Size(42, 12);
            this.ops07.TabIndex = 846;
            this.ops07.Text = "（0~7）";
            // 
            // dianzu0255
            // 
            this.dianzu0255.AutoEllipsis = true;
            this.dianzu0255.Location = new System.Drawing.Point(531, 390);
            this.dianzu0255.Name = "dianzu0255";
            this.dianzu0255.Size = new System.Drawing.Size(62, 12);
            this.dianzu0255.TabIndex = 845;
            this.dianzu0255.Text = "（0~255）";
            this.dianzu0255.Visible = false;
            // 
            // dianliu0127
            // 
            this.dianliu0127.AutoEllipsis = true;
            this.dianliu0127.Location = new System.Drawing.Point(533, 348);
            this.dianliu0127.Name = "dianliu0127";
            this.dianliu0127.Size = new System.Drawing.Size(62, 12);
            this.dianliu0127.TabIndex = 844;
            this.dianliu0127.Text = "（0~127）";
            // 
            // xiaoyingtime031
            // 
            this.xiaoyingtime031.AutoEllipsis = true;
            this.xiaoyingtime031.Location = new System.Drawing.Point(534, 322);
            this.xiaoyingtime031.Name = "xiaoyingtime031";
            this.xiaoyingtime031.Size = new System.Drawing.Size(62, 12);
            this.xiaoyingtime031.TabIndex = 843;
            this.xiaoyingtime031.Text = "（0~31）";
            // 
            // xiaoying031
            // 
            this.xiaoying031.AutoEllipsis = true;
            this.xiaoying031.Location = new System.Drawing.Point(534, 295);
            this.xiaoying031.Name = "xiaoying031";
            this.xiaoying031.Size = new System.Drawing.Size(62, 12);
            this.xiaoying031.TabIndex = 842;
            this.xiaoying031.Text = "（0~31）";
            // 
            // ouhe2031
            // 
            this.ouhe2031.AutoEllipsis = true;
            this.ouhe2031.Location = new System.Drawing.Point(575, 266);
            this.ouhe2031.Name = "ouhe2031";
            this.ouhe2031.Size = new System.Drawing.Size(46, 12);
            this.ouhe2031.TabIndex = 841;
            this.ouhe2031.Text = "（0~31）";
            // 
            // ouhe1031
            // 
            this.ouhe1031.AutoEllipsis = true;
            this.ouhe1031.Location = new System.Drawing.Point(575, 232);
            this.ouhe1031.Name = "ouhe1031";
            this.ouhe1031.Size = new System.Drawing.Size(46, 12);
            this.ouhe1031.TabIndex = 840;
            this.ouhe1031.Text = "（0~31）";
            // 
            // label052
            // 
            this.label052.AutoEllipsis = true;
            this.label052.Location = new System.Drawing.Point(533, 206);
            this.label052.Name = "label052";
            this.label052.Size = new System.Drawing.Size(85, 12);
            this.label052.TabIndex = 839;
            this.label052.Text = "（0.5-2.0）";
            // 
            // ouhe031
            // 
            this.ouhe031.AutoEllipsis = true;
            this.ouhe031.Location = new System.Drawing.Point(575, 181);
            this.ouhe031.Name = "ouhe031";
            this.ouhe031.Size = new System.Drawing.Size(46, 12);
            this.ouhe031.TabIndex = 838;
            this.ouhe031.Text = "（0~31）";
            // 
            // fsa1031
            // 
            this.fsa1031.AutoEllipsis = true;
            this.fsa1031.Location = new System.Drawing.Point(575, 124);
            this.fsa1031.Name = "fsa1031";
            this.fsa1031.Size = new System.Drawing.Size(46, 12);
            this.fsa1031.TabIndex = 837;
            this.fsa1031.Text = "（0~31）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(534, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 650;
            this.label4.Text = "（0~3）";
            // 
            // checkBox_LowAshColorR
            // 
            this.checkBox_LowAshColorR.AutoEllipsis = true;
            this.checkBox_LowAshColorR.Location = new System.Drawing.Point(230, 426);
            this.checkBox_LowAshColorR.Name = "checkBox_LowAshColorR";
            this.checkBox_LowAshColorR.Size = new System.Drawing.Size(48, 16);
            this.checkBox_LowAshColorR.TabIndex = 649;
            this.checkBox_LowAshColorR.Text = "增强";
            this.checkBox_LowAshColorR.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowAshColorG
            // 
            this.checkBox_LowAshColorG.AutoEllipsis = true;
            this.checkBox_LowAshColorG.Location = new System.Drawing.Point(381, 426);
            this.checkBox_LowAshColorG.Name = "checkBox_LowAshColorG";
            this.checkBox_LowAshColorG.Size = new System.Drawing.Size(48, 16);
            this.checkBox_LowAshColorG.TabIndex = 648;
            this.checkBox_LowAshColorG.Text = "增强";
            this.checkBox_LowAshColorG.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowAshColorB
            // 
            this.checkBox_LowAshColorB.AutoEllipsis = true;
            this.checkBox_LowAshColorB.Location = new System.Drawing.Point(533, 425);
            this.checkBox_LowAshColorB.Name = "checkBox_LowAshColorB";
            this.checkBox_LowAshColorB.Size = new System.Drawing.Size(48, 16);
            this.checkBox_LowAshColorB.TabIndex = 647;
            this.checkBox_LowAshColorB.Text = "增强";
            this.checkBox_LowAshColorB.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BOpenFast
            // 
            this.numericUpDown_BOpenFast.Location = new System.Drawing.Point(450, 424);
            this.numericUpDown_BOpenFast.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BOpenFast.Name = "numericUpDown_BOpenFast";
            this.numericUpDown_BOpenFast.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BOpenFast.TabIndex = 645;
            this.numericUpDown_BOpenFast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GOpenFast
            // 
            this.numericUpDown_GOpenFast.Location = new System.Drawing.Point(300, 424);
            this.numericUpDown_GOpenFast.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GOpenFast.Name = "numericUpDown_GOpenFast";
            this.numericUpDown_GOpenFast.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GOpenFast.TabIndex = 644;
            this.numericUpDown_GOpenFast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_ROpenFast
            // 
            this.numericUpDown_ROpenFast.Location = new System.Drawing.Point(150, 424);
            this.numericUpDown_ROpenFast.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ROpenFast.Name = "numericUpDown_ROpenFast";
            this.numericUpDown_ROpenFast.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ROpenFast.TabIndex = 643;
            this.numericUpDown_ROpenFast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_FastOpenChannel
            // 
            this.label_FastOpenChannel.AutoEllipsis = true;
            this.label_FastOpenChannel.Location = new System.Drawing.Point(6, 426);
            this.label_FastOpenChannel.Name = "label_FastOpenChannel";
            this.label_FastOpenChannel.Size = new System.Drawing.Size(127, 23);
            this.label_FastOpenChannel.TabIndex = 646;
            this.label_FastOpenChannel.Text = "通道开启速度";
            // 
            // checkBox_OpenCurrentHalvedB
            // 
            this.checkBox_OpenCurrentHalvedB.AutoEllipsis = true;
            this.checkBox_OpenCurrentHalvedB.Location = new System.Drawing.Point(532, 180);
            this.checkBox_OpenCurrentHalvedB.Name = "checkBox_OpenCurrentHalvedB";
            this.checkBox_OpenCurrentHalvedB.Size = new System.Drawing.Size(48, 16);
            this.checkBox_OpenCurrentHalvedB.TabIndex = 642;
            this.checkBox_OpenCurrentHalvedB.Text = "启用";
            this.checkBox_OpenCurrentHalvedB.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCurrentHalvedG
            // 
            this.checkBox_OpenCurrentHalvedG.AutoEllipsis = true;
            this.checkBox_OpenCurrentHalvedG.Location = new System.Drawing.Point(382, 183);
            this.checkBox_OpenCurrentHalvedG.Name = "checkBox_OpenCurrentHalvedG";
            this.checkBox_OpenCurrentHalvedG.Size = new System.Drawing.Size(48, 16);
            this.checkBox_OpenCurrentHalvedG.TabIndex = 641;
            this.checkBox_OpenCurrentHalvedG.Text = "启用";
            this.checkBox_OpenCurrentHalvedG.UseVisualStyleBackColor = true;
            // 
            // checkBox_OpenCurrentHalvedR
            // 
            this.checkBox_OpenCurrentHalvedR.AutoEllipsis = true;
            this.checkBox_OpenCurrentHalvedR.Location = new System.Drawing.Point(232, 180);
            this.checkBox_OpenCurrentHalvedR.Name = "checkBox_OpenCurrentHalvedR";
            this.checkBox_OpenCurrentHalvedR.Size = new System.Drawing.Size(48, 16);
            this.checkBox_OpenCurrentHalvedR.TabIndex = 640;
            this.checkBox_OpenCurrentHalvedR.Text = "启用";
            this.checkBox_OpenCurrentHalvedR.UseVisualStyleBackColor = true;
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(5, 265);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(127, 23);
            this.label_EnableCouplingToAdjust.TabIndex = 635;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2";
            // 
            // checkBox_GOpenCircuitProtection
            // 
            this.checkBox_GOpenCircuitProtection.AutoEllipsis = true;
            this.checkBox_GOpenCircuitProtection.Location = new System.Drawing.Point(381, 265);
            this.checkBox_GOpenCircuitProtection.Name = "checkBox_GOpenCircuitProtection";
            this.checkBox_GOpenCircuitProtection.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GOpenCircuitProtection.TabIndex = 634;
            this.checkBox_GOpenCircuitProtection.Text = "启用";
            this.checkBox_GOpenCircuitProtection.UseVisualStyleBackColor = true;
            // 
            // checkBox_GradientOptimization
            // 
            this.checkBox_GradientOptimization.AutoEllipsis = true;
            this.checkBox_GradientOptimization.Location = new System.Drawing.Point(531, 265);
            this.checkBox_GradientOptimization.Name = "checkBox_GradientOptimization";
            this.checkBox_GradientOptimization.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GradientOptimization.TabIndex = 633;
            this.checkBox_GradientOptimization.Text = "启用";
            this.checkBox_GradientOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(231, 265);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 632;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BCouplingOptimizationTwo
            // 
            this.numericUpDown_BCouplingOptimizationTwo.Location = new System.Drawing.Point(450, 262);
            this.numericUpDown_BCouplingOptimizationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationTwo.Name = "numericUpDown_BCouplingOptimizationTwo";
            this.numericUpDown_BCouplingOptimizationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationTwo.TabIndex = 631;
            this.numericUpDown_BCouplingOptimizationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationTwo
            // 
            this.numericUpDown_GCouplingOptimizationTwo.Location = new System.Drawing.Point(300, 262);
            this.numericUpDown_GCouplingOptimizationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationTwo.Name = "numericUpDown_GCouplingOptimizationTwo";
            this.numericUpDown_GCouplingOptimizationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationTwo.TabIndex = 630;
            this.numericUpDown_GCouplingOptimizationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCouplingOptimizationTwo
            // 
            this.numericUpDown_RCouplingOptimizationTwo.Location = new System.Drawing.Point(150, 262);
            this.numericUpDown_RCouplingOptimizationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationTwo.Name = "numericUpDown_RCouplingOptimizationTwo";
            this.numericUpDown_RCouplingOptimizationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationTwo.TabIndex = 629;
            this.numericUpDown_RCouplingOptimizationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gammaredLow
            // 
            this.numericUpDown_gammaredLow.Location = new System.Drawing.Point(149, 84);
            this.numericUpDown_gammaredLow.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_gammaredLow.Name = "numericUpDown_gammaredLow";
            this.numericUpDown_gammaredLow.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_gammaredLow.TabIndex = 627;
            this.numericUpDown_gammaredLow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_gammaLowGray
            // 
            this.label_gammaLowGray.AutoEllipsis = true;
            this.label_gammaLowGray.Location = new System.Drawing.Point(5, 86);
            this.label_gammaLowGray.Name = "label_gammaLowGray";
            this.label_gammaLowGray.Size = new System.Drawing.Size(127, 23);
            this.label_gammaLowGray.TabIndex = 624;
            this.label_gammaLowGray.Text = "Gamma平滑(低灰)";
            // 
            // numericUpDown_gammagreenLow
            // 
            this.numericUpDown_gammagreenLow.Location = new System.Drawing.Point(299, 84);
            this.numericUpDown_gammagreenLow.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_gammagreenLow.Name = "numericUpDown_gammagreenLow";
            this.numericUpDown_gammagreenLow.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_gammagreenLow.TabIndex = 625;
            this.numericUpDown_gammagreenLow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(230, 87);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GainSynchronous.TabIndex = 628;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_gammablueLow
            // 
            this.numericUpDown_gammablueLow.Location = new System.Drawing.Point(449, 84);
            this.numericUpDown_gammablueLow.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_gammablueLow.Name = "numericUpDown_gammablueLow";
            this.numericUpDown_gammablueLow.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_gammablueLow.TabIndex = 626;
            this.numericUpDown_gammablueLow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_Bes
            // 
            this.numericUpDown_Bes.DecimalPlaces = 3;
            this.numericUpDown_Bes.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDown_Bes.Location = new System.Drawing.Point(468, 385);
            this.numericUpDown_Bes.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Bes.Name = "numericUpDown_Bes";
            this.numericUpDown_Bes.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_Bes.TabIndex = 619;
            this.numericUpDown_Bes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Bes.ValueChanged += new System.EventHandler(this.numericUpDown_Res_ValueChanged);
            // 
            // numericUpDown_Ges
            // 
            this.numericUpDown_Ges.DecimalPlaces = 3;
            this.numericUpDown_Ges.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDown_Ges.Location = new System.Drawing.Point(311, 386);
            this.numericUpDown_Ges.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Ges.Name = "numericUpDown_Ges";
            this.numericUpDown_Ges.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_Ges.TabIndex = 619;
            this.numericUpDown_Ges.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Ges.ValueChanged += new System.EventHandler(this.numericUpDown_Res_ValueChanged);
            // 
            // numericUpDown_Res
            // 
            this.numericUpDown_Res.DecimalPlaces = 3;
            this.numericUpDown_Res.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDown_Res.Location = new System.Drawing.Point(177, 388);
            this.numericUpDown_Res.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Res.Name = "numericUpDown_Res";
            this.numericUpDown_Res.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_Res.TabIndex = 619;
            this.numericUpDown_Res.ThousandsSeparator = true;
            this.numericUpDown_Res.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Res.ValueChanged += new System.EventHandler(this.numericUpDown_Res_ValueChanged);
            // 
            // label_BCurrentResistance
            // 
            this.label_BCurrentResistance.AutoEllipsis = true;
            this.label_BCurrentResistance.Location = new System.Drawing.Point(421, 388);
            this.label_BCurrentResistance.Name = "label_BCurrentResistance";
            this.label_BCurrentResistance.Size = new System.Drawing.Size(41, 18);
            this.label_BCurrentResistance.TabIndex = 623;
            this.label_BCurrentResistance.Text = "KΩ：";
            // 
            // label_GCurrentResistance
            // 
            this.label_GCurrentResistance.AutoEllipsis = true;
            this.label_GCurrentResistance.Location = new System.Drawing.Point(251, 390);
            this.label_GCurrentResistance.Name = "label_GCurrentResistance";
            this.label_GCurrentResistance.Size = new System.Drawing.Size(41, 18);
            this.label_GCurrentResistance.TabIndex = 622;
            this.label_GCurrentResistance.Text = "KΩ：";
            // 
            // label_RCurrentResistance
            // 
            this.label_RCurrentResistance.AutoEllipsis = true;
            this.label_RCurrentResistance.Location = new System.Drawing.Point(127, 391);
            this.label_RCurrentResistance.Name = "label_RCurrentResistance";
            this.label_RCurrentResistance.Size = new System.Drawing.Size(41, 18);
            this.label_RCurrentResistance.TabIndex = 619;
            this.label_RCurrentResistance.Text = "KΩ：";
            // 
            // lb_resistance
            // 
            this.lb_resistance.AutoEllipsis = true;
            this.lb_resistance.Location = new System.Drawing.Point(6, 387);
            this.lb_resistance.Name = "lb_resistance";
            this.lb_resistance.Size = new System.Drawing.Size(79, 23);
            this.lb_resistance.TabIndex = 621;
            this.lb_resistance.Text = "无电阻模式";
            // 
            // checkBox_GEnableCouplingEnhan
            // 
            this.checkBox_GEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_GEnableCouplingEnhan.Location = new System.Drawing.Point(531, 233);
            this.checkBox_GEnableCouplingEnhan.Name = "checkBox_GEnableCouplingEnhan";
            this.checkBox_GEnableCouplingEnhan.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GEnableCouplingEnhan.TabIndex = 346;
            this.checkBox_GEnableCouplingEnhan.Text = "启用";
            this.checkBox_GEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCurrentWork
            // 
            this.checkBox_GCurrentWork.AutoEllipsis = true;
            this.checkBox_GCurrentWork.Location = new System.Drawing.Point(381, 236);
            this.checkBox_GCurrentWork.Name = "checkBox_GCurrentWork";
            this.checkBox_GCurrentWork.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GCurrentWork.TabIndex = 345;
            this.checkBox_GCurrentWork.Text = "启用";
            this.checkBox_GCurrentWork.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.AutoEllipsis = true;
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(231, 233);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 344;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BCurrentGainTwo
            // 
            this.numericUpDown_BCurrentGainTwo.Location = new System.Drawing.Point(450, 346);
            this.numericUpDown_BCurrentGainTwo.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_BCurrentGainTwo.Name = "numericUpDown_BCurrentGainTwo";
            this.numericUpDown_BCurrentGainTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCurrentGainTwo.TabIndex = 342;
            this.numericUpDown_BCurrentGainTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCurrentGainTwo
            // 
            this.numericUpDown_GCurrentGainTwo.Location = new System.Drawing.Point(300, 346);
            this.numericUpDown_GCurrentGainTwo.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_GCurrentGainTwo.Name = "numericUpDown_GCurrentGainTwo";
            this.numericUpDown_GCurrentGainTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCurrentGainTwo.TabIndex = 341;
            this.numericUpDown_GCurrentGainTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCurrentGainTwo
            // 
            this.numericUpDown_RCurrentGainTwo.Location = new System.Drawing.Point(150, 346);
            this.numericUpDown_RCurrentGainTwo.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_RCurrentGainTwo.Name = "numericUpDown_RCurrentGainTwo";
            this.numericUpDown_RCurrentGainTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCurrentGainTwo.TabIndex = 340;
            this.numericUpDown_RCurrentGainTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CurrGain2
            // 
            this.label_CurrGain2.AutoEllipsis = true;
            this.label_CurrGain2.Location = new System.Drawing.Point(6, 348);
            this.label_CurrGain2.Name = "label_CurrGain2";
            this.label_CurrGain2.Size = new System.Drawing.Size(127, 23);
            this.label_CurrGain2.TabIndex = 343;
            this.label_CurrGain2.Text = "电流增益2";
            // 
            // checkBox_rShadowEliminationEnable_2
            // 
            this.checkBox_rShadowEliminationEnable_2.AutoEllipsis = true;
            this.checkBox_rShadowEliminationEnable_2.Location = new System.Drawing.Point(381, 122);
            this.checkBox_rShadowEliminationEnable_2.Name = "checkBox_rShadowEliminationEnable_2";
            this.checkBox_rShadowEliminationEnable_2.Size = new System.Drawing.Size(48, 16);
            this.checkBox_rShadowEliminationEnable_2.TabIndex = 336;
            this.checkBox_rShadowEliminationEnable_2.Text = "启用";
            this.checkBox_rShadowEliminationEnable_2.UseVisualStyleBackColor = true;
            // 
            // checkBox_rShadowEliminationEnable_3
            // 
            this.checkBox_rShadowEliminationEnable_3.AutoEllipsis = true;
            this.checkBox_rShadowEliminationEnable_3.Location = new System.Drawing.Point(531, 122);
            this.checkBox_rShadowEliminationEnable_3.Name = "checkBox_rShadowEliminationEnable_3";
            this.checkBox_rShadowEliminationEnable_3.Size = new System.Drawing.Size(48, 16);
            this.checkBox_rShadowEliminationEnable_3.TabIndex = 335;
            this.checkBox_rShadowEliminationEnable_3.Text = "启用";
            this.checkBox_rShadowEliminationEnable_3.UseVisualStyleBackColor = true;
            // 
            // checkBox_rShadowEliminationEnhanced
            // 
            this.checkBox_rShadowEliminationEnhanced.AutoEllipsis = true;
            this.checkBox_rShadowEliminationEnhanced.Location = new System.Drawing.Point(231, 122);
            this.checkBox_rShadowEliminationEnhanced.Name = "checkBox_rShadowEliminationEnhanced";
            this.checkBox_rShadowEliminationEnhanced.Size = new System.Drawing.Size(48, 16);
            this.checkBox_rShadowEliminationEnhanced.TabIndex = 334;
            this.checkBox_rShadowEliminationEnhanced.Text = "启用";
            this.checkBox_rShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RLowGrayPittingOptimization
            // 
            this.numericUpDown_RLowGrayPittingOptimization.Location = new System.Drawing.Point(150, 25);
            this.numericUpDown_RLowGrayPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayPittingOptimization.Name = "numericUpDown_RLowGrayPittingOptimization";
            this.numericUpDown_RLowGrayPittingOptimization.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayPittingOptimization.TabIndex = 200;
            this.numericUpDown_RLowGrayPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayPittingOptimization
            // 
            this.numericUpDown_GLowGrayPittingOptimization.Location = new System.Drawing.Point(300, 25);
            this.numericUpDown_GLowGrayPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayPittingOptimization.Name = "numericUpDown_GLowGrayPittingOptimization";
            this.numericUpDown_GLowGrayPittingOptimization.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayPittingOptimization.TabIndex = 257;
            this.numericUpDown_GLowGrayPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowGrayPittingOptimization
            // 
            this.numericUpDown_BLowGrayPittingOptimization.Location = new System.Drawing.Point(450, 25);
            this.numericUpDown_BLowGrayPittingOptimization.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayPittingOptimization.Name = "numericUpDown_BLowGrayPittingOptimization";
            this.numericUpDown_BLowGrayPittingOptimization.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayPittingOptimization.TabIndex = 258;
            this.numericUpDown_BLowGrayPittingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lable_LowGreyPittingOptimization
            // 
            this.lable_LowGreyPittingOptimization.AutoEllipsis = true;
            this.lable_LowGreyPittingOptimization.Location = new System.Drawing.Point(6, 28);
            this.lable_LowGreyPittingOptimization.Name = "lable_LowGreyPittingOptimization";
            this.lable_LowGreyPittingOptimization.Size = new System.Drawing.Size(127, 23);
            this.lable_LowGreyPittingOptimization.TabIndex = 307;
            this.lable_LowGreyPittingOptimization.Text = "低灰麻点优化";
            // 
            // checkBox_EnableCouplingG
            // 
            this.checkBox_EnableCouplingG.AutoEllipsis = true;
            this.checkBox_EnableCouplingG.Location = new System.Drawing.Point(381, 151);
            this.checkBox_EnableCouplingG.Name = "checkBox_EnableCouplingG";
            this.checkBox_EnableCouplingG.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EnableCouplingG.TabIndex = 330;
            this.checkBox_EnableCouplingG.Text = "增强";
            this.checkBox_EnableCouplingG.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_RGammaSmooth
            // 
            this.numericUpDown_RGammaSmooth.Location = new System.Drawing.Point(150, 52);
            this.numericUpDown_RGammaSmooth.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_RGammaSmooth.Name = "numericUpDown_RGammaSmooth";
            this.numericUpDown_RGammaSmooth.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RGammaSmooth.TabIndex = 296;
            this.numericUpDown_RGammaSmooth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lable_FirstLineCompsLevel
            // 
            this.lable_FirstLineCompsLevel.AutoEllipsis = true;
            this.lable_FirstLineCompsLevel.Location = new System.Drawing.Point(6, 54);
            this.lable_FirstLineCompsLevel.Name = "lable_FirstLineCompsLevel";
            this.lable_FirstLineCompsLevel.Size = new System.Drawing.Size(127, 23);
            this.lable_FirstLineCompsLevel.TabIndex = 278;
            this.lable_FirstLineCompsLevel.Text = "Gamma平滑(跳灰优化)";
            // 
            // checkBox_gShadowEliminationEnable_3
            // 
            this.checkBox_gShadowEliminationEnable_3.AutoEllipsis = true;
            this.checkBox_gShadowEliminationEnable_3.Location = new System.Drawing.Point(381, 55);
            this.checkBox_gShadowEliminationEnable_3.Name = "checkBox_gShadowEliminationEnable_3";
            this.checkBox_gShadowEliminationEnable_3.Size = new System.Drawing.Size(48, 16);
            this.checkBox_gShadowEliminationEnable_3.TabIndex = 314;
            this.checkBox_gShadowEliminationEnable_3.Text = "启用";
            this.checkBox_gShadowEliminationEnable_3.UseVisualStyleBackColor = true;
            this.checkBox_gShadowEliminationEnable_3.CheckedChanged += new System.EventHandler(this.checkBox_G_CheckedChanged);
            // 
            // checkBox_EnableCouplingB
            // 
            this.checkBox_EnableCouplingB.AutoEllipsis = true;
            this.checkBox_EnableCouplingB.Location = new System.Drawing.Point(531, 151);
            this.checkBox_EnableCouplingB.Name = "checkBox_EnableCouplingB";
            this.checkBox_EnableCouplingB.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EnableCouplingB.TabIndex = 329;
            this.checkBox_EnableCouplingB.Text = "增强";
            this.checkBox_EnableCouplingB.UseVisualStyleBackColor = true;
            // 
            // checkBox_gShadowEliminationEnhanced
            // 
            this.checkBox_gShadowEliminationEnhanced.AutoEllipsis = true;
            this.checkBox_gShadowEliminationEnhanced.Location = new System.Drawing.Point(531, 54);
            this.checkBox_gShadowEliminationEnhanced.Name = "checkBox_gShadowEliminationEnhanced";
            this.checkBox_gShadowEliminationEnhanced.Size = new System.Drawing.Size(48, 16);
            this.checkBox_gShadowEliminationEnhanced.TabIndex = 313;
            this.checkBox_gShadowEliminationEnhanced.Text = "启用";
            this.checkBox_gShadowEliminationEnhanced.UseVisualStyleBackColor = true;
            this.checkBox_gShadowEliminationEnhanced.CheckedChanged += new System.EventHandler(this.checkBox_Gr_CheckedChanged);
            // 
            // numericUpDown_GGammaSmooth
            // 
            this.numericUpDown_GGammaSmooth.Location = new System.Drawing.Point(300, 52);
            this.numericUpDown_GGammaSmooth.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_GGammaSmooth.Name = "numericUpDown_GGammaSmooth";
            this.numericUpDown_GGammaSmooth.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GGammaSmooth.TabIndex = 292;
            this.numericUpDown_GGammaSmooth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_gShadowEliminationEnable_2
            // 
            this.checkBox_gShadowEliminationEnable_2.AutoEllipsis = true;
            this.checkBox_gShadowEliminationEnable_2.Location = new System.Drawing.Point(231, 55);
            this.checkBox_gShadowEliminationEnable_2.Name = "checkBox_gShadowEliminationEnable_2";
            this.checkBox_gShadowEliminationEnable_2.Size = new System.Drawing.Size(48, 16);
            this.checkBox_gShadowEliminationEnable_2.TabIndex = 312;
            this.checkBox_gShadowEliminationEnable_2.Text = "启用";
            this.checkBox_gShadowEliminationEnable_2.UseVisualStyleBackColor = true;
            this.checkBox_gShadowEliminationEnable_2.CheckedChanged += new System.EventHandler(this.checkBox_1_CheckedChanged);
            // 
            // checkBox_EnableCouplingR
            // 
            this.checkBox_EnableCouplingR.AutoEllipsis = true;
            this.checkBox_EnableCouplingR.Location = new System.Drawing.Point(231, 151);
            this.checkBox_EnableCouplingR.Name = "checkBox_EnableCouplingR";
            this.checkBox_EnableCouplingR.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EnableCouplingR.TabIndex = 328;
            this.checkBox_EnableCouplingR.Text = "增强";
            this.checkBox_EnableCouplingR.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationGrade
            // 
            this.label_CouplingOptimizationGrade.AutoEllipsis = true;
            this.label_CouplingOptimizationGrade.Location = new System.Drawing.Point(6, 181);
            this.label_CouplingOptimizationGrade.Name = "label_CouplingOptimizationGrade";
            this.label_CouplingOptimizationGrade.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimizationGrade.TabIndex = 311;
            this.label_CouplingOptimizationGrade.Text = "耦合优化等级";
            // 
            // numericUpDown_BGammaSmooth
            // 
            this.numericUpDown_BGammaSmooth.Location = new System.Drawing.Point(450, 52);
            this.numericUpDown_BGammaSmooth.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_BGammaSmooth.Name = "numericUpDown_BGammaSmooth";
            this.numericUpDown_BGammaSmooth.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BGammaSmooth.TabIndex = 293;
            this.numericUpDown_BGammaSmooth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_BOpenCircuitProtection
            // 
            this.checkBox_BOpenCircuitProtection.AutoEllipsis = true;
            this.checkBox_BOpenCircuitProtection.Location = new System.Drawing.Point(300, 151);
            this.checkBox_BOpenCircuitProtection.Name = "checkBox_BOpenCircuitProtection";
            this.checkBox_BOpenCircuitProtection.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BOpenCircuitProtection.TabIndex = 327;
            this.checkBox_BOpenCircuitProtection.Text = "启用";
            this.checkBox_BOpenCircuitProtection.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_REliminateShadowLevel
            // 
            this.numericUpDown_REliminateShadowLevel.Location = new System.Drawing.Point(150, 120);
            this.numericUpDown_REliminateShadowLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_REliminateShadowLevel.Name = "numericUpDown_REliminateShadowLevel";
            this.numericUpDown_REliminateShadowLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowLevel.TabIndex = 200;
            this.numericUpDown_REliminateShadowLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_enableEnhanceFirsScan
            // 
            this.checkBox_enableEnhanceFirsScan.AutoEllipsis = true;
            this.checkBox_enableEnhanceFirsScan.Location = new System.Drawing.Point(450, 151);
            this.checkBox_enableEnhanceFirsScan.Name = "checkBox_enableEnhanceFirsScan";
            this.checkBox_enableEnhanceFirsScan.Size = new System.Drawing.Size(48, 16);
            this.checkBox_enableEnhanceFirsScan.TabIndex = 326;
            this.checkBox_enableEnhanceFirsScan.Text = "启用";
            this.checkBox_enableEnhanceFirsScan.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_GEliminateShadowLevel
            // 
            this.numericUpDown_GEliminateShadowLevel.Location = new System.Drawing.Point(300, 120);
            this.numericUpDown_GEliminateShadowLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GEliminateShadowLevel.Name = "numericUpDown_GEliminateShadowLevel";
            this.numericUpDown_GEliminateShadowLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowLevel.TabIndex = 257;
            this.numericUpDown_GEliminateShadowLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_BlueStar
            // 
            this.checkBox_BlueStar.AutoEllipsis = true;
            this.checkBox_BlueStar.Location = new System.Drawing.Point(150, 151);
            this.checkBox_BlueStar.Name = "checkBox_BlueStar";
            this.checkBox_BlueStar.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BlueStar.TabIndex = 325;
            this.checkBox_BlueStar.Text = "启用";
            this.checkBox_BlueStar.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_BEliminateShadowLevel
            // 
            this.numericUpDown_BEliminateShadowLevel.Location = new System.Drawing.Point(450, 120);
            this.numericUpDown_BEliminateShadowLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BEliminateShadowLevel.Name = "numericUpDown_BEliminateShadowLevel";
            this.numericUpDown_BEliminateShadowLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowLevel.TabIndex = 258;
            this.numericUpDown_BEliminateShadowLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(6, 122);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(127, 23);
            this.label_ShadowEliminationLevel1.TabIndex = 311;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // numericUpDown_BEliminateShadowTime
            // 
            this.numericUpDown_BEliminateShadowTime.Location = new System.Drawing.Point(450, 320);
            this.numericUpDown_BEliminateShadowTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BEliminateShadowTime.Name = "numericUpDown_BEliminateShadowTime";
            this.numericUpDown_BEliminateShadowTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowTime.TabIndex = 258;
            this.numericUpDown_BEliminateShadowTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BEliminateShadowMoment
            // 
            this.numericUpDown_BEliminateShadowMoment.Location = new System.Drawing.Point(450, 293);
            this.numericUpDown_BEliminateShadowMoment.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BEliminateShadowMoment.Name = "numericUpDown_BEliminateShadowMoment";
            this.numericUpDown_BEliminateShadowMoment.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BEliminateShadowMoment.TabIndex = 258;
            this.numericUpDown_BEliminateShadowMoment.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CouplingOptimization
            // 
            this.label_CouplingOptimization.AutoEllipsis = true;
            this.label_CouplingOptimization.Location = new System.Drawing.Point(6, 152);
            this.label_CouplingOptimization.Name = "label_CouplingOptimization";
            this.label_CouplingOptimization.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimization.TabIndex = 308;
            this.label_CouplingOptimization.Text = "耦合优化";
            // 
            // numericUpDown_GEliminateShadowTime
            // 
            this.numericUpDown_GEliminateShadowTime.Location = new System.Drawing.Point(300, 320);
            this.numericUpDown_GEliminateShadowTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GEliminateShadowTime.Name = "numericUpDown_GEliminateShadowTime";
            this.numericUpDown_GEliminateShadowTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowTime.TabIndex = 257;
            this.numericUpDown_GEliminateShadowTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCouplingOptimizationLevel
            // 
            this.numericUpDown_RCouplingOptimizationLevel.Location = new System.Drawing.Point(150, 177);
            this.numericUpDown_RCouplingOptimizationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationLevel.Name = "numericUpDown_RCouplingOptimizationLevel";
            this.numericUpDown_RCouplingOptimizationLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationLevel.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GEliminateShadowMoment
            // 
            this.numericUpDown_GEliminateShadowMoment.Location = new System.Drawing.Point(300, 293);
            this.numericUpDown_GEliminateShadowMoment.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GEliminateShadowMoment.Name = "numericUpDown_GEliminateShadowMoment";
            this.numericUpDown_GEliminateShadowMoment.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GEliminateShadowMoment.TabIndex = 257;
            this.numericUpDown_GEliminateShadowMoment.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationLevel
            // 
            this.numericUpDown_GCouplingOptimizationLevel.Location = new System.Drawing.Point(300, 177);
            this.numericUpDown_GCouplingOptimizationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationLevel.Name = "numericUpDown_GCouplingOptimizationLevel";
            this.numericUpDown_GCouplingOptimizationLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationLevel.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_REliminateShadowTime
            // 
            this.numericUpDown_REliminateShadowTime.Location = new System.Drawing.Point(150, 320);
            this.numericUpDown_REliminateShadowTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_REliminateShadowTime.Name = "numericUpDown_REliminateShadowTime";
            this.numericUpDown_REliminateShadowTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowTime.TabIndex = 200;
            this.numericUpDown_REliminateShadowTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationLevel
            // 
            this.numericUpDown_BCouplingOptimizationLevel.Location = new System.Drawing.Point(450, 177);
            this.numericUpDown_BCouplingOptimizationLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationLevel.Name = "numericUpDown_BCouplingOptimizationLevel";
            this.numericUpDown_BCouplingOptimizationLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationLevel.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_REliminateShadowMoment
            // 
            this.numericUpDown_REliminateShadowMoment.Location = new System.Drawing.Point(150, 293);
            this.numericUpDown_REliminateShadowMoment.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_REliminateShadowMoment.Name = "numericUpDown_REliminateShadowMoment";
            this.numericUpDown_REliminateShadowMoment.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_REliminateShadowMoment.TabIndex = 200;
            this.numericUpDown_REliminateShadowMoment.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCouplingOptimizationCoefficient
            // 
            this.numericUpDown_RCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_RCouplingOptimizationCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_RCouplingOptimizationCoefficient.Location = new System.Drawing.Point(150, 204);
            this.numericUpDown_RCouplingOptimizationCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_RCouplingOptimizationCoefficient.Name = "numericUpDown_RCouplingOptimizationCoefficient";
            this.numericUpDown_RCouplingOptimizationCoefficient.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationCoefficient.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationCoefficient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CouplingCoefficient
            // 
            this.label_CouplingCoefficient.AutoEllipsis = true;
            this.label_CouplingCoefficient.Location = new System.Drawing.Point(6, 206);
            this.label_CouplingCoefficient.Name = "label_CouplingCoefficient";
            this.label_CouplingCoefficient.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingCoefficient.TabIndex = 278;
            this.label_CouplingCoefficient.Text = "耦合优化系数";
            // 
            // numericUpDown_GCouplingOptimizationCoefficient
            // 
            this.numericUpDown_GCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_GCouplingOptimizationCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_GCouplingOptimizationCoefficient.Location = new System.Drawing.Point(300, 204);
            this.numericUpDown_GCouplingOptimizationCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_GCouplingOptimizationCoefficient.Name = "numericUpDown_GCouplingOptimizationCoefficient";
            this.numericUpDown_GCouplingOptimizationCoefficient.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationCoefficient.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationCoefficient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 322);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(127, 23);
            this.label_ShadowEliminationTime.TabIndex = 278;
            this.label_ShadowEliminationTime.Text = "消影时间";
            // 
            // lable_ShadowEliminationMoment
            // 
            this.lable_ShadowEliminationMoment.AutoEllipsis = true;
            this.lable_ShadowEliminationMoment.Location = new System.Drawing.Point(6, 295);
            this.lable_ShadowEliminationMoment.Name = "lable_ShadowEliminationMoment";
            this.lable_ShadowEliminationMoment.Size = new System.Drawing.Size(127, 23);
            this.lable_ShadowEliminationMoment.TabIndex = 278;
            this.lable_ShadowEliminationMoment.Text = "消影时刻";
            // 
            // label_CouplingOptimization1
            // 
            this.label_CouplingOptimization1.AutoEllipsis = true;
            this.label_CouplingOptimization1.Location = new System.Drawing.Point(6, 232);
            this.label_CouplingOptimization1.Name = "label_CouplingOptimization1";
            this.label_CouplingOptimization1.Size = new System.Drawing.Size(127, 23);
            this.label_CouplingOptimization1.TabIndex = 288;
            this.label_CouplingOptimization1.Text = "耦合优化1";
            // 
            // numericUpDown_BCouplingOptimizationCoefficient
            // 
            this.numericUpDown_BCouplingOptimizationCoefficient.DecimalPlaces = 1;
            this.numericUpDown_BCouplingOptimizationCoefficient.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_BCouplingOptimizationCoefficient.Location = new System.Drawing.Point(450, 204);
            this.numericUpDown_BCouplingOptimizationCoefficient.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationCoefficient.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_BCouplingOptimizationCoefficient.Name = "numericUpDown_BCouplingOptimizationCoefficient";
            this.numericUpDown_BCouplingOptimizationCoefficient.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationCoefficient.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationCoefficient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(150, 231);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(300, 231);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(450, 231);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox_OutputCurrentSetting
            // 
            this.groupBox_OutputCurrentSetting.Controls.Add(this.comboBox_IsExternalResistor);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.label_IsExternalResistor);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_BConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_GConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.ComboBox_RConstantCurrentOutputInflectPointLevel);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_BCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_GCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.textBox_RCurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.lable_CurrentOutputRange);
            this.groupBox_OutputCurrentSetting.Controls.Add(this.label_SetConstantCurrent);
            this.groupBox_OutputCurrentSetting.Location = new System.Drawing.Point(3, 35);
            this.groupBox_OutputCurrentSetting.Name = "groupBox_OutputCurrentSetting";
            this.groupBox_OutputCurrentSetting.Size = new System.Drawing.Size(624, 117);
            this.groupBox_OutputCurrentSetting.TabIndex = 332;
            this.groupBox_OutputCurrentSetting.TabStop = false;
            this.groupBox_OutputCurrentSetting.Text = "输出电流设置（拐点等级越高，通道间一致性越好）";
            // 
            // comboBox_IsExternalResistor
            // 
            this.comboBox_IsExternalResistor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IsExternalResistor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_IsExternalResistor.FormattingEnabled = true;
            this.comboBox_IsExternalResistor.Location = new System.Drawing.Point(139, 23);
            this.comboBox_IsExternalResistor.Name = "comboBox_IsExternalResistor";
            this.comboBox_IsExternalResistor.Size = new System.Drawing.Size(98, 20);
            this.comboBox_IsExternalResistor.TabIndex = 609;
            this.comboBox_IsExternalResistor.SelectedIndexChanged += new System.EventHandler(this.comboBox_IsExternalResistor_SelectedIndexChanged);
            // 
            // label_IsExternalResistor
            // 
            this.label_IsExternalResistor.AutoEllipsis = true;
            this.label_IsExternalResistor.Location = new System.Drawing.Point(6, 26);
            this.label_IsExternalResistor.Name = "label_IsExternalResistor";
            this.label_IsExternalResistor.Size = new System.Drawing.Size(127, 23);
            this.label_IsExternalResistor.TabIndex = 608;
            this.label_IsExternalResistor.Text = "有/无外置电阻";
            // 
            // ComboBox_BConstantCurrentOutputInflectPointLevel
            // 
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.FormattingEnabled = true;
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.Location = new System.Drawing.Point(441, 53);
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.Name = "ComboBox_BConstantCurrentOutputInflectPointLevel";
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.Size = new System.Drawing.Size(98, 20);
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.TabIndex = 607;
            this.ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged);
            // 
            // ComboBox_GConstantCurrentOutputInflectPointLevel
            // 
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.FormattingEnabled = true;
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.Location = new System.Drawing.Point(289, 53);
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.Name = "ComboBox_GConstantCurrentOutputInflectPointLevel";
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.Size = new System.Drawing.Size(98, 20);
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.TabIndex = 606;
            this.ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged);
            // 
            // ComboBox_RConstantCurrentOutputInflectPointLevel
            // 
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.FormattingEnabled = true;
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.Location = new System.Drawing.Point(139, 53);
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.Name = "ComboBox_RConstantCurrentOutputInflectPointLevel";
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.Size = new System.Drawing.Size(98, 20);
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.TabIndex = 605;
            this.ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBox_RConstantCurrentOutputInflectPointLevel_SelectedIndexChanged);
            // 
            // textBox_BCurrentOutputRange
            // 
            this.textBox_BCurrentOutputRange.Enabled = false;
            this.textBox_BCurrentOutputRange.Location = new System.Drawing.Point(441, 84);
            this.textBox_BCurrentOutputRange.Name = "textBox_BCurrentOutputRange";
            this.textBox_BCurrentOutputRange.Size = new System.Drawing.Size(98, 21);
            this.textBox_BCurrentOutputRange.TabIndex = 313;
            // 
            // textBox_GCurrentOutputRange
            // 
            this.textBox_GCurrentOutputRange.Enabled = false;
            this.textBox_GCurrentOutputRange.Location = new System.Drawing.Point(289, 84);
            this.textBox_GCurrentOutputRange.Name = "textBox_GCurrentOutputRange";
            this.textBox_GCurrentOutputRange.Size = new System.Drawing.Size(98, 21);
            this.textBox_GCurrentOutputRange.TabIndex = 312;
            // 
            // textBox_RCurrentOutputRange
            // 
            this.textBox_RCurrentOutputRange.Enabled = false;
            this.textBox_RCurrentOutputRange.Location = new System.Drawing.Point(139, 85);
            this.textBox_RCurrentOutputRange.Name = "textBox_RCurrentOutputRange";
            this.textBox_RCurrentOutputRange.Size = new System.Drawing.Size(98, 21);
            this.textBox_RCurrentOutputRange.TabIndex = 311;
            // 
            // lable_CurrentOutputRange
            // 
            this.lable_CurrentOutputRange.AutoEllipsis = true;
            this.lable_CurrentOutputRange.Location = new System.Drawing.Point(6, 87);
            this.lable_CurrentOutputRange.Name = "lable_CurrentOutputRange";
            this.lable_CurrentOutputRange.Size = new System.Drawing.Size(127, 23);
            this.lable_CurrentOutputRange.TabIndex = 310;
            this.lable_CurrentOutputRange.Text = "电流输出范围";
            // 
            // label_SetConstantCurrent
            // 
            this.label_SetConstantCurrent.AutoEllipsis = true;
            this.label_SetConstantCurrent.Location = new System.Drawing.Point(6, 56);
            this.label_SetConstantCurrent.Name = "label_SetConstantCurrent";
            this.label_SetConstantCurrent.Size = new System.Drawing.Size(127, 23);
            this.label_SetConstantCurrent.TabIndex = 310;
            this.label_SetConstantCurrent.Text = "恒流输出设置";
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster6;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(1, 839);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(624, 154);
            this.uC_ChipCurrentGain2.TabIndex = 287;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(390, 595);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(110, 28);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(517, 595);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_Send.TabIndex = 277;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(9, 595);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_Advance.TabIndex = 276;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(662, 4);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(657, 574);
            this.panel_Expert.TabIndex = 288;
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(657, 574);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_DP3365SExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_DP3365SExtend";
            this.Size = new System.Drawing.Size(1385, 636);
            this.Load += new System.EventHandler(this.UC_DP3365SExtend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.groupBox_OtherConfig.ResumeLayout(false);
            this.groupBox_OtherConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WithoutResistantB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WithoutResistantG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WithoutResistantR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayDisplayEffectEnhanceThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayDisplayEffectEnhanceThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayDisplayEffectEnhanceThree)).EndInit();
            this.groupBox_DisplayEffectAdjust.ResumeLayout(false);
            this.groupBox_DisplayEffectAdjust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BOpenFast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GOpenFast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROpenFast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gammaredLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gammagreenLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gammablueLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Res)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCurrentGainTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCurrentGainTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCurrentGainTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayPittingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGammaSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGammaSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGammaSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEliminateShadowMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEliminateShadowMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REliminateShadowMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            this.groupBox_OutputCurrentSetting.ResumeLayout(false);
            this.groupBox_OutputCurrentSetting.PerformLayout();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
