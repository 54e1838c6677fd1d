namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ICND3069Extend
    {
        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            Nova.Drawing.FontAdjuster fontAdjuster2 = new Nova.Drawing.FontAdjuster();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Oridinary = new System.Windows.Forms.Panel();
            this.label_CrossOptimization = new System.Windows.Forms.Label();
            this.label_IoutRangeR = new System.Windows.Forms.Label();
            this.comboBox_Iref = new Nova.Control.ComboBoxWithTooltip();
            this.label_Iref = new System.Windows.Forms.Label();
            this.label_BadPixelCurrentGain = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain2 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_LowAshTwoLevelCompensationThree = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_LowAshTwoLevelCompensationTwo = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshTwoLevelCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshTwoLevelCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshTwoLevelCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshTwoLevelCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshTwoLevelCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshTwoLevelCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshTwoLevelCompensationOne = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshTwoLevelCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshTwoLevelCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshTwoLevelCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshLevelCompensationTen = new System.Windows.Forms.Label();
            this.label_LowAshLevelCompensationNine = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshLevelCompensationTen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationTen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationTen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshLevelCompensationNine = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationNine = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationNine = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshLevelCompensationSix = new System.Windows.Forms.Label();
            this.label_LowAshLevelCompensationEight = new System.Windows.Forms.Label();
            this.label_LowAshLevelCompensationFive = new System.Windows.Forms.Label();
            this.label_LowAshLevelCompensationSeven = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshLevelCompensationEight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationEight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationEight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshLevelCompensationSeven = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationSeven = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationSeven = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshLevelCompensationSix = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationSix = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationSix = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshLevelCompensationFive = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationFive = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationFive = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TheFirstLineEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientoptimizationProB = new System.Windows.Forms.CheckBox();
            this.checkBox_GradientoptimizationProG = new System.Windows.Forms.CheckBox();
            this.label_LowAshLevelCompensationTwo = new System.Windows.Forms.Label();
            this.label_LowAshLevelCompensationFour = new System.Windows.Forms.Label();
            this.label_LowAshLevelCompensationOne = new System.Windows.Forms.Label();
            this.label_LowAshLevelCompensationThree = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshColorCastCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCastCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GEnableCouplingEnhan = new System.Windows.Forms.CheckBox();
            this.checkBox_GCurrentWork = new System.Windows.Forms.CheckBox();
            this.checkBox_BlueStar = new System.Windows.Forms.CheckBox();
            this.label_CouplingOptimizationTwoEnhanceTime = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationTwoEnhanceTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationTwoEnhanceTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationTwoEnhanceTime = new System.Windows.Forms.NumericUpDown();
            this.label_EnableCouplingToAdjust2 = new System.Windows.Forms.Label();
            this.numericUpDown_REnableCouplingToAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEnableCouplingToAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEnableCouplingToAdjust2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshLevelCompensationFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshLevelCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshLevelCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshLevelCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshLevelCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshLevelCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.label_ElectricityAmend = new System.Windows.Forms.Label();
            this.numericUpDown_BElectricityAmend = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RElectricityAmend = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GElectricityAmend = new System.Windows.Forms.NumericUpDown();
            this.label_HighRefreshMode = new System.Windows.Forms.Label();
            this.numericUpDown_RSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BKneeVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GKneeVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RKneeVoltage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFirstLineEn1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineEn1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineEn1 = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineDarkEnhance = new System.Windows.Forms.Label();
            this.label_TheFirstLineEn = new System.Windows.Forms.Label();
            this.checkBox_TestGainEn = new System.Windows.Forms.CheckBox();
            this.comboBox_BlackScreenEnergySavingB = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BlackScreenEnergySavingG = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_GradientoptimizationProR = new System.Windows.Forms.CheckBox();
            this.checkBox_CoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.label_CoupledEnhancementModeEn = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjustTime = new System.Windows.Forms.Label();
            this.numericUpDown_HighRefreshMode = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BSlowlyOpen = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.comboBox_BlackScreenEnergySavingR = new Nova.Control.ComboBoxWithTooltip();
            this.label_TheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.label_BlackEnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.checkBox_BadPointClear = new System.Windows.Forms.CheckBox();
            this.label_KneeVoltage = new System.Windows.Forms.Label();
            this.label_SlowlyOpen = new System.Windows.Forms.Label();
            this.checkBox_REnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_GEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.checkBox_BEnableCouplingToAdjust = new System.Windows.Forms.CheckBox();
            this.numericUpDown_REnableCouplingToAdjustTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GEnableCouplingToAdjustTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BEnableCouplingToAdjustTime = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimization1 = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimization1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BTheFirstSweepDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BShadowEliminationLevel1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstSweepDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstSweepDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshUniformity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GShadowEliminationLevel1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RShadowEliminationLevel1 = new System.Windows.Forms.NumericUpDown();
            this.label_RedReg = new System.Windows.Forms.Label();
            this.label_GreenReg = new System.Windows.Forms.Label();
            this.label_TheFirstSweepDarkCompensation = new System.Windows.Forms.Label();
            this.label_BlueReg = new System.Windows.Forms.Label();
            this.label_LowAshUniformity = new System.Windows.Forms.Label();
            this.numericUpDown_BTheFirstLineEn2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFirstLineEn2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFirstLineEn2 = new System.Windows.Forms.NumericUpDown();
            this.label_TheFirstLineEn2 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_BLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_HorizontalStripesImprove = new System.Windows.Forms.Label();
            this.checkBox_HorizontalStripesImprove = new System.Windows.Forms.CheckBox();
            this.checkBox_BCouplingTimeImprove = new System.Windows.Forms.CheckBox();
            this.checkBox_GCouplingTimeImprove = new System.Windows.Forms.CheckBox();
            this.checkBox_RCouplingTimeImprove = new System.Windows.Forms.CheckBox();
            this.checkBox_BCrossOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_GCrossOptimization = new System.Windows.Forms.CheckBox();
            this.checkBox_RCrossOptimization = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.panel_Oridinary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshTwoLevelCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshTwoLevelCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshTwoLevelCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshTwoLevelCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshTwoLevelCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshTwoLevelCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshTwoLevelCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshTwoLevelCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshTwoLevelCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationTen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationTen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationTen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationNine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationNine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationNine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationEight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationEight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationEight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationSeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationSeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationSeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationSix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationSix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationSix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwoEnhanceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwoEnhanceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwoEnhanceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REnableCouplingToAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEnableCouplingToAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEnableCouplingToAdjust2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BElectricityAmend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RElectricityAmend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GElectricityAmend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BKneeVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GKneeVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RKneeVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineEn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineEn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineEn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighRefreshMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowlyOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REnableCouplingToAdjustTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEnableCouplingToAdjustTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEnableCouplingToAdjustTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimization1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstSweepDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstSweepDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstSweepDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineEn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineEn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineEn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            // panel_Oridinary
            // 
            this.panel_Oridinary.AutoScroll = true;
            this.panel_Oridinary.Controls.Add(this.label_HorizontalStripesImprove);
            this.panel_Oridinary.Controls.Add(this.checkBox_HorizontalStripesImprove);
            this.panel_Oridinary.Controls.Add(this.checkBox_BCouplingTimeImprove);
            this.panel_Oridinary.Controls.Add(this.checkBox_GCouplingTimeImprove);
            this.panel_Oridinary.Controls.Add(this.checkBox_RCouplingTimeImprove);
            this.panel_Oridinary.Controls.Add(this.checkBox_BCrossOptimization);
            this.panel_Oridinary.Controls.Add(this.checkBox_GCrossOptimization);
            this.panel_Oridinary.Controls.Add(this.checkBox_RCrossOptimization);
            this.panel_Oridinary.Controls.Add(this.label_CrossOptimization);
            this.panel_Oridinary.Controls.Add(this.label_IoutRangeR);
            this.panel_Oridinary.Controls.Add(this.comboBox_Iref);
            this.panel_Oridinary.Controls.Add(this.label_Iref);
            this.panel_Oridinary.Controls.Add(this.label_BadPixelCurrentGain);
            this.panel_Oridinary.Controls.Add(this.uC_ChipCurrentGain2);
            this.panel_Oridinary.Controls.Add(this.label_LowAshTwoLevelCompensationThree);
            this.panel_Oridinary.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Oridinary.Controls.Add(this.label_LowAshTwoLevelCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshTwoLevelCompensationThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshTwoLevelCompensationThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshTwoLevelCompensationThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshTwoLevelCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshTwoLevelCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshTwoLevelCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.label_LowAshTwoLevelCompensationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshTwoLevelCompensationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshTwoLevelCompensationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshTwoLevelCompensationOne);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationTen);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationNine);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationTen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationTen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationTen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationNine);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationNine);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationNine);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationSix);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationEight);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationFive);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationSeven);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationEight);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationEight);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationEight);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationSeven);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationSeven);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationSeven);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationSix);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationSix);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationSix);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationFive);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationFive);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationFive);
            this.panel_Oridinary.Controls.Add(this.checkBox_TheFirstLineEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationProB);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationProG);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationFour);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationOne);
            this.panel_Oridinary.Controls.Add(this.label_LowAshLevelCompensationThree);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshColorCastCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshColorCastCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshColorCastCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation1);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingEnhan);
            this.panel_Oridinary.Controls.Add(this.checkBox_GCurrentWork);
            this.panel_Oridinary.Controls.Add(this.checkBox_BlueStar);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimizationTwoEnhanceTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimizationTwoEnhanceTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimizationTwoEnhanceTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimizationTwoEnhanceTime);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjust2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_REnableCouplingToAdjust2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GEnableCouplingToAdjust2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BEnableCouplingToAdjust2);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationFour);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationFour);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationFour);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationThree);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationTwo);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BLowAshLevelCompensationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RLowAshLevelCompensationOne);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GLowAshLevelCompensationOne);
            this.panel_Oridinary.Controls.Add(this.label_ElectricityAmend);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BElectricityAmend);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RElectricityAmend);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GElectricityAmend);
            this.panel_Oridinary.Controls.Add(this.label_HighRefreshMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RKneeVoltage);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineEn1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineEn1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineEn1);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineDarkEnhance);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineEn);
            this.panel_Oridinary.Controls.Add(this.checkBox_TestGainEn);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingB);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingG);
            this.panel_Oridinary.Controls.Add(this.checkBox_GradientoptimizationProR);
            this.panel_Oridinary.Controls.Add(this.checkBox_CoupledEnhancementModeEn);
            this.panel_Oridinary.Controls.Add(this.label_CoupledEnhancementModeEn);
            this.panel_Oridinary.Controls.Add(this.label_EnableCouplingToAdjustTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_HighRefreshMode);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BSlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.comboBox_BlackScreenEnergySavingR);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BCouplingOptimization1);
            this.panel_Oridinary.Controls.Add(this.label_BlackEnergySaving);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GCouplingOptimization1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.panel_Oridinary.Controls.Add(this.checkBox_BadPointClear);
            this.panel_Oridinary.Controls.Add(this.label_KneeVoltage);
            this.panel_Oridinary.Controls.Add(this.label_SlowlyOpen);
            this.panel_Oridinary.Controls.Add(this.checkBox_REnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_GEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.checkBox_BEnableCouplingToAdjust);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_REnableCouplingToAdjustTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GEnableCouplingToAdjustTime);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BEnableCouplingToAdjustTime);
            this.panel_Oridinary.Controls.Add(this.label_CouplingOptimization1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RCouplingOptimization1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Oridinary.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BTheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_BShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GTheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RTheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_LowAshUniformity);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_GShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.numericUpDown_RShadowEliminationLevel1);
            this.panel_Oridinary.Controls.Add(this.label_RedReg);
            this.panel_Oridinary.Controls.Add(this.label_GreenReg);
            this.panel_Oridinary.Controls.Add(this.label_TheFirstSweepDarkCompensation);
            this.panel_Oridinary.Controls.Add(this.label_BlueReg);
            this.panel_Oridinary.Controls.Add(this.label_LowAshUniformity);
            this.panel_Oridinary.Location = new System.Drawing.Point(6, 16);
            this.panel_Oridinary.Name = "panel_Oridinary";
            this.panel_Oridinary.Size = new System.Drawing.Size(629, 558);
            this.panel_Oridinary.TabIndex = 100;
            // 
            // label_CrossOptimization
            // 
            this.label_CrossOptimization.AutoEllipsis = true;
            this.label_CrossOptimization.Location = new System.Drawing.Point(7, 218);
            this.label_CrossOptimization.Name = "label_CrossOptimization";
            this.label_CrossOptimization.Size = new System.Drawing.Size(139, 18);
            this.label_CrossOptimization.TabIndex = 440;
            this.label_CrossOptimization.Text = "跨版优化";
            // 
            // label_IoutRangeR
            // 
            this.label_IoutRangeR.AutoEllipsis = true;
            this.label_IoutRangeR.Location = new System.Drawing.Point(523, 1181);
            this.label_IoutRangeR.Name = "label_IoutRangeR";
            this.label_IoutRangeR.Size = new System.Drawing.Size(61, 18);
            this.label_IoutRangeR.TabIndex = 439;
            this.label_IoutRangeR.Text = "≥0.35mA";
            // 
            // comboBox_Iref
            // 
            this.comboBox_Iref.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Iref.FormattingEnabled = true;
            this.comboBox_Iref.Location = new System.Drawing.Point(152, 988);
            this.comboBox_Iref.Name = "comboBox_Iref";
            this.comboBox_Iref.Size = new System.Drawing.Size(77, 20);
            this.comboBox_Iref.TabIndex = 438;
            this.comboBox_Iref.SelectedIndexChanged += new System.EventHandler(this.comboBox_IrefR_SelectedIndexChanged);
            // 
            // label_Iref
            // 
            this.label_Iref.AutoEllipsis = true;
            this.label_Iref.Location = new System.Drawing.Point(7, 991);
            this.label_Iref.Name = "label_Iref";
            this.label_Iref.Size = new System.Drawing.Size(109, 18);
            this.label_Iref.TabIndex = 437;
            this.label_Iref.Text = "Iref";
            // 
            // label_BadPixelCurrentGain
            // 
            this.label_BadPixelCurrentGain.AutoEllipsis = true;
            this.label_BadPixelCurrentGain.Location = new System.Drawing.Point(481, 1022);
            this.label_BadPixelCurrentGain.Name = "label_BadPixelCurrentGain";
            this.label_BadPixelCurrentGain.Size = new System.Drawing.Size(109, 18);
            this.label_BadPixelCurrentGain.TabIndex = 436;
            this.label_BadPixelCurrentGain.Text = "去坏点(电流增益)";
            // 
            // uC_ChipCurrentGain2
            // 
            this.uC_ChipCurrentGain2.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain2.LanguageFileName = "";
            this.uC_ChipCurrentGain2.LanguageTable = null;
            this.uC_ChipCurrentGain2.Location = new System.Drawing.Point(8, 1012);
            this.uC_ChipCurrentGain2.Name = "uC_ChipCurrentGain2";
            this.uC_ChipCurrentGain2.ProxyLangName = "";
            this.uC_ChipCurrentGain2.Size = new System.Drawing.Size(599, 149);
            this.uC_ChipCurrentGain2.TabIndex = 280;
            // 
            // label_LowAshTwoLevelCompensationThree
            // 
            this.label_LowAshTwoLevelCompensationThree.AutoEllipsis = true;
            this.label_LowAshTwoLevelCompensationThree.Location = new System.Drawing.Point(7, 775);
            this.label_LowAshTwoLevelCompensationThree.Name = "label_LowAshTwoLevelCompensationThree";
            this.label_LowAshTwoLevelCompensationThree.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshTwoLevelCompensationThree.TabIndex = 435;
            this.label_LowAshTwoLevelCompensationThree.Text = "(补偿2)低灰等级3";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster2;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(9, 1170);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(603, 149);
            this.uC_ChipCurrentGain1.TabIndex = 279;
            // 
            // label_LowAshTwoLevelCompensationTwo
            // 
            this.label_LowAshTwoLevelCompensationTwo.AutoEllipsis = true;
            this.label_LowAshTwoLevelCompensationTwo.Location = new System.Drawing.Point(7, 748);
            this.label_LowAshTwoLevelCompensationTwo.Name = "label_LowAshTwoLevelCompensationTwo";
            this.label_LowAshTwoLevelCompensationTwo.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshTwoLevelCompensationTwo.TabIndex = 434;
            this.label_LowAshTwoLevelCompensationTwo.Text = "(补偿2)低灰等级2";
            // 
            // numericUpDown_BLowAshTwoLevelCompensationThree
            // 
            this.numericUpDown_BLowAshTwoLevelCompensationThree.Location = new System.Drawing.Point(462, 774);
            this.numericUpDown_BLowAshTwoLevelCompensationThree.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshTwoLevelCompensationThree.Name = "numericUpDown_BLowAshTwoLevelCompensationThree";
            this.numericUpDown_BLowAshTwoLevelCompensationThree.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshTwoLevelCompensationThree.TabIndex = 431;
            // 
            // numericUpDown_RLowAshTwoLevelCompensationThree
            // 
            this.numericUpDown_RLowAshTwoLevelCompensationThree.Location = new System.Drawing.Point(152, 774);
            this.numericUpDown_RLowAshTwoLevelCompensationThree.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshTwoLevelCompensationThree.Name = "numericUpDown_RLowAshTwoLevelCompensationThree";
            this.numericUpDown_RLowAshTwoLevelCompensationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshTwoLevelCompensationThree.TabIndex = 433;
            // 
            // numericUpDown_GLowAshTwoLevelCompensationThree
            // 
            this.numericUpDown_GLowAshTwoLevelCompensationThree.Location = new System.Drawing.Point(307, 774);
            this.numericUpDown_GLowAshTwoLevelCompensationThree.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshTwoLevelCompensationThree.Name = "numericUpDown_GLowAshTwoLevelCompensationThree";
            this.numericUpDown_GLowAshTwoLevelCompensationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshTwoLevelCompensationThree.TabIndex = 432;
            // 
            // numericUpDown_BLowAshTwoLevelCompensationTwo
            // 
            this.numericUpDown_BLowAshTwoLevelCompensationTwo.Location = new System.Drawing.Point(462, 748);
            this.numericUpDown_BLowAshTwoLevelCompensationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshTwoLevelCompensationTwo.Name = "numericUpDown_BLowAshTwoLevelCompensationTwo";
            this.numericUpDown_BLowAshTwoLevelCompensationTwo.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshTwoLevelCompensationTwo.TabIndex = 428;
            this.numericUpDown_BLowAshTwoLevelCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshTwoLevelCompensationTwo
            // 
            this.numericUpDown_RLowAshTwoLevelCompensationTwo.Location = new System.Drawing.Point(152, 748);
            this.numericUpDown_RLowAshTwoLevelCompensationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshTwoLevelCompensationTwo.Name = "numericUpDown_RLowAshTwoLevelCompensationTwo";
            this.numericUpDown_RLowAshTwoLevelCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshTwoLevelCompensationTwo.TabIndex = 430;
            this.numericUpDown_RLowAshTwoLevelCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshTwoLevelCompensationTwo
            // 
            this.numericUpDown_GLowAshTwoLevelCompensationTwo.Location = new System.Drawing.Point(307, 748);
            this.numericUpDown_GLowAshTwoLevelCompensationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshTwoLevelCompensationTwo.Name = "numericUpDown_GLowAshTwoLevelCompensationTwo";
            this.numericUpDown_GLowAshTwoLevelCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshTwoLevelCompensationTwo.TabIndex = 429;
            this.numericUpDown_GLowAshTwoLevelCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshTwoLevelCompensationOne
            // 
            this.label_LowAshTwoLevelCompensationOne.AutoEllipsis = true;
            this.label_LowAshTwoLevelCompensationOne.Location = new System.Drawing.Point(7, 720);
            this.label_LowAshTwoLevelCompensationOne.Name = "label_LowAshTwoLevelCompensationOne";
            this.label_LowAshTwoLevelCompensationOne.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshTwoLevelCompensationOne.TabIndex = 427;
            this.label_LowAshTwoLevelCompensationOne.Text = "(补偿2)低灰等级1";
            // 
            // numericUpDown_BLowAshTwoLevelCompensationOne
            // 
            this.numericUpDown_BLowAshTwoLevelCompensationOne.Location = new System.Drawing.Point(462, 719);
            this.numericUpDown_BLowAshTwoLevelCompensationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshTwoLevelCompensationOne.Name = "numericUpDown_BLowAshTwoLevelCompensationOne";
            this.numericUpDown_BLowAshTwoLevelCompensationOne.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshTwoLevelCompensationOne.TabIndex = 424;
            // 
            // numericUpDown_RLowAshTwoLevelCompensationOne
            // 
            this.numericUpDown_RLowAshTwoLevelCompensationOne.Location = new System.Drawing.Point(152, 719);
            this.numericUpDown_RLowAshTwoLevelCompensationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshTwoLevelCompensationOne.Name = "numericUpDown_RLowAshTwoLevelCompensationOne";
            this.numericUpDown_RLowAshTwoLevelCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshTwoLevelCompensationOne.TabIndex = 426;
            // 
            // numericUpDown_GLowAshTwoLevelCompensationOne
            // 
            this.numericUpDown_GLowAshTwoLevelCompensationOne.Location = new System.Drawing.Point(307, 719);
            this.numericUpDown_GLowAshTwoLevelCompensationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshTwoLevelCompensationOne.Name = "numericUpDown_GLowAshTwoLevelCompensationOne";
            this.numericUpDown_GLowAshTwoLevelCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshTwoLevelCompensationOne.TabIndex = 425;
            // 
            // label_LowAshLevelCompensationTen
            // 
            this.label_LowAshLevelCompensationTen.AutoEllipsis = true;
            this.label_LowAshLevelCompensationTen.Location = new System.Drawing.Point(7, 690);
            this.label_LowAshLevelCompensationTen.Name = "label_LowAshLevelCompensationTen";
            this.label_LowAshLevelCompensationTen.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshLevelCompensationTen.TabIndex = 423;
            this.label_LowAshLevelCompensationTen.Text = "(补偿1)低灰等级10";
            // 
            // label_LowAshLevelCompensationNine
            // 
            this.label_LowAshLevelCompensationNine.AutoEllipsis = true;
            this.label_LowAshLevelCompensationNine.Location = new System.Drawing.Point(7, 663);
            this.label_LowAshLevelCompensationNine.Name = "label_LowAshLevelCompensationNine";
            this.label_LowAshLevelCompensationNine.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshLevelCompensationNine.TabIndex = 422;
            this.label_LowAshLevelCompensationNine.Text = "(补偿1)低灰等级9";
            // 
            // numericUpDown_BLowAshLevelCompensationTen
            // 
            this.numericUpDown_BLowAshLevelCompensationTen.Location = new System.Drawing.Point(462, 689);
            this.numericUpDown_BLowAshLevelCompensationTen.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationTen.Name = "numericUpDown_BLowAshLevelCompensationTen";
            this.numericUpDown_BLowAshLevelCompensationTen.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationTen.TabIndex = 419;
            // 
            // numericUpDown_RLowAshLevelCompensationTen
            // 
            this.numericUpDown_RLowAshLevelCompensationTen.Location = new System.Drawing.Point(152, 689);
            this.numericUpDown_RLowAshLevelCompensationTen.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationTen.Name = "numericUpDown_RLowAshLevelCompensationTen";
            this.numericUpDown_RLowAshLevelCompensationTen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationTen.TabIndex = 421;
            // 
            // numericUpDown_GLowAshLevelCompensationTen
            // 
            this.numericUpDown_GLowAshLevelCompensationTen.Location = new System.Drawing.Point(307, 689);
            this.numericUpDown_GLowAshLevelCompensationTen.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationTen.Name = "numericUpDown_GLowAshLevelCompensationTen";
            this.numericUpDown_GLowAshLevelCompensationTen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationTen.TabIndex = 420;
            // 
            // numericUpDown_BLowAshLevelCompensationNine
            // 
            this.numericUpDown_BLowAshLevelCompensationNine.Location = new System.Drawing.Point(462, 663);
            this.numericUpDown_BLowAshLevelCompensationNine.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationNine.Name = "numericUpDown_BLowAshLevelCompensationNine";
            this.numericUpDown_BLowAshLevelCompensationNine.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationNine.TabIndex = 416;
            this.numericUpDown_BLowAshLevelCompensationNine.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshLevelCompensationNine
            // 
            this.numericUpDown_RLowAshLevelCompensationNine.Location = new System.Drawing.Point(152, 663);
            this.numericUpDown_RLowAshLevelCompensationNine.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationNine.Name = "numericUpDown_RLowAshLevelCompensationNine";
            this.numericUpDown_RLowAshLevelCompensationNine.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationNine.TabIndex = 418;
            this.numericUpDown_RLowAshLevelCompensationNine.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshLevelCompensationNine
            // 
            this.numericUpDown_GLowAshLevelCompensationNine.Location = new System.Drawing.Point(307, 663);
            this.numericUpDown_GLowAshLevelCompensationNine.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationNine.Name = "numericUpDown_GLowAshLevelCompensationNine";
            this.numericUpDown_GLowAshLevelCompensationNine.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationNine.TabIndex = 417;
            this.numericUpDown_GLowAshLevelCompensationNine.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshLevelCompensationSix
            // 
            this.label_LowAshLevelCompensationSix.AutoEllipsis = true;
            this.label_LowAshLevelCompensationSix.Location = new System.Drawing.Point(7, 582);
            this.label_LowAshLevelCompensationSix.Name = "label_LowAshLevelCompensationSix";
            this.label_LowAshLevelCompensationSix.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshLevelCompensationSix.TabIndex = 415;
            this.label_LowAshLevelCompensationSix.Text = "(补偿1)低灰等级6";
            // 
            // label_LowAshLevelCompensationEight
            // 
            this.label_LowAshLevelCompensationEight.AutoEllipsis = true;
            this.label_LowAshLevelCompensationEight.Location = new System.Drawing.Point(7, 635);
            this.label_LowAshLevelCompensationEight.Name = "label_LowAshLevelCompensationEight";
            this.label_LowAshLevelCompensationEight.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshLevelCompensationEight.TabIndex = 414;
            this.label_LowAshLevelCompensationEight.Text = "(补偿1)低灰等级8";
            // 
            // label_LowAshLevelCompensationFive
            // 
            this.label_LowAshLevelCompensationFive.AutoEllipsis = true;
            this.label_LowAshLevelCompensationFive.Location = new System.Drawing.Point(7, 558);
            this.label_LowAshLevelCompensationFive.Name = "label_LowAshLevelCompensationFive";
            this.label_LowAshLevelCompensationFive.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshLevelCompensationFive.TabIndex = 413;
            this.label_LowAshLevelCompensationFive.Text = "(补偿1)低灰等级5";
            // 
            // label_LowAshLevelCompensationSeven
            // 
            this.label_LowAshLevelCompensationSeven.AutoEllipsis = true;
            this.label_LowAshLevelCompensationSeven.Location = new System.Drawing.Point(7, 608);
            this.label_LowAshLevelCompensationSeven.Name = "label_LowAshLevelCompensationSeven";
            this.label_LowAshLevelCompensationSeven.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshLevelCompensationSeven.TabIndex = 412;
            this.label_LowAshLevelCompensationSeven.Text = "(补偿1)低灰等级7";
            // 
            // numericUpDown_BLowAshLevelCompensationEight
            // 
            this.numericUpDown_BLowAshLevelCompensationEight.Location = new System.Drawing.Point(462, 634);
            this.numericUpDown_BLowAshLevelCompensationEight.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationEight.Name = "numericUpDown_BLowAshLevelCompensationEight";
            this.numericUpDown_BLowAshLevelCompensationEight.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationEight.TabIndex = 409;
            // 
            // numericUpDown_RLowAshLevelCompensationEight
            // 
            this.numericUpDown_RLowAshLevelCompensationEight.Location = new System.Drawing.Point(152, 634);
            this.numericUpDown_RLowAshLevelCompensationEight.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationEight.Name = "numericUpDown_RLowAshLevelCompensationEight";
            this.numericUpDown_RLowAshLevelCompensationEight.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationEight.TabIndex = 411;
            // 
            // numericUpDown_GLowAshLevelCompensationEight
            // 
            this.numericUpDown_GLowAshLevelCompensationEight.Location = new System.Drawing.Point(307, 634);
            this.numericUpDown_GLowAshLevelCompensationEight.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationEight.Name = "numericUpDown_GLowAshLevelCompensationEight";
            this.numericUpDown_GLowAshLevelCompensationEight.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationEight.TabIndex = 410;
            // 
            // numericUpDown_BLowAshLevelCompensationSeven
            // 
            this.numericUpDown_BLowAshLevelCompensationSeven.Location = new System.Drawing.Point(462, 608);
            this.numericUpDown_BLowAshLevelCompensationSeven.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationSeven.Name = "numericUpDown_BLowAshLevelCompensationSeven";
            this.numericUpDown_BLowAshLevelCompensationSeven.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationSeven.TabIndex = 406;
            this.numericUpDown_BLowAshLevelCompensationSeven.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshLevelCompensationSeven
            // 
            this.numericUpDown_RLowAshLevelCompensationSeven.Location = new System.Drawing.Point(152, 608);
            this.numericUpDown_RLowAshLevelCompensationSeven.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationSeven.Name = "numericUpDown_RLowAshLevelCompensationSeven";
            this.numericUpDown_RLowAshLevelCompensationSeven.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationSeven.TabIndex = 408;
            this.numericUpDown_RLowAshLevelCompensationSeven.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshLevelCompensationSeven
            // 
            this.numericUpDown_GLowAshLevelCompensationSeven.Location = new System.Drawing.Point(307, 608);
            this.numericUpDown_GLowAshLevelCompensationSeven.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationSeven.Name = "numericUpDown_GLowAshLevelCompensationSeven";
            this.numericUpDown_GLowAshLevelCompensationSeven.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationSeven.TabIndex = 407;
            this.numericUpDown_GLowAshLevelCompensationSeven.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowAshLevelCompensationSix
            // 
            this.numericUpDown_BLowAshLevelCompensationSix.Location = new System.Drawing.Point(462, 582);
            this.numericUpDown_BLowAshLevelCompensationSix.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationSix.Name = "numericUpDown_BLowAshLevelCompensationSix";
            this.numericUpDown_BLowAshLevelCompensationSix.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationSix.TabIndex = 403;
            // 
            // numericUpDown_RLowAshLevelCompensationSix
            // 
            this.numericUpDown_RLowAshLevelCompensationSix.Location = new System.Drawing.Point(152, 582);
            this.numericUpDown_RLowAshLevelCompensationSix.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationSix.Name = "numericUpDown_RLowAshLevelCompensationSix";
            this.numericUpDown_RLowAshLevelCompensationSix.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationSix.TabIndex = 405;
            // 
            // numericUpDown_GLowAshLevelCompensationSix
            // 
            this.numericUpDown_GLowAshLevelCompensationSix.Location = new System.Drawing.Point(307, 582);
            this.numericUpDown_GLowAshLevelCompensationSix.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationSix.Name = "numericUpDown_GLowAshLevelCompensationSix";
            this.numericUpDown_GLowAshLevelCompensationSix.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationSix.TabIndex = 404;
            // 
            // numericUpDown_BLowAshLevelCompensationFive
            // 
            this.numericUpDown_BLowAshLevelCompensationFive.Location = new System.Drawing.Point(462, 556);
            this.numericUpDown_BLowAshLevelCompensationFive.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationFive.Name = "numericUpDown_BLowAshLevelCompensationFive";
            this.numericUpDown_BLowAshLevelCompensationFive.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationFive.TabIndex = 400;
            this.numericUpDown_BLowAshLevelCompensationFive.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshLevelCompensationFive
            // 
            this.numericUpDown_RLowAshLevelCompensationFive.Location = new System.Drawing.Point(152, 556);
            this.numericUpDown_RLowAshLevelCompensationFive.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationFive.Name = "numericUpDown_RLowAshLevelCompensationFive";
            this.numericUpDown_RLowAshLevelCompensationFive.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationFive.TabIndex = 402;
            this.numericUpDown_RLowAshLevelCompensationFive.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshLevelCompensationFive
            // 
            this.numericUpDown_GLowAshLevelCompensationFive.Location = new System.Drawing.Point(307, 556);
            this.numericUpDown_GLowAshLevelCompensationFive.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationFive.Name = "numericUpDown_GLowAshLevelCompensationFive";
            this.numericUpDown_GLowAshLevelCompensationFive.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationFive.TabIndex = 401;
            this.numericUpDown_GLowAshLevelCompensationFive.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_TheFirstLineEn
            // 
            this.checkBox_TheFirstLineEn.AutoEllipsis = true;
            this.checkBox_TheFirstLineEn.Location = new System.Drawing.Point(152, 166);
            this.checkBox_TheFirstLineEn.Name = "checkBox_TheFirstLineEn";
            this.checkBox_TheFirstLineEn.Size = new System.Drawing.Size(75, 18);
            this.checkBox_TheFirstLineEn.TabIndex = 399;
            this.checkBox_TheFirstLineEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GradientoptimizationProB
            // 
            this.checkBox_GradientoptimizationProB.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProB.Location = new System.Drawing.Point(546, 805);
            this.checkBox_GradientoptimizationProB.Name = "checkBox_GradientoptimizationProB";
            this.checkBox_GradientoptimizationProB.Size = new System.Drawing.Size(62, 18);
            this.checkBox_GradientoptimizationProB.TabIndex = 398;
            this.checkBox_GradientoptimizationProB.Text = "增强";
            this.checkBox_GradientoptimizationProB.UseVisualStyleBackColor = true;
            // 
            // checkBox_GradientoptimizationProG
            // 
            this.checkBox_GradientoptimizationProG.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProG.Location = new System.Drawing.Point(394, 805);
            this.checkBox_GradientoptimizationProG.Name = "checkBox_GradientoptimizationProG";
            this.checkBox_GradientoptimizationProG.Size = new System.Drawing.Size(62, 18);
            this.checkBox_GradientoptimizationProG.TabIndex = 397;
            this.checkBox_GradientoptimizationProG.Text = "增强";
            this.checkBox_GradientoptimizationProG.UseVisualStyleBackColor = true;
            // 
            // label_LowAshLevelCompensationTwo
            // 
            this.label_LowAshLevelCompensationTwo.AutoEllipsis = true;
            this.label_LowAshLevelCompensationTwo.Location = new System.Drawing.Point(7, 476);
            this.label_LowAshLevelCompensationTwo.Name = "label_LowAshLevelCompensationTwo";
            this.label_LowAshLevelCompensationTwo.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshLevelCompensationTwo.TabIndex = 396;
            this.label_LowAshLevelCompensationTwo.Text = "(补偿1)低灰等级2";
            // 
            // label_LowAshLevelCompensationFour
            // 
            this.label_LowAshLevelCompensationFour.AutoEllipsis = true;
            this.label_LowAshLevelCompensationFour.Location = new System.Drawing.Point(7, 529);
            this.label_LowAshLevelCompensationFour.Name = "label_LowAshLevelCompensationFour";
            this.label_LowAshLevelCompensationFour.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshLevelCompensationFour.TabIndex = 395;
            this.label_LowAshLevelCompensationFour.Text = "(补偿1)低灰等级4";
            // 
            // label_LowAshLevelCompensationOne
            // 
            this.label_LowAshLevelCompensationOne.AutoEllipsis = true;
            this.label_LowAshLevelCompensationOne.Location = new System.Drawing.Point(7, 452);
            this.label_LowAshLevelCompensationOne.Name = "label_LowAshLevelCompensationOne";
            this.label_LowAshLevelCompensationOne.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshLevelCompensationOne.TabIndex = 394;
            this.label_LowAshLevelCompensationOne.Text = "(补偿1)低灰等级1";
            // 
            // label_LowAshLevelCompensationThree
            // 
            this.label_LowAshLevelCompensationThree.AutoEllipsis = true;
            this.label_LowAshLevelCompensationThree.Location = new System.Drawing.Point(7, 502);
            this.label_LowAshLevelCompensationThree.Name = "label_LowAshLevelCompensationThree";
            this.label_LowAshLevelCompensationThree.Size = new System.Drawing.Size(105, 18);
            this.label_LowAshLevelCompensationThree.TabIndex = 393;
            this.label_LowAshLevelCompensationThree.Text = "(补偿1)低灰等级3";
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(7, 426);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshColorCastCompensation2.TabIndex = 392;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2";
            // 
            // numericUpDown_BLowAshColorCastCompensationTwo
            // 
            this.numericUpDown_BLowAshColorCastCompensationTwo.Location = new System.Drawing.Point(461, 424);
            this.numericUpDown_BLowAshColorCastCompensationTwo.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCastCompensationTwo.Name = "numericUpDown_BLowAshColorCastCompensationTwo";
            this.numericUpDown_BLowAshColorCastCompensationTwo.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshColorCastCompensationTwo.TabIndex = 389;
            this.numericUpDown_BLowAshColorCastCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshColorCastCompensationTwo
            // 
            this.numericUpDown_RLowAshColorCastCompensationTwo.Location = new System.Drawing.Point(152, 424);
            this.numericUpDown_RLowAshColorCastCompensationTwo.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCastCompensationTwo.Name = "numericUpDown_RLowAshColorCastCompensationTwo";
            this.numericUpDown_RLowAshColorCastCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCastCompensationTwo.TabIndex = 391;
            this.numericUpDown_RLowAshColorCastCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshColorCastCompensationTwo
            // 
            this.numericUpDown_GLowAshColorCastCompensationTwo.Location = new System.Drawing.Point(307, 424);
            this.numericUpDown_GLowAshColorCastCompensationTwo.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCastCompensationTwo.Name = "numericUpDown_GLowAshColorCastCompensationTwo";
            this.numericUpDown_GLowAshColorCastCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshColorCastCompensationTwo.TabIndex = 390;
            this.numericUpDown_GLowAshColorCastCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(7, 399);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshColorCastCompensation1.TabIndex = 388;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1";
            // 
            // numericUpDown_BLowAshColorCastCompensation1
            // 
            this.numericUpDown_BLowAshColorCastCompensation1.Location = new System.Drawing.Point(461, 398);
            this.numericUpDown_BLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCastCompensation1.Name = "numericUpDown_BLowAshColorCastCompensation1";
            this.numericUpDown_BLowAshColorCastCompensation1.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshColorCastCompensation1.TabIndex = 385;
            this.numericUpDown_BLowAshColorCastCompensation1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshColorCastCompensation1
            // 
            this.numericUpDown_RLowAshColorCastCompensation1.Location = new System.Drawing.Point(152, 398);
            this.numericUpDown_RLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCastCompensation1.Name = "numericUpDown_RLowAshColorCastCompensation1";
            this.numericUpDown_RLowAshColorCastCompensation1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCastCompensation1.TabIndex = 387;
            this.numericUpDown_RLowAshColorCastCompensation1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshColorCastCompensation1
            // 
            this.numericUpDown_GLowAshColorCastCompensation1.Location = new System.Drawing.Point(307, 398);
            this.numericUpDown_GLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCastCompensation1.Name = "numericUpDown_GLowAshColorCastCompensation1";
            this.numericUpDown_GLowAshColorCastCompensation1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshColorCastCompensation1.TabIndex = 386;
            this.numericUpDown_GLowAshColorCastCompensation1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_GEnableCouplingEnhan
            // 
            this.checkBox_GEnableCouplingEnhan.AutoEllipsis = true;
            this.checkBox_GEnableCouplingEnhan.Location = new System.Drawing.Point(236, 321);
            this.checkBox_GEnableCouplingEnhan.Name = "checkBox_GEnableCouplingEnhan";
            this.checkBox_GEnableCouplingEnhan.Size = new System.Drawing.Size(65, 18);
            this.checkBox_GEnableCouplingEnhan.TabIndex = 382;
            this.checkBox_GEnableCouplingEnhan.Text = "启用";
            this.checkBox_GEnableCouplingEnhan.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCurrentWork
            // 
            this.checkBox_GCurrentWork.AutoEllipsis = true;
            this.checkBox_GCurrentWork.Checked = true;
            this.checkBox_GCurrentWork.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GCurrentWork.Location = new System.Drawing.Point(387, 321);
            this.checkBox_GCurrentWork.Name = "checkBox_GCurrentWork";
            this.checkBox_GCurrentWork.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GCurrentWork.TabIndex = 383;
            this.checkBox_GCurrentWork.Text = "启用";
            this.checkBox_GCurrentWork.UseVisualStyleBackColor = true;
            // 
            // checkBox_BlueStar
            // 
            this.checkBox_BlueStar.AutoEllipsis = true;
            this.checkBox_BlueStar.Checked = true;
            this.checkBox_BlueStar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BlueStar.Location = new System.Drawing.Point(543, 321);
            this.checkBox_BlueStar.Name = "checkBox_BlueStar";
            this.checkBox_BlueStar.Size = new System.Drawing.Size(55, 18);
            this.checkBox_BlueStar.TabIndex = 384;
            this.checkBox_BlueStar.Text = "启用";
            this.checkBox_BlueStar.UseVisualStyleBackColor = true;
            // 
            // label_CouplingOptimizationTwoEnhanceTime
            // 
            this.label_CouplingOptimizationTwoEnhanceTime.AutoEllipsis = true;
            this.label_CouplingOptimizationTwoEnhanceTime.Location = new System.Drawing.Point(7, 347);
            this.label_CouplingOptimizationTwoEnhanceTime.Name = "label_CouplingOptimizationTwoEnhanceTime";
            this.label_CouplingOptimizationTwoEnhanceTime.Size = new System.Drawing.Size(109, 18);
            this.label_CouplingOptimizationTwoEnhanceTime.TabIndex = 381;
            this.label_CouplingOptimizationTwoEnhanceTime.Text = "耦合优化2增强时间";
            // 
            // numericUpDown_RCouplingOptimizationTwoEnhanceTime
            // 
            this.numericUpDown_RCouplingOptimizationTwoEnhanceTime.Location = new System.Drawing.Point(152, 346);
            this.numericUpDown_RCouplingOptimizationTwoEnhanceTime.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationTwoEnhanceTime.Name = "numericUpDown_RCouplingOptimizationTwoEnhanceTime";
            this.numericUpDown_RCouplingOptimizationTwoEnhanceTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimizationTwoEnhanceTime.TabIndex = 378;
            this.numericUpDown_RCouplingOptimizationTwoEnhanceTime.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationTwoEnhanceTime
            // 
            this.numericUpDown_GCouplingOptimizationTwoEnhanceTime.Location = new System.Drawing.Point(307, 346);
            this.numericUpDown_GCouplingOptimizationTwoEnhanceTime.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationTwoEnhanceTime.Name = "numericUpDown_GCouplingOptimizationTwoEnhanceTime";
            this.numericUpDown_GCouplingOptimizationTwoEnhanceTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimizationTwoEnhanceTime.TabIndex = 379;
            this.numericUpDown_GCouplingOptimizationTwoEnhanceTime.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BCouplingOptimizationTwoEnhanceTime
            // 
            this.numericUpDown_BCouplingOptimizationTwoEnhanceTime.Location = new System.Drawing.Point(461, 346);
            this.numericUpDown_BCouplingOptimizationTwoEnhanceTime.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationTwoEnhanceTime.Name = "numericUpDown_BCouplingOptimizationTwoEnhanceTime";
            this.numericUpDown_BCouplingOptimizationTwoEnhanceTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimizationTwoEnhanceTime.TabIndex = 380;
            this.numericUpDown_BCouplingOptimizationTwoEnhanceTime.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label_EnableCouplingToAdjust2
            // 
            this.label_EnableCouplingToAdjust2.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust2.Location = new System.Drawing.Point(7, 321);
            this.label_EnableCouplingToAdjust2.Name = "label_EnableCouplingToAdjust2";
            this.label_EnableCouplingToAdjust2.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjust2.TabIndex = 377;
            this.label_EnableCouplingToAdjust2.Text = "耦合优化2";
            // 
            // numericUpDown_REnableCouplingToAdjust2
            // 
            this.numericUpDown_REnableCouplingToAdjust2.Location = new System.Drawing.Point(152, 320);
            this.numericUpDown_REnableCouplingToAdjust2.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_REnableCouplingToAdjust2.Name = "numericUpDown_REnableCouplingToAdjust2";
            this.numericUpDown_REnableCouplingToAdjust2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_REnableCouplingToAdjust2.TabIndex = 374;
            this.numericUpDown_REnableCouplingToAdjust2.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GEnableCouplingToAdjust2
            // 
            this.numericUpDown_GEnableCouplingToAdjust2.Location = new System.Drawing.Point(307, 320);
            this.numericUpDown_GEnableCouplingToAdjust2.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_GEnableCouplingToAdjust2.Name = "numericUpDown_GEnableCouplingToAdjust2";
            this.numericUpDown_GEnableCouplingToAdjust2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GEnableCouplingToAdjust2.TabIndex = 375;
            this.numericUpDown_GEnableCouplingToAdjust2.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BEnableCouplingToAdjust2
            // 
            this.numericUpDown_BEnableCouplingToAdjust2.Location = new System.Drawing.Point(461, 320);
            this.numericUpDown_BEnableCouplingToAdjust2.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_BEnableCouplingToAdjust2.Name = "numericUpDown_BEnableCouplingToAdjust2";
            this.numericUpDown_BEnableCouplingToAdjust2.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BEnableCouplingToAdjust2.TabIndex = 376;
            this.numericUpDown_BEnableCouplingToAdjust2.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowAshLevelCompensationFour
            // 
            this.numericUpDown_BLowAshLevelCompensationFour.Location = new System.Drawing.Point(462, 528);
            this.numericUpDown_BLowAshLevelCompensationFour.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationFour.Name = "numericUpDown_BLowAshLevelCompensationFour";
            this.numericUpDown_BLowAshLevelCompensationFour.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationFour.TabIndex = 356;
            // 
            // numericUpDown_RLowAshLevelCompensationFour
            // 
            this.numericUpDown_RLowAshLevelCompensationFour.Location = new System.Drawing.Point(152, 528);
            this.numericUpDown_RLowAshLevelCompensationFour.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationFour.Name = "numericUpDown_RLowAshLevelCompensationFour";
            this.numericUpDown_RLowAshLevelCompensationFour.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationFour.TabIndex = 358;
            // 
            // numericUpDown_GLowAshLevelCompensationFour
            // 
            this.numericUpDown_GLowAshLevelCompensationFour.Location = new System.Drawing.Point(307, 528);
            this.numericUpDown_GLowAshLevelCompensationFour.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationFour.Name = "numericUpDown_GLowAshLevelCompensationFour";
            this.numericUpDown_GLowAshLevelCompensationFour.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationFour.TabIndex = 357;
            // 
            // numericUpDown_BLowAshLevelCompensationThree
            // 
            this.numericUpDown_BLowAshLevelCompensationThree.Location = new System.Drawing.Point(462, 502);
            this.numericUpDown_BLowAshLevelCompensationThree.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationThree.Name = "numericUpDown_BLowAshLevelCompensationThree";
            this.numericUpDown_BLowAshLevelCompensationThree.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationThree.TabIndex = 352;
            this.numericUpDown_BLowAshLevelCompensationThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshLevelCompensationThree
            // 
            this.numericUpDown_RLowAshLevelCompensationThree.Location = new System.Drawing.Point(152, 502);
            this.numericUpDown_RLowAshLevelCompensationThree.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationThree.Name = "numericUpDown_RLowAshLevelCompensationThree";
            this.numericUpDown_RLowAshLevelCompensationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationThree.TabIndex = 354;
            this.numericUpDown_RLowAshLevelCompensationThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshLevelCompensationThree
            // 
            this.numericUpDown_GLowAshLevelCompensationThree.Location = new System.Drawing.Point(307, 502);
            this.numericUpDown_GLowAshLevelCompensationThree.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationThree.Name = "numericUpDown_GLowAshLevelCompensationThree";
            this.numericUpDown_GLowAshLevelCompensationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationThree.TabIndex = 353;
            this.numericUpDown_GLowAshLevelCompensationThree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowAshLevelCompensationTwo
            // 
            this.numericUpDown_BLowAshLevelCompensationTwo.Location = new System.Drawing.Point(462, 476);
            this.numericUpDown_BLowAshLevelCompensationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationTwo.Name = "numericUpDown_BLowAshLevelCompensationTwo";
            this.numericUpDown_BLowAshLevelCompensationTwo.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationTwo.TabIndex = 348;
            // 
            // numericUpDown_RLowAshLevelCompensationTwo
            // 
            this.numericUpDown_RLowAshLevelCompensationTwo.Location = new System.Drawing.Point(152, 476);
            this.numericUpDown_RLowAshLevelCompensationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationTwo.Name = "numericUpDown_RLowAshLevelCompensationTwo";
            this.numericUpDown_RLowAshLevelCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationTwo.TabIndex = 350;
            // 
            // numericUpDown_GLowAshLevelCompensationTwo
            // 
            this.numericUpDown_GLowAshLevelCompensationTwo.Location = new System.Drawing.Point(307, 476);
            this.numericUpDown_GLowAshLevelCompensationTwo.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationTwo.Name = "numericUpDown_GLowAshLevelCompensationTwo";
            this.numericUpDown_GLowAshLevelCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationTwo.TabIndex = 349;
            // 
            // numericUpDown_BLowAshLevelCompensationOne
            // 
            this.numericUpDown_BLowAshLevelCompensationOne.Location = new System.Drawing.Point(462, 450);
            this.numericUpDown_BLowAshLevelCompensationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BLowAshLevelCompensationOne.Name = "numericUpDown_BLowAshLevelCompensationOne";
            this.numericUpDown_BLowAshLevelCompensationOne.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshLevelCompensationOne.TabIndex = 344;
            this.numericUpDown_BLowAshLevelCompensationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshLevelCompensationOne
            // 
            this.numericUpDown_RLowAshLevelCompensationOne.Location = new System.Drawing.Point(152, 450);
            this.numericUpDown_RLowAshLevelCompensationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RLowAshLevelCompensationOne.Name = "numericUpDown_RLowAshLevelCompensationOne";
            this.numericUpDown_RLowAshLevelCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshLevelCompensationOne.TabIndex = 346;
            this.numericUpDown_RLowAshLevelCompensationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshLevelCompensationOne
            // 
            this.numericUpDown_GLowAshLevelCompensationOne.Location = new System.Drawing.Point(307, 450);
            this.numericUpDown_GLowAshLevelCompensationOne.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GLowAshLevelCompensationOne.Name = "numericUpDown_GLowAshLevelCompensationOne";
            this.numericUpDown_GLowAshLevelCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshLevelCompensationOne.TabIndex = 345;
            this.numericUpDown_GLowAshLevelCompensationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ElectricityAmend
            // 
            this.label_ElectricityAmend.AutoEllipsis = true;
            this.label_ElectricityAmend.Location = new System.Drawing.Point(7, 857);
            this.label_ElectricityAmend.Name = "label_ElectricityAmend";
            this.label_ElectricityAmend.Size = new System.Drawing.Size(109, 18);
            this.label_ElectricityAmend.TabIndex = 338;
            this.label_ElectricityAmend.Text = "电流修正";
            // 
            // numericUpDown_BElectricityAmend
            // 
            this.numericUpDown_BElectricityAmend.Location = new System.Drawing.Point(462, 856);
            this.numericUpDown_BElectricityAmend.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BElectricityAmend.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BElectricityAmend.Name = "numericUpDown_BElectricityAmend";
            this.numericUpDown_BElectricityAmend.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BElectricityAmend.TabIndex = 335;
            this.numericUpDown_BElectricityAmend.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RElectricityAmend
            // 
            this.numericUpDown_RElectricityAmend.Location = new System.Drawing.Point(152, 856);
            this.numericUpDown_RElectricityAmend.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RElectricityAmend.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_RElectricityAmend.Name = "numericUpDown_RElectricityAmend";
            this.numericUpDown_RElectricityAmend.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RElectricityAmend.TabIndex = 337;
            this.numericUpDown_RElectricityAmend.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GElectricityAmend
            // 
            this.numericUpDown_GElectricityAmend.Location = new System.Drawing.Point(305, 856);
            this.numericUpDown_GElectricityAmend.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GElectricityAmend.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GElectricityAmend.Name = "numericUpDown_GElectricityAmend";
            this.numericUpDown_GElectricityAmend.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GElectricityAmend.TabIndex = 336;
            this.numericUpDown_GElectricityAmend.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_HighRefreshMode
            // 
            this.label_HighRefreshMode.AutoEllipsis = true;
            this.label_HighRefreshMode.Location = new System.Drawing.Point(7, 935);
            this.label_HighRefreshMode.Name = "label_HighRefreshMode";
            this.label_HighRefreshMode.Size = new System.Drawing.Size(109, 18);
            this.label_HighRefreshMode.TabIndex = 334;
            this.label_HighRefreshMode.Text = "高刷新模式";
            // 
            // numericUpDown_RSlowlyOpen
            // 
            this.numericUpDown_RSlowlyOpen.Location = new System.Drawing.Point(152, 804);
            this.numericUpDown_RSlowlyOpen.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RSlowlyOpen.Name = "numericUpDown_RSlowlyOpen";
            this.numericUpDown_RSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RSlowlyOpen.TabIndex = 333;
            this.numericUpDown_RSlowlyOpen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BKneeVoltage
            // 
            this.numericUpDown_BKneeVoltage.Location = new System.Drawing.Point(462, 830);
            this.numericUpDown_BKneeVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BKneeVoltage.Name = "numericUpDown_BKneeVoltage";
            this.numericUpDown_BKneeVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BKneeVoltage.TabIndex = 330;
            // 
            // numericUpDown_GKneeVoltage
            // 
            this.numericUpDown_GKneeVoltage.Location = new System.Drawing.Point(307, 830);
            this.numericUpDown_GKneeVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GKneeVoltage.Name = "numericUpDown_GKneeVoltage";
            this.numericUpDown_GKneeVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GKneeVoltage.TabIndex = 329;
            // 
            // numericUpDown_RKneeVoltage
            // 
            this.numericUpDown_RKneeVoltage.Location = new System.Drawing.Point(152, 830);
            this.numericUpDown_RKneeVoltage.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RKneeVoltage.Name = "numericUpDown_RKneeVoltage";
            this.numericUpDown_RKneeVoltage.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RKneeVoltage.TabIndex = 328;
            // 
            // numericUpDown_BTheFirstLineEn1
            // 
            this.numericUpDown_BTheFirstLineEn1.Location = new System.Drawing.Point(457, 189);
            this.numericUpDown_BTheFirstLineEn1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineEn1.Name = "numericUpDown_BTheFirstLineEn1";
            this.numericUpDown_BTheFirstLineEn1.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineEn1.TabIndex = 322;
            this.numericUpDown_BTheFirstLineEn1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GTheFirstLineEn1
            // 
            this.numericUpDown_GTheFirstLineEn1.Location = new System.Drawing.Point(303, 189);
            this.numericUpDown_GTheFirstLineEn1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineEn1.Name = "numericUpDown_GTheFirstLineEn1";
            this.numericUpDown_GTheFirstLineEn1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineEn1.TabIndex = 321;
            this.numericUpDown_GTheFirstLineEn1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFirstLineEn1
            // 
            this.numericUpDown_RTheFirstLineEn1.Location = new System.Drawing.Point(150, 189);
            this.numericUpDown_RTheFirstLineEn1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineEn1.Name = "numericUpDown_RTheFirstLineEn1";
            this.numericUpDown_RTheFirstLineEn1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineEn1.TabIndex = 320;
            this.numericUpDown_RTheFirstLineEn1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_TheFirstLineDarkEnhance
            // 
            this.label_TheFirstLineDarkEnhance.AutoEllipsis = true;
            this.label_TheFirstLineDarkEnhance.Location = new System.Drawing.Point(6, 192);
            this.label_TheFirstLineDarkEnhance.Name = "label_TheFirstLineDarkEnhance";
            this.label_TheFirstLineDarkEnhance.Size = new System.Drawing.Size(123, 18);
            this.label_TheFirstLineDarkEnhance.TabIndex = 319;
            this.label_TheFirstLineDarkEnhance.Text = "第一行偏暗补偿增强";
            // 
            // label_TheFirstLineEn
            // 
            this.label_TheFirstLineEn.AutoEllipsis = true;
            this.label_TheFirstLineEn.Location = new System.Drawing.Point(7, 167);
            this.label_TheFirstLineEn.Name = "label_TheFirstLineEn";
            this.label_TheFirstLineEn.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineEn.TabIndex = 315;
            this.label_TheFirstLineEn.Text = "第一扫偏暗补偿增强";
            // 
            // checkBox_TestGainEn
            // 
            this.checkBox_TestGainEn.AutoEllipsis = true;
            this.checkBox_TestGainEn.Location = new System.Drawing.Point(7, 883);
            this.checkBox_TestGainEn.Name = "checkBox_TestGainEn";
            this.checkBox_TestGainEn.Size = new System.Drawing.Size(105, 18);
            this.checkBox_TestGainEn.TabIndex = 314;
            this.checkBox_TestGainEn.Text = "启动电流验证";
            this.checkBox_TestGainEn.UseVisualStyleBackColor = true;
            // 
            // comboBox_BlackScreenEnergySavingB
            // 
            this.comboBox_BlackScreenEnergySavingB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingB.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingB.Location = new System.Drawing.Point(460, 908);
            this.comboBox_BlackScreenEnergySavingB.Name = "comboBox_BlackScreenEnergySavingB";
            this.comboBox_BlackScreenEnergySavingB.Size = new System.Drawing.Size(77, 20);
            this.comboBox_BlackScreenEnergySavingB.TabIndex = 313;
            // 
            // comboBox_BlackScreenEnergySavingG
            // 
            this.comboBox_BlackScreenEnergySavingG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingG.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingG.Location = new System.Drawing.Point(306, 907);
            this.comboBox_BlackScreenEnergySavingG.Name = "comboBox_BlackScreenEnergySavingG";
            this.comboBox_BlackScreenEnergySavingG.Size = new System.Drawing.Size(77, 20);
            this.comboBox_BlackScreenEnergySavingG.TabIndex = 312;
            // 
            // checkBox_GradientoptimizationProR
            // 
            this.checkBox_GradientoptimizationProR.AutoEllipsis = true;
            this.checkBox_GradientoptimizationProR.Location = new System.Drawing.Point(239, 805);
            this.checkBox_GradientoptimizationProR.Name = "checkBox_GradientoptimizationProR";
            this.checkBox_GradientoptimizationProR.Size = new System.Drawing.Size(62, 18);
            this.checkBox_GradientoptimizationProR.TabIndex = 305;
            this.checkBox_GradientoptimizationProR.Text = "增强";
            this.checkBox_GradientoptimizationProR.UseVisualStyleBackColor = true;
            // 
            // checkBox_CoupledEnhancementModeEn
            // 
            this.checkBox_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_CoupledEnhancementModeEn.Location = new System.Drawing.Point(152, 243);
            this.checkBox_CoupledEnhancementModeEn.Name = "checkBox_CoupledEnhancementModeEn";
            this.checkBox_CoupledEnhancementModeEn.Size = new System.Drawing.Size(77, 18);
            this.checkBox_CoupledEnhancementModeEn.TabIndex = 302;
            this.checkBox_CoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // label_CoupledEnhancementModeEn
            // 
            this.label_CoupledEnhancementModeEn.AutoEllipsis = true;
            this.label_CoupledEnhancementModeEn.Location = new System.Drawing.Point(7, 243);
            this.label_CoupledEnhancementModeEn.Name = "label_CoupledEnhancementModeEn";
            this.label_CoupledEnhancementModeEn.Size = new System.Drawing.Size(122, 18);
            this.label_CoupledEnhancementModeEn.TabIndex = 301;
            this.label_CoupledEnhancementModeEn.Text = "耦合增强模式";
            // 
            // label_EnableCouplingToAdjustTime
            // 
            this.label_EnableCouplingToAdjustTime.AutoEllipsis = true;
            this.label_EnableCouplingToAdjustTime.Location = new System.Drawing.Point(7, 295);
            this.label_EnableCouplingToAdjustTime.Name = "label_EnableCouplingToAdjustTime";
            this.label_EnableCouplingToAdjustTime.Size = new System.Drawing.Size(109, 18);
            this.label_EnableCouplingToAdjustTime.TabIndex = 300;
            this.label_EnableCouplingToAdjustTime.Text = "耦合优化1增强时间";
            // 
            // numericUpDown_HighRefreshMode
            // 
            this.numericUpDown_HighRefreshMode.Location = new System.Drawing.Point(152, 932);
            this.numericUpDown_HighRefreshMode.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_HighRefreshMode.Name = "numericUpDown_HighRefreshMode";
            this.numericUpDown_HighRefreshMode.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_HighRefreshMode.TabIndex = 294;
            this.numericUpDown_HighRefreshMode.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_GSlowlyOpen
            // 
            this.numericUpDown_GSlowlyOpen.Location = new System.Drawing.Point(307, 804);
            this.numericUpDown_GSlowlyOpen.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GSlowlyOpen.Name = "numericUpDown_GSlowlyOpen";
            this.numericUpDown_GSlowlyOpen.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GSlowlyOpen.TabIndex = 293;
            this.numericUpDown_GSlowlyOpen.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericUpDown_BSlowlyOpen
            // 
            this.numericUpDown_BSlowlyOpen.Location = new System.Drawing.Point(462, 804);
            this.numericUpDown_BSlowlyOpen.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BSlowlyOpen.Name = "numericUpDown_BSlowlyOpen";
            this.numericUpDown_BSlowlyOpen.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BSlowlyOpen.TabIndex = 292;
            this.numericUpDown_BSlowlyOpen.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericUpDown_BTheFirstLineSlantsDarkCompensationTime
            // 
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(459, 139);
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Name = "numericUpDown_BTheFirstLineSlantsDarkCompensationTime";
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.TabIndex = 269;
            this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // comboBox_BlackScreenEnergySavingR
            // 
            this.comboBox_BlackScreenEnergySavingR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BlackScreenEnergySavingR.FormattingEnabled = true;
            this.comboBox_BlackScreenEnergySavingR.Location = new System.Drawing.Point(152, 906);
            this.comboBox_BlackScreenEnergySavingR.Name = "comboBox_BlackScreenEnergySavingR";
            this.comboBox_BlackScreenEnergySavingR.Size = new System.Drawing.Size(77, 20);
            this.comboBox_BlackScreenEnergySavingR.TabIndex = 276;
            // 
            // label_TheFirstLineSlantsDarkCompensationTime
            // 
            this.label_TheFirstLineSlantsDarkCompensationTime.AutoEllipsis = true;
            this.label_TheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(7, 140);
            this.label_TheFirstLineSlantsDarkCompensationTime.Name = "label_TheFirstLineSlantsDarkCompensationTime";
            this.label_TheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineSlantsDarkCompensationTime.TabIndex = 203;
            this.label_TheFirstLineSlantsDarkCompensationTime.Text = "第一行偏暗补偿时间";
            // 
            // numericUpDown_BCouplingOptimization1
            // 
            this.numericUpDown_BCouplingOptimization1.Location = new System.Drawing.Point(461, 268);
            this.numericUpDown_BCouplingOptimization1.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimization1.Name = "numericUpDown_BCouplingOptimization1";
            this.numericUpDown_BCouplingOptimization1.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BCouplingOptimization1.TabIndex = 274;
            // 
            // label_BlackEnergySaving
            // 
            this.label_BlackEnergySaving.AutoEllipsis = true;
            this.label_BlackEnergySaving.Location = new System.Drawing.Point(7, 909);
            this.label_BlackEnergySaving.Name = "label_BlackEnergySaving";
            this.label_BlackEnergySaving.Size = new System.Drawing.Size(109, 18);
            this.label_BlackEnergySaving.TabIndex = 275;
            this.label_BlackEnergySaving.Text = "黑屏节能";
            // 
            // numericUpDown_RTheFirstLineSlantsDarkCompensationTime
            // 
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(152, 139);
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Name = "numericUpDown_RTheFirstLineSlantsDarkCompensationTime";
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.TabIndex = 204;
            this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_GTheFirstLineSlantsDarkCompensationTime
            // 
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Location = new System.Drawing.Point(305, 139);
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Name = "numericUpDown_GTheFirstLineSlantsDarkCompensationTime";
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.TabIndex = 268;
            this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimization1
            // 
            this.numericUpDown_GCouplingOptimization1.Location = new System.Drawing.Point(307, 268);
            this.numericUpDown_GCouplingOptimization1.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimization1.Name = "numericUpDown_GCouplingOptimization1";
            this.numericUpDown_GCouplingOptimization1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GCouplingOptimization1.TabIndex = 273;
            // 
            // numericUpDown_BShadowEliminationTime
            // 
            this.numericUpDown_BShadowEliminationTime.Location = new System.Drawing.Point(457, 60);
            this.numericUpDown_BShadowEliminationTime.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationTime.Name = "numericUpDown_BShadowEliminationTime";
            this.numericUpDown_BShadowEliminationTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationTime.TabIndex = 267;
            this.numericUpDown_BShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationTime
            // 
            this.numericUpDown_GShadowEliminationTime.Location = new System.Drawing.Point(303, 60);
            this.numericUpDown_GShadowEliminationTime.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationTime.Name = "numericUpDown_GShadowEliminationTime";
            this.numericUpDown_GShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationTime.TabIndex = 266;
            this.numericUpDown_GShadowEliminationTime.Value = new decimal(new int[] {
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(152, 958);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(77, 21);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 235;
            this.crystalButton_GetRidOfTheBadPoints.Text = "去除坏点";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.CrystalButton_GetRidOfTheBadPoints_Click);
            // 
            // checkBox_BadPointClear
            // 
            this.checkBox_BadPointClear.Location = new System.Drawing.Point(9, 957);
            this.checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            this.checkBox_BadPointClear.Size = new System.Drawing.Size(96, 21);
            this.checkBox_BadPointClear.TabIndex = 234;
            this.checkBox_BadPointClear.Text = "启用去坏点";
            this.checkBox_BadPointClear.UseVisualStyleBackColor = true;
            this.checkBox_BadPointClear.Click += new System.EventHandler(this.checkBox_BadPointClear_Click);
            // 
            // label_KneeVoltage
            // 
            this.label_KneeVoltage.AutoEllipsis = true;
            this.label_KneeVoltage.Location = new System.Drawing.Point(7, 831);
            this.label_KneeVoltage.Name = "label_KneeVoltage";
            this.label_KneeVoltage.Size = new System.Drawing.Size(109, 18);
            this.label_KneeVoltage.TabIndex = 221;
            this.label_KneeVoltage.Text = "拐点电压";
            // 
            // label_SlowlyOpen
            // 
            this.label_SlowlyOpen.AutoEllipsis = true;
            this.label_SlowlyOpen.Location = new System.Drawing.Point(7, 805);
            this.label_SlowlyOpen.Name = "label_SlowlyOpen";
            this.label_SlowlyOpen.Size = new System.Drawing.Size(78, 18);
            this.label_SlowlyOpen.TabIndex = 220;
            this.label_SlowlyOpen.Text = "慢速开启";
            // 
            // checkBox_REnableCouplingToAdjust
            // 
            this.checkBox_REnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_REnableCouplingToAdjust.Location = new System.Drawing.Point(236, 269);
            this.checkBox_REnableCouplingToAdjust.Name = "checkBox_REnableCouplingToAdjust";
            this.checkBox_REnableCouplingToAdjust.Size = new System.Drawing.Size(65, 18);
            this.checkBox_REnableCouplingToAdjust.TabIndex = 217;
            this.checkBox_REnableCouplingToAdjust.Text = "启用";
            this.checkBox_REnableCouplingToAdjust.UseVisualStyleBackColor = true;
            this.checkBox_REnableCouplingToAdjust.CheckedChanged += new System.EventHandler(this.checkBox_REnableCouplingToAdjust_CheckedChanged);
            // 
            // checkBox_GEnableCouplingToAdjust
            // 
            this.checkBox_GEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_GEnableCouplingToAdjust.Checked = true;
            this.checkBox_GEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GEnableCouplingToAdjust.Location = new System.Drawing.Point(387, 269);
            this.checkBox_GEnableCouplingToAdjust.Name = "checkBox_GEnableCouplingToAdjust";
            this.checkBox_GEnableCouplingToAdjust.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GEnableCouplingToAdjust.TabIndex = 218;
            this.checkBox_GEnableCouplingToAdjust.Text = "启用";
            this.checkBox_GEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            this.checkBox_GEnableCouplingToAdjust.CheckedChanged += new System.EventHandler(this.checkBox_GEnableCouplingToAdjust_CheckedChanged);
            // 
            // checkBox_BEnableCouplingToAdjust
            // 
            this.checkBox_BEnableCouplingToAdjust.AutoEllipsis = true;
            this.checkBox_BEnableCouplingToAdjust.Checked = true;
            this.checkBox_BEnableCouplingToAdjust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BEnableCouplingToAdjust.Location = new System.Drawing.Point(543, 269);
            this.checkBox_BEnableCouplingToAdjust.Name = "checkBox_BEnableCouplingToAdjust";
            this.checkBox_BEnableCouplingToAdjust.Size = new System.Drawing.Size(55, 18);
            this.checkBox_BEnableCouplingToAdjust.TabIndex = 219;
            this.checkBox_BEnableCouplingToAdjust.Text = "启用";
            this.checkBox_BEnableCouplingToAdjust.UseVisualStyleBackColor = true;
            this.checkBox_BEnableCouplingToAdjust.CheckedChanged += new System.EventHandler(this.checkBox_BEnableCouplingToAdjust_CheckedChanged);
            // 
            // numericUpDown_REnableCouplingToAdjustTime
            // 
            this.numericUpDown_REnableCouplingToAdjustTime.Location = new System.Drawing.Point(152, 294);
            this.numericUpDown_REnableCouplingToAdjustTime.Maximum = new decimal(new int[] {
            2047,
            0,
            0,
            0});
            this.numericUpDown_REnableCouplingToAdjustTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_REnableCouplingToAdjustTime.Name = "numericUpDown_REnableCouplingToAdjustTime";
            this.numericUpDown_REnableCouplingToAdjustTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_REnableCouplingToAdjustTime.TabIndex = 212;
            this.numericUpDown_REnableCouplingToAdjustTime.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_GEnableCouplingToAdjustTime
            // 
            this.numericUpDown_GEnableCouplingToAdjustTime.Location = new System.Drawing.Point(307, 294);
            this.numericUpDown_GEnableCouplingToAdjustTime.Maximum = new decimal(new int[] {
            2047,
            0,
            0,
            0});
            this.numericUpDown_GEnableCouplingToAdjustTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GEnableCouplingToAdjustTime.Name = "numericUpDown_GEnableCouplingToAdjustTime";
            this.numericUpDown_GEnableCouplingToAdjustTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GEnableCouplingToAdjustTime.TabIndex = 213;
            this.numericUpDown_GEnableCouplingToAdjustTime.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_BEnableCouplingToAdjustTime
            // 
            this.numericUpDown_BEnableCouplingToAdjustTime.Location = new System.Drawing.Point(461, 294);
            this.numericUpDown_BEnableCouplingToAdjustTime.Maximum = new decimal(new int[] {
            2047,
            0,
            0,
            0});
            this.numericUpDown_BEnableCouplingToAdjustTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_BEnableCouplingToAdjustTime.Name = "numericUpDown_BEnableCouplingToAdjustTime";
            this.numericUpDown_BEnableCouplingToAdjustTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BEnableCouplingToAdjustTime.TabIndex = 214;
            this.numericUpDown_BEnableCouplingToAdjustTime.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label_CouplingOptimization1
            // 
            this.label_CouplingOptimization1.AutoEllipsis = true;
            this.label_CouplingOptimization1.Location = new System.Drawing.Point(7, 269);
            this.label_CouplingOptimization1.Name = "label_CouplingOptimization1";
            this.label_CouplingOptimization1.Size = new System.Drawing.Size(109, 18);
            this.label_CouplingOptimization1.TabIndex = 211;
            this.label_CouplingOptimization1.Text = "耦合优化1";
            // 
            // numericUpDown_RCouplingOptimization1
            // 
            this.numericUpDown_RCouplingOptimization1.Location = new System.Drawing.Point(152, 268);
            this.numericUpDown_RCouplingOptimization1.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimization1.Name = "numericUpDown_RCouplingOptimization1";
            this.numericUpDown_RCouplingOptimization1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RCouplingOptimization1.TabIndex = 215;
            // 
            // numericUpDown_RShadowEliminationTime
            // 
            this.numericUpDown_RShadowEliminationTime.Location = new System.Drawing.Point(152, 60);
            this.numericUpDown_RShadowEliminationTime.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationTime.Name = "numericUpDown_RShadowEliminationTime";
            this.numericUpDown_RShadowEliminationTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationTime.TabIndex = 202;
            this.numericUpDown_RShadowEliminationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(7, 61);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationTime.TabIndex = 201;
            this.label_ShadowEliminationTime.Text = "消影时间";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(7, 35);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(109, 18);
            this.label_ShadowEliminationLevel1.TabIndex = 188;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // numericUpDown_BTheFirstSweepDarkCompensation
            // 
            this.numericUpDown_BTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(457, 112);
            this.numericUpDown_BTheFirstSweepDarkCompensation.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstSweepDarkCompensation.Name = "numericUpDown_BTheFirstSweepDarkCompensation";
            this.numericUpDown_BTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstSweepDarkCompensation.TabIndex = 194;
            this.numericUpDown_BTheFirstSweepDarkCompensation.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // numericUpDown_BShadowEliminationLevel1
            // 
            this.numericUpDown_BShadowEliminationLevel1.Location = new System.Drawing.Point(457, 34);
            this.numericUpDown_BShadowEliminationLevel1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BShadowEliminationLevel1.Name = "numericUpDown_BShadowEliminationLevel1";
            this.numericUpDown_BShadowEliminationLevel1.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BShadowEliminationLevel1.TabIndex = 195;
            this.numericUpDown_BShadowEliminationLevel1.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // numericUpDown_GTheFirstSweepDarkCompensation
            // 
            this.numericUpDown_GTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(303, 112);
            this.numericUpDown_GTheFirstSweepDarkCompensation.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstSweepDarkCompensation.Name = "numericUpDown_GTheFirstSweepDarkCompensation";
            this.numericUpDown_GTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstSweepDarkCompensation.TabIndex = 196;
            this.numericUpDown_GTheFirstSweepDarkCompensation.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFirstSweepDarkCompensation
            // 
            this.numericUpDown_RTheFirstSweepDarkCompensation.Location = new System.Drawing.Point(152, 112);
            this.numericUpDown_RTheFirstSweepDarkCompensation.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstSweepDarkCompensation.Name = "numericUpDown_RTheFirstSweepDarkCompensation";
            this.numericUpDown_RTheFirstSweepDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstSweepDarkCompensation.TabIndex = 197;
            this.numericUpDown_RTheFirstSweepDarkCompensation.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // numericUpDown_LowAshUniformity
            // 
            this.numericUpDown_LowAshUniformity.Location = new System.Drawing.Point(152, 86);
            this.numericUpDown_LowAshUniformity.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_LowAshUniformity.Name = "numericUpDown_LowAshUniformity";
            this.numericUpDown_LowAshUniformity.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowAshUniformity.TabIndex = 198;
            this.numericUpDown_LowAshUniformity.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GShadowEliminationLevel1
            // 
            this.numericUpDown_GShadowEliminationLevel1.Location = new System.Drawing.Point(303, 34);
            this.numericUpDown_GShadowEliminationLevel1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GShadowEliminationLevel1.Name = "numericUpDown_GShadowEliminationLevel1";
            this.numericUpDown_GShadowEliminationLevel1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GShadowEliminationLevel1.TabIndex = 199;
            this.numericUpDown_GShadowEliminationLevel1.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // numericUpDown_RShadowEliminationLevel1
            // 
            this.numericUpDown_RShadowEliminationLevel1.Location = new System.Drawing.Point(152, 34);
            this.numericUpDown_RShadowEliminationLevel1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RShadowEliminationLevel1.Name = "numericUpDown_RShadowEliminationLevel1";
            this.numericUpDown_RShadowEliminationLevel1.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RShadowEliminationLevel1.TabIndex = 200;
            this.numericUpDown_RShadowEliminationLevel1.Value = new decimal(new int[] {
            31,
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
            // label_TheFirstSweepDarkCompensation
            // 
            this.label_TheFirstSweepDarkCompensation.AutoEllipsis = true;
            this.label_TheFirstSweepDarkCompensation.Location = new System.Drawing.Point(7, 113);
            this.label_TheFirstSweepDarkCompensation.Name = "label_TheFirstSweepDarkCompensation";
            this.label_TheFirstSweepDarkCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_TheFirstSweepDarkCompensation.TabIndex = 191;
            this.label_TheFirstSweepDarkCompensation.Text = "第一行偏暗补偿";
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
            this.label_LowAshUniformity.Location = new System.Drawing.Point(7, 87);
            this.label_LowAshUniformity.Name = "label_LowAshUniformity";
            this.label_LowAshUniformity.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshUniformity.TabIndex = 193;
            this.label_LowAshUniformity.Text = "低灰均匀性";
            // 
            // numericUpDown_BTheFirstLineEn2
            // 
            this.numericUpDown_BTheFirstLineEn2.Location = new System.Drawing.Point(454, 2);
            this.numericUpDown_BTheFirstLineEn2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BTheFirstLineEn2.Name = "numericUpDown_BTheFirstLineEn2";
            this.numericUpDown_BTheFirstLineEn2.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BTheFirstLineEn2.TabIndex = 326;
            this.numericUpDown_BTheFirstLineEn2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_GTheFirstLineEn2
            // 
            this.numericUpDown_GTheFirstLineEn2.Location = new System.Drawing.Point(300, 2);
            this.numericUpDown_GTheFirstLineEn2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GTheFirstLineEn2.Name = "numericUpDown_GTheFirstLineEn2";
            this.numericUpDown_GTheFirstLineEn2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GTheFirstLineEn2.TabIndex = 325;
            this.numericUpDown_GTheFirstLineEn2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFirstLineEn2
            // 
            this.numericUpDown_RTheFirstLineEn2.Location = new System.Drawing.Point(148, 2);
            this.numericUpDown_RTheFirstLineEn2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RTheFirstLineEn2.Name = "numericUpDown_RTheFirstLineEn2";
            this.numericUpDown_RTheFirstLineEn2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RTheFirstLineEn2.TabIndex = 324;
            this.numericUpDown_RTheFirstLineEn2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_TheFirstLineEn2
            // 
            this.label_TheFirstLineEn2.AutoEllipsis = true;
            this.label_TheFirstLineEn2.Location = new System.Drawing.Point(3, 3);
            this.label_TheFirstLineEn2.Name = "label_TheFirstLineEn2";
            this.label_TheFirstLineEn2.Size = new System.Drawing.Size(139, 18);
            this.label_TheFirstLineEn2.TabIndex = 323;
            this.label_TheFirstLineEn2.Text = "第一行偏暗补偿增强2";
            // 
            // label_LowAshColorCastCompensation
            // 
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(3, 32);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(109, 18);
            this.label_LowAshColorCastCompensation.TabIndex = 280;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿";
            // 
            // numericUpDown_BLowAshColorCastCompensation
            // 
            this.numericUpDown_BLowAshColorCastCompensation.Location = new System.Drawing.Point(456, 31);
            this.numericUpDown_BLowAshColorCastCompensation.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCastCompensation.Name = "numericUpDown_BLowAshColorCastCompensation";
            this.numericUpDown_BLowAshColorCastCompensation.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_BLowAshColorCastCompensation.TabIndex = 207;
            this.numericUpDown_BLowAshColorCastCompensation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowAshColorCastCompensation
            // 
            this.numericUpDown_RLowAshColorCastCompensation.Location = new System.Drawing.Point(148, 31);
            this.numericUpDown_RLowAshColorCastCompensation.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCastCompensation.Name = "numericUpDown_RLowAshColorCastCompensation";
            this.numericUpDown_RLowAshColorCastCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_RLowAshColorCastCompensation.TabIndex = 209;
            this.numericUpDown_RLowAshColorCastCompensation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowAshColorCastCompensation
            // 
            this.numericUpDown_GLowAshColorCastCompensation.Location = new System.Drawing.Point(302, 31);
            this.numericUpDown_GLowAshColorCastCompensation.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCastCompensation.Name = "numericUpDown_GLowAshColorCastCompensation";
            this.numericUpDown_GLowAshColorCastCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_GLowAshColorCastCompensation.TabIndex = 208;
            this.numericUpDown_GLowAshColorCastCompensation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            this.crystalButton_Send.Location = new System.Drawing.Point(540, 586);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(6, 588);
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(430, 588);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.label_TheFirstLineEn2);
            this.panel1.Controls.Add(this.numericUpDown_RTheFirstLineEn2);
            this.panel1.Controls.Add(this.numericUpDown_GTheFirstLineEn2);
            this.panel1.Controls.Add(this.numericUpDown_BTheFirstLineEn2);
            this.panel1.Controls.Add(this.label_LowAshColorCastCompensation);
            this.panel1.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation);
            this.panel1.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation);
            this.panel1.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation);
            this.panel1.Location = new System.Drawing.Point(641, 574);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(626, 26);
            this.panel1.TabIndex = 202;
            this.panel1.Visible = false;
            // 
            // label_HorizontalStripesImprove
            // 
            this.label_HorizontalStripesImprove.AutoEllipsis = true;
            this.label_HorizontalStripesImprove.Location = new System.Drawing.Point(8, 374);
            this.label_HorizontalStripesImprove.Name = "label_HorizontalStripesImprove";
            this.label_HorizontalStripesImprove.Size = new System.Drawing.Size(109, 18);
            this.label_HorizontalStripesImprove.TabIndex = 451;
            this.label_HorizontalStripesImprove.Text = "横纹改善";
            // 
            // checkBox_HorizontalStripesImprove
            // 
            this.checkBox_HorizontalStripesImprove.AutoEllipsis = true;
            this.checkBox_HorizontalStripesImprove.Location = new System.Drawing.Point(152, 373);
            this.checkBox_HorizontalStripesImprove.Name = "checkBox_HorizontalStripesImprove";
            this.checkBox_HorizontalStripesImprove.Size = new System.Drawing.Size(77, 18);
            this.checkBox_HorizontalStripesImprove.TabIndex = 450;
            this.checkBox_HorizontalStripesImprove.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCouplingTimeImprove
            // 
            this.checkBox_BCouplingTimeImprove.AutoEllipsis = true;
            this.checkBox_BCouplingTimeImprove.Location = new System.Drawing.Point(544, 296);
            this.checkBox_BCouplingTimeImprove.Name = "checkBox_BCouplingTimeImprove";
            this.checkBox_BCouplingTimeImprove.Size = new System.Drawing.Size(54, 18);
            this.checkBox_BCouplingTimeImprove.TabIndex = 446;
            this.checkBox_BCouplingTimeImprove.Text = "优化";
            this.checkBox_BCouplingTimeImprove.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCouplingTimeImprove
            // 
            this.checkBox_GCouplingTimeImprove.AutoEllipsis = true;
            this.checkBox_GCouplingTimeImprove.Location = new System.Drawing.Point(387, 294);
            this.checkBox_GCouplingTimeImprove.Name = "checkBox_GCouplingTimeImprove";
            this.checkBox_GCouplingTimeImprove.Size = new System.Drawing.Size(68, 18);
            this.checkBox_GCouplingTimeImprove.TabIndex = 445;
            this.checkBox_GCouplingTimeImprove.Text = "优化";
            this.checkBox_GCouplingTimeImprove.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCouplingTimeImprove
            // 
            this.checkBox_RCouplingTimeImprove.AutoEllipsis = true;
            this.checkBox_RCouplingTimeImprove.Location = new System.Drawing.Point(236, 297);
            this.checkBox_RCouplingTimeImprove.Name = "checkBox_RCouplingTimeImprove";
            this.checkBox_RCouplingTimeImprove.Size = new System.Drawing.Size(65, 18);
            this.checkBox_RCouplingTimeImprove.TabIndex = 444;
            this.checkBox_RCouplingTimeImprove.Text = "优化";
            this.checkBox_RCouplingTimeImprove.UseVisualStyleBackColor = true;
            // 
            // checkBox_BCrossOptimization
            // 
            this.checkBox_BCrossOptimization.AutoEllipsis = true;
            this.checkBox_BCrossOptimization.Location = new System.Drawing.Point(459, 218);
            this.checkBox_BCrossOptimization.Name = "checkBox_BCrossOptimization";
            this.checkBox_BCrossOptimization.Size = new System.Drawing.Size(61, 18);
            this.checkBox_BCrossOptimization.TabIndex = 443;
            this.checkBox_BCrossOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_GCrossOptimization
            // 
            this.checkBox_GCrossOptimization.AutoEllipsis = true;
            this.checkBox_GCrossOptimization.Location = new System.Drawing.Point(307, 218);
            this.checkBox_GCrossOptimization.Name = "checkBox_GCrossOptimization";
            this.checkBox_GCrossOptimization.Size = new System.Drawing.Size(61, 18);
            this.checkBox_GCrossOptimization.TabIndex = 442;
            this.checkBox_GCrossOptimization.UseVisualStyleBackColor = true;
            // 
            // checkBox_RCrossOptimization
            // 
            this.checkBox_RCrossOptimization.AutoEllipsis = true;
            this.checkBox_RCrossOptimization.Location = new System.Drawing.Point(152, 217);
            this.checkBox_RCrossOptimization.Name = "checkBox_RCrossOptimization";
            this.checkBox_RCrossOptimization.Size = new System.Drawing.Size(77, 18);
            this.checkBox_RCrossOptimization.TabIndex = 441;
            this.checkBox_RCrossOptimization.UseVisualStyleBackColor = true;
            // 
            // UC_ICND3069Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.panel_Oridinary);
            this.Name = "UC_ICND3069Extend";
            this.Size = new System.Drawing.Size(1272, 619);
            this.Load += new System.EventHandler(this.UC_ICND3069Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.panel_Oridinary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshTwoLevelCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshTwoLevelCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshTwoLevelCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshTwoLevelCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshTwoLevelCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshTwoLevelCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshTwoLevelCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshTwoLevelCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshTwoLevelCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationTen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationTen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationTen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationNine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationNine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationNine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationEight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationEight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationEight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationSeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationSeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationSeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationSix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationSix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationSix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationTwoEnhanceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationTwoEnhanceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationTwoEnhanceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REnableCouplingToAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEnableCouplingToAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEnableCouplingToAdjust2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshLevelCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshLevelCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshLevelCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BElectricityAmend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RElectricityAmend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GElectricityAmend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BKneeVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GKneeVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RKneeVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineEn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineEn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineEn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighRefreshMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BSlowlyOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineSlantsDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineSlantsDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineSlantsDarkCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_REnableCouplingToAdjustTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GEnableCouplingToAdjustTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BEnableCouplingToAdjustTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimization1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstSweepDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BShadowEliminationLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstSweepDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstSweepDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshUniformity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GShadowEliminationLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RShadowEliminationLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstLineEn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstLineEn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstLineEn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
