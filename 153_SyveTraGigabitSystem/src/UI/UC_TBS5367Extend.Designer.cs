using Nova.Control;
namespace SyveTra.GigabitSystem.UI
{
    partial class UC_TBS5367Extend
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.comboBox_OpenDetectionVoltageB = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageG = new System.Windows.Forms.ComboBox();
            this.chk_LowGrayCorrectionEn = new System.Windows.Forms.CheckBox();
            this.comboBox_ScreenEnergySaving = new Nova.Control.ComboBoxWithTooltip();
            this.label_EnergySaving = new System.Windows.Forms.Label();
            this.comboBox_ShutdownDetectionVoltage = new System.Windows.Forms.ComboBox();
            this.checkBox_ShutdownCurrentCheck = new System.Windows.Forms.CheckBox();
            this.label_ThreadHold1 = new System.Windows.Forms.Label();
            this.crystalButton_ShutdownTest = new Nova.Control.CrystalButton();
            this.numericUpDown_CouplingOptimizationTwoB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationTwoG = new System.Windows.Forms.NumericUpDown();
            this.checkBox_HiddenOptimizationTwoB = new System.Windows.Forms.CheckBox();
            this.checkBox_HiddenOptimizationTwoG = new System.Windows.Forms.CheckBox();
            this.checkBox_HiddenOptimizationTwoR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_HiddenOptimizationOneB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HiddenOptimizationOneG = new System.Windows.Forms.NumericUpDown();
            this.label_HiddenOptimizationTwo = new System.Windows.Forms.Label();
            this.numericUpDown_HiddenOptimizationOneR = new System.Windows.Forms.NumericUpDown();
            this.label_HiddenOptimizationOne = new System.Windows.Forms.Label();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.numericUpDown_ScanMode = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankVol = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlankLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LineBlankEn = new System.Windows.Forms.CheckBox();
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlanking50 = new System.Windows.Forms.NumericUpDown();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_TestGrade = new System.Windows.Forms.NumericUpDown();
            this.label_TestGrade = new System.Windows.Forms.Label();
            this.checkBox_OpenCurrentCheck = new System.Windows.Forms.CheckBox();
            this.comboBox_OpenDetectionVoltageR = new System.Windows.Forms.ComboBox();
            this.label_OpenCircuitCheckVoltageLevel = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayTransverseStriationImprove3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTransverseStriationImprove3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTransverseStriationImprove3R = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization3 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayTransverseStriationImprove1 = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization1 = new System.Windows.Forms.Label();
            this.crystalButton_OpenTest = new Nova.Control.CrystalButton();
            this.numericUpDown_BLowGrayTransverseStriationImprove2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayTransverseStriationImprove2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayTransverseStriationImprove2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationTwoR = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization2 = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.numericUpDown_CouplingOptimizationModeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationModeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationModeR = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimizationEnModel = new System.Windows.Forms.Label();
            this.numericUpDown_CurrentGearB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentGearG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CurrentGearR = new System.Windows.Forms.NumericUpDown();
            this.label_CurrentGear = new System.Windows.Forms.Label();
            this.numericUpDown_KneeVoltageB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_KneeVoltageG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_KneeVoltageR = new System.Windows.Forms.NumericUpDown();
            this.label_InflectionPointVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_LowgrayBrightCompensation1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowgrayBrightCompensation1G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowgrayBrightCompensation1R = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayBrightComps1 = new System.Windows.Forms.Label();
            this.numericUpDown_LowgrayBrightCompensationTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.label_LowgrayBrightCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayCompensation3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompensation3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompensation3R = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation3 = new System.Windows.Forms.Label();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.numericUpDown_BlankingMod = new System.Windows.Forms.NumericUpDown();
            this.label_ScanBetweenTime = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.groupBox_GobleReg = new System.Windows.Forms.GroupBox();
            this.label_HighModeRegFifteen = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtyNine = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtyOne = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtySix = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentyThree = new System.Windows.Forms.Label();
            this.label_HighModeRegForty = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentyEight = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtyEight = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtyFour = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtyTwo = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtySeven = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtyFive = new System.Windows.Forms.Label();
            this.label_HighModeRegThirty = new System.Windows.Forms.Label();
            this.label_HighModeRegThirtyThree = new System.Windows.Forms.Label();
            this.label_HighModeRegSeven = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentySix = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentyFour = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentyNine = new System.Windows.Forms.Label();
            this.label_HighModeRegTwelve = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentySeven = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentyTwo = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentyFive = new System.Windows.Forms.Label();
            this.label_HighModeRegEighteen = new System.Windows.Forms.Label();
            this.label_HighModeRegFour = new System.Windows.Forms.Label();
            this.label_HighModeRegSixteen = new System.Windows.Forms.Label();
            this.label_HighModeRegTwentyOne = new System.Windows.Forms.Label();
            this.label_HighModeRegTwenty = new System.Windows.Forms.Label();
            this.label_HighModeRegNineteen = new System.Windows.Forms.Label();
            this.label_HighModeRegEight = new System.Windows.Forms.Label();
            this.label_HighModeRegSeventeen = new System.Windows.Forms.Label();
            this.label_HighModeRegFourteen = new System.Windows.Forms.Label();
            this.label_HighModeRegSix = new System.Windows.Forms.Label();
            this.label_HighModeRegTen = new System.Windows.Forms.Label();
            this.label_HighModeRegTwo = new System.Windows.Forms.Label();
            this.label_HighModeRegThirteen = new System.Windows.Forms.Label();
            this.label_HighModeRegFive = new System.Windows.Forms.Label();
            this.label_HighModeRegEleven = new System.Windows.Forms.Label();
            this.label_HighModeRegThree = new System.Windows.Forms.Label();
            this.label_HighModeRegNine = new System.Windows.Forms.Label();
            this.label_HighModeRegOne = new System.Windows.Forms.Label();
            this.label_LowBit = new System.Windows.Forms.Label();
            this.label_MiddleBit = new System.Windows.Forms.Label();
            this.label_HighBit = new System.Windows.Forms.Label();
            this.uC_GlobalReg40 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg39 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg38 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg37 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg36 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg35 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg34 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg33 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg32 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg31 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg30 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg29 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg28 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg27 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg26 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg25 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg24 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg23 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg22 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg21 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg20 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg19 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg18 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg17 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg16 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg15 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg14 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg13 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg12 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg11 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg10 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg9 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg8 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg7 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg6 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg5 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg4 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg3 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg2 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.uC_GlobalReg1 = new SyveTra.GigabitSystem.UI.UC_XMChipExtendChip();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationTwoB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationTwoG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlanking50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationTwoR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationModeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationModeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationModeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensation1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensation1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensation1R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTwoTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingOneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingOneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingOneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingMod)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.groupBox_GobleReg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageB);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageG);
            this.panel_Normal.Controls.Add(this.chk_LowGrayCorrectionEn);
            this.panel_Normal.Controls.Add(this.comboBox_ScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.label_EnergySaving);
            this.panel_Normal.Controls.Add(this.comboBox_ShutdownDetectionVoltage);
            this.panel_Normal.Controls.Add(this.checkBox_ShutdownCurrentCheck);
            this.panel_Normal.Controls.Add(this.label_ThreadHold1);
            this.panel_Normal.Controls.Add(this.crystalButton_ShutdownTest);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationTwoB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationTwoG);
            this.panel_Normal.Controls.Add(this.checkBox_HiddenOptimizationTwoB);
            this.panel_Normal.Controls.Add(this.checkBox_HiddenOptimizationTwoG);
            this.panel_Normal.Controls.Add(this.checkBox_HiddenOptimizationTwoR);
            this.panel_Normal.Controls.Add(this.numericUpDown_HiddenOptimizationOneB);
            this.panel_Normal.Controls.Add(this.numericUpDown_HiddenOptimizationOneG);
            this.panel_Normal.Controls.Add(this.label_HiddenOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_HiddenOptimizationOneR);
            this.panel_Normal.Controls.Add(this.label_HiddenOptimizationOne);
            this.panel_Normal.Controls.Add(this.label_ScanMode);
            this.panel_Normal.Controls.Add(this.numericUpDown_ScanMode);
            this.panel_Normal.Controls.Add(this.label_LineBlankVol);
            this.panel_Normal.Controls.Add(this.numericUpDown_LineBlankLevel);
            this.panel_Normal.Controls.Add(this.checkBox_LineBlankEn);
            this.panel_Normal.Controls.Add(this.label_LineBlanking50);
            this.panel_Normal.Controls.Add(this.numericUpDown_LineBlanking50);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_TestGrade);
            this.panel_Normal.Controls.Add(this.label_TestGrade);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCurrentCheck);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageR);
            this.panel_Normal.Controls.Add(this.label_OpenCircuitCheckVoltageLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTransverseStriationImprove3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTransverseStriationImprove3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTransverseStriationImprove3R);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization3);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTransverseStriationImprove1);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization1);
            this.panel_Normal.Controls.Add(this.crystalButton_OpenTest);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayTransverseStriationImprove2);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayTransverseStriationImprove2);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayTransverseStriationImprove2);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationTwoR);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization2);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationModeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationModeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationModeR);
            this.panel_Normal.Controls.Add(this.label_CouplingOptimizationEnModel);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentGearB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentGearG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentGearR);
            this.panel_Normal.Controls.Add(this.label_CurrentGear);
            this.panel_Normal.Controls.Add(this.numericUpDown_KneeVoltageB);
            this.panel_Normal.Controls.Add(this.numericUpDown_KneeVoltageG);
            this.panel_Normal.Controls.Add(this.numericUpDown_KneeVoltageR);
            this.panel_Normal.Controls.Add(this.label_InflectionPointVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensation1B);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensation1G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensation1R);
            this.panel_Normal.Controls.Add(this.label_LowGrayBrightComps1);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown6);
            this.panel_Normal.Controls.Add(this.label_LowgrayBrightCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompensation3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompensation3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompensation3R);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Controls.Add(this.numericUpDown_BlankingMod);
            this.panel_Normal.Controls.Add(this.label_ScanBetweenTime);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(10, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(662, 607);
            this.panel_Normal.TabIndex = 207;
            // 
            // comboBox_OpenDetectionVoltageB
            // 
            this.comboBox_OpenDetectionVoltageB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageB.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageB.Items.AddRange(new object[] {
            ((object)("0.2")),
            ((object)("0.4")),
            ((object)("0.6")),
            ((object)("1.6"))});
            this.comboBox_OpenDetectionVoltageB.Location = new System.Drawing.Point(462, 584);
            this.comboBox_OpenDetectionVoltageB.Name = "comboBox_OpenDetectionVoltageB";
            this.comboBox_OpenDetectionVoltageB.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenDetectionVoltageB.TabIndex = 832;
            // 
            // comboBox_OpenDetectionVoltageG
            // 
            this.comboBox_OpenDetectionVoltageG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageG.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageG.Items.AddRange(new object[] {
            ((object)("0.2")),
            ((object)("0.4")),
            ((object)("0.6")),
            ((object)("1.6"))});
            this.comboBox_OpenDetectionVoltageG.Location = new System.Drawing.Point(309, 584);
            this.comboBox_OpenDetectionVoltageG.Name = "comboBox_OpenDetectionVoltageG";
            this.comboBox_OpenDetectionVoltageG.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenDetectionVoltageG.TabIndex = 831;
            // 
            // chk_LowGrayCorrectionEn
            // 
            this.chk_LowGrayCorrectionEn.AutoEllipsis = true;
            this.chk_LowGrayCorrectionEn.Location = new System.Drawing.Point(309, 515);
            this.chk_LowGrayCorrectionEn.Name = "chk_LowGrayCorrectionEn";
            this.chk_LowGrayCorrectionEn.Size = new System.Drawing.Size(125, 20);
            this.chk_LowGrayCorrectionEn.TabIndex = 830;
            this.chk_LowGrayCorrectionEn.Text = "补偿启用";
            this.chk_LowGrayCorrectionEn.UseVisualStyleBackColor = true;
            this.chk_LowGrayCorrectionEn.Click += new System.EventHandler(this.chk_LowGrayCorrectionEn_Click);
            // 
            // comboBox_ScreenEnergySaving
            // 
            this.comboBox_ScreenEnergySaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScreenEnergySaving.FormattingEnabled = true;
            this.comboBox_ScreenEnergySaving.Location = new System.Drawing.Point(161, 515);
            this.comboBox_ScreenEnergySaving.Name = "comboBox_ScreenEnergySaving";
            this.comboBox_ScreenEnergySaving.Size = new System.Drawing.Size(77, 20);
            this.comboBox_ScreenEnergySaving.TabIndex = 829;
            // 
            // label_EnergySaving
            // 
            this.label_EnergySaving.AutoEllipsis = true;
            this.label_EnergySaving.Location = new System.Drawing.Point(16, 518);
            this.label_EnergySaving.Name = "label_EnergySaving";
            this.label_EnergySaving.Size = new System.Drawing.Size(109, 18);
            this.label_EnergySaving.TabIndex = 828;
            this.label_EnergySaving.Text = "低功耗模式";
            // 
            // comboBox_ShutdownDetectionVoltage
            // 
            this.comboBox_ShutdownDetectionVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShutdownDetectionVoltage.FormattingEnabled = true;
            this.comboBox_ShutdownDetectionVoltage.Items.AddRange(new object[] {
            ((object)("0.2")),
            ((object)("0.4")),
            ((object)("0.6")),
            ((object)("1.6"))});
            this.comboBox_ShutdownDetectionVoltage.Location = new System.Drawing.Point(161, 651);
            this.comboBox_ShutdownDetectionVoltage.MaxDropDownItems = 63;
            this.comboBox_ShutdownDetectionVoltage.Name = "comboBox_ShutdownDetectionVoltage";
            this.comboBox_ShutdownDetectionVoltage.Size = new System.Drawing.Size(75, 20);
            this.comboBox_ShutdownDetectionVoltage.TabIndex = 827;
            // 
            // checkBox_ShutdownCurrentCheck
            // 
            this.checkBox_ShutdownCurrentCheck.AutoEllipsis = true;
            this.checkBox_ShutdownCurrentCheck.Location = new System.Drawing.Point(18, 622);
            this.checkBox_ShutdownCurrentCheck.Name = "checkBox_ShutdownCurrentCheck";
            this.checkBox_ShutdownCurrentCheck.Size = new System.Drawing.Size(137, 20);
            this.checkBox_ShutdownCurrentCheck.TabIndex = 826;
            this.checkBox_ShutdownCurrentCheck.Text = "启用短路保护功能";
            this.checkBox_ShutdownCurrentCheck.UseVisualStyleBackColor = true;
            this.checkBox_ShutdownCurrentCheck.Click += new System.EventHandler(this.checkBox_ShutdownCurrentCheck_Click);
            // 
            // label_ThreadHold1
            // 
            this.label_ThreadHold1.AutoEllipsis = true;
            this.label_ThreadHold1.Location = new System.Drawing.Point(17, 651);
            this.label_ThreadHold1.Name = "label_ThreadHold1";
            this.label_ThreadHold1.Size = new System.Drawing.Size(127, 23);
            this.label_ThreadHold1.TabIndex = 822;
            this.label_ThreadHold1.Text = "短路侦测电压";
            this.label_ThreadHold1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_ShutdownTest
            // 
            this.crystalButton_ShutdownTest.AutoEllipsis = true;
            this.crystalButton_ShutdownTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ShutdownTest.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ShutdownTest.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ShutdownTest.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ShutdownTest.ButtonCornorRadius = 5;
            this.crystalButton_ShutdownTest.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ShutdownTest.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ShutdownTest.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ShutdownTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ShutdownTest.IsButtonFoucs = false;
            this.crystalButton_ShutdownTest.Location = new System.Drawing.Point(161, 621);
            this.crystalButton_ShutdownTest.Name = "crystalButton_ShutdownTest";
            this.crystalButton_ShutdownTest.Size = new System.Drawing.Size(75, 20);
            this.crystalButton_ShutdownTest.TabIndex = 821;
            this.crystalButton_ShutdownTest.Text = "短路检测";
            this.crystalButton_ShutdownTest.Transparency = 50;
            this.crystalButton_ShutdownTest.UseVisualStyleBackColor = false;
            this.crystalButton_ShutdownTest.Click += new System.EventHandler(this.crystalButton_ShutdownTest_Click);
            // 
            // numericUpDown_CouplingOptimizationTwoB
            // 
            this.numericUpDown_CouplingOptimizationTwoB.Location = new System.Drawing.Point(460, 316);
            this.numericUpDown_CouplingOptimizationTwoB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationTwoB.Name = "numericUpDown_CouplingOptimizationTwoB";
            this.numericUpDown_CouplingOptimizationTwoB.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimizationTwoB.TabIndex = 820;
            this.numericUpDown_CouplingOptimizationTwoB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationTwoG
            // 
            this.numericUpDown_CouplingOptimizationTwoG.Location = new System.Drawing.Point(309, 316);
            this.numericUpDown_CouplingOptimizationTwoG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationTwoG.Name = "numericUpDown_CouplingOptimizationTwoG";
            this.numericUpDown_CouplingOptimizationTwoG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimizationTwoG.TabIndex = 819;
            this.numericUpDown_CouplingOptimizationTwoG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_HiddenOptimizationTwoB
            // 
            this.checkBox_HiddenOptimizationTwoB.AutoSize = true;
            this.checkBox_HiddenOptimizationTwoB.Location = new System.Drawing.Point(463, 137);
            this.checkBox_HiddenOptimizationTwoB.Name = "checkBox_HiddenOptimizationTwoB";
            this.checkBox_HiddenOptimizationTwoB.Size = new System.Drawing.Size(15, 14);
            this.checkBox_HiddenOptimizationTwoB.TabIndex = 818;
            this.checkBox_HiddenOptimizationTwoB.UseVisualStyleBackColor = true;
            // 
            // checkBox_HiddenOptimizationTwoG
            // 
            this.checkBox_HiddenOptimizationTwoG.AutoSize = true;
            this.checkBox_HiddenOptimizationTwoG.Location = new System.Drawing.Point(311, 137);
            this.checkBox_HiddenOptimizationTwoG.Name = "checkBox_HiddenOptimizationTwoG";
            this.checkBox_HiddenOptimizationTwoG.Size = new System.Drawing.Size(15, 14);
            this.checkBox_HiddenOptimizationTwoG.TabIndex = 817;
            this.checkBox_HiddenOptimizationTwoG.UseVisualStyleBackColor = true;
            // 
            // checkBox_HiddenOptimizationTwoR
            // 
            this.checkBox_HiddenOptimizationTwoR.AutoSize = true;
            this.checkBox_HiddenOptimizationTwoR.Location = new System.Drawing.Point(161, 137);
            this.checkBox_HiddenOptimizationTwoR.Name = "checkBox_HiddenOptimizationTwoR";
            this.checkBox_HiddenOptimizationTwoR.Size = new System.Drawing.Size(15, 14);
            this.checkBox_HiddenOptimizationTwoR.TabIndex = 816;
            this.checkBox_HiddenOptimizationTwoR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_HiddenOptimizationOneB
            // 
            this.numericUpDown_HiddenOptimizationOneB.Location = new System.Drawing.Point(460, 106);
            this.numericUpDown_HiddenOptimizationOneB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_HiddenOptimizationOneB.Name = "numericUpDown_HiddenOptimizationOneB";
            this.numericUpDown_HiddenOptimizationOneB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_HiddenOptimizationOneB.TabIndex = 815;
            this.numericUpDown_HiddenOptimizationOneB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HiddenOptimizationOneG
            // 
            this.numericUpDown_HiddenOptimizationOneG.Location = new System.Drawing.Point(309, 106);
            this.numericUpDown_HiddenOptimizationOneG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_HiddenOptimizationOneG.Name = "numericUpDown_HiddenOptimizationOneG";
            this.numericUpDown_HiddenOptimizationOneG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_HiddenOptimizationOneG.TabIndex = 814;
            this.numericUpDown_HiddenOptimizationOneG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_HiddenOptimizationTwo
            // 
            this.label_HiddenOptimizationTwo.AutoEllipsis = true;
            this.label_HiddenOptimizationTwo.Location = new System.Drawing.Point(17, 137);
            this.label_HiddenOptimizationTwo.Name = "label_HiddenOptimizationTwo";
            this.label_HiddenOptimizationTwo.Size = new System.Drawing.Size(127, 20);
            this.label_HiddenOptimizationTwo.TabIndex = 813;
            this.label_HiddenOptimizationTwo.Text = "消隐优化2";
            // 
            // numericUpDown_HiddenOptimizationOneR
            // 
            this.numericUpDown_HiddenOptimizationOneR.Location = new System.Drawing.Point(161, 106);
            this.numericUpDown_HiddenOptimizationOneR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_HiddenOptimizationOneR.Name = "numericUpDown_HiddenOptimizationOneR";
            this.numericUpDown_HiddenOptimizationOneR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_HiddenOptimizationOneR.TabIndex = 810;
            this.numericUpDown_HiddenOptimizationOneR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_HiddenOptimizationOne
            // 
            this.label_HiddenOptimizationOne.AutoEllipsis = true;
            this.label_HiddenOptimizationOne.Location = new System.Drawing.Point(17, 107);
            this.label_HiddenOptimizationOne.Name = "label_HiddenOptimizationOne";
            this.label_HiddenOptimizationOne.Size = new System.Drawing.Size(127, 20);
            this.label_HiddenOptimizationOne.TabIndex = 811;
            this.label_HiddenOptimizationOne.Text = "消隐优化1";
            // 
            // label_ScanMode
            // 
            this.label_ScanMode.AutoEllipsis = true;
            this.label_ScanMode.Location = new System.Drawing.Point(18, 681);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(111, 19);
            this.label_ScanMode.TabIndex = 808;
            this.label_ScanMode.Text = "扫描模式";
            this.label_ScanMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ScanMode
            // 
            this.numericUpDown_ScanMode.Location = new System.Drawing.Point(161, 680);
            this.numericUpDown_ScanMode.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScanMode.Name = "numericUpDown_ScanMode";
            this.numericUpDown_ScanMode.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ScanMode.TabIndex = 809;
            this.numericUpDown_ScanMode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LineBlankVol
            // 
            this.label_LineBlankVol.AutoEllipsis = true;
            this.label_LineBlankVol.Location = new System.Drawing.Point(17, 740);
            this.label_LineBlankVol.Name = "label_LineBlankVol";
            this.label_LineBlankVol.Size = new System.Drawing.Size(111, 19);
            this.label_LineBlankVol.TabIndex = 805;
            this.label_LineBlankVol.Text = "行消隐电压";
            this.label_LineBlankVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineBlankLevel
            // 
            this.numericUpDown_LineBlankLevel.Location = new System.Drawing.Point(161, 740);
            this.numericUpDown_LineBlankLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_LineBlankLevel.Name = "numericUpDown_LineBlankLevel";
            this.numericUpDown_LineBlankLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LineBlankLevel.TabIndex = 806;
            this.numericUpDown_LineBlankLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_LineBlankEn
            // 
            this.checkBox_LineBlankEn.AutoEllipsis = true;
            this.checkBox_LineBlankEn.Location = new System.Drawing.Point(252, 741);
            this.checkBox_LineBlankEn.Name = "checkBox_LineBlankEn";
            this.checkBox_LineBlankEn.Size = new System.Drawing.Size(93, 21);
            this.checkBox_LineBlankEn.TabIndex = 807;
            this.checkBox_LineBlankEn.Text = "行消隐增强";
            this.checkBox_LineBlankEn.UseVisualStyleBackColor = true;
            this.checkBox_LineBlankEn.CheckedChanged += new System.EventHandler(this.checkBox_LineBlankEn_CheckedChanged);
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(17, 709);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(111, 19);
            this.label_LineBlanking50.TabIndex = 801;
            this.label_LineBlanking50.Text = "行消隐时间";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineBlanking50
            // 
            this.numericUpDown_LineBlanking50.Location = new System.Drawing.Point(161, 710);
            this.numericUpDown_LineBlanking50.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LineBlanking50.Name = "numericUpDown_LineBlanking50";
            this.numericUpDown_LineBlanking50.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LineBlanking50.TabIndex = 802;
            this.numericUpDown_LineBlanking50.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(14, 796);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(620, 149);
            this.uC_ChipCurrentGain1.TabIndex = 800;
            // 
            // numericUpDown_TestGrade
            // 
            this.numericUpDown_TestGrade.Location = new System.Drawing.Point(463, 549);
            this.numericUpDown_TestGrade.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_TestGrade.Name = "numericUpDown_TestGrade";
            this.numericUpDown_TestGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_TestGrade.TabIndex = 798;
            this.numericUpDown_TestGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_TestGrade
            // 
            this.label_TestGrade.AutoEllipsis = true;
            this.label_TestGrade.Location = new System.Drawing.Point(309, 551);
            this.label_TestGrade.Name = "label_TestGrade";
            this.label_TestGrade.Size = new System.Drawing.Size(139, 20);
            this.label_TestGrade.TabIndex = 799;
            this.label_TestGrade.Text = "检测等级：";
            // 
            // checkBox_OpenCurrentCheck
            // 
            this.checkBox_OpenCurrentCheck.AutoEllipsis = true;
            this.checkBox_OpenCurrentCheck.Location = new System.Drawing.Point(18, 549);
            this.checkBox_OpenCurrentCheck.Name = "checkBox_OpenCurrentCheck";
            this.checkBox_OpenCurrentCheck.Size = new System.Drawing.Size(126, 20);
            this.checkBox_OpenCurrentCheck.TabIndex = 797;
            this.checkBox_OpenCurrentCheck.Text = "启用开路保护功能";
            this.checkBox_OpenCurrentCheck.UseVisualStyleBackColor = true;
            this.checkBox_OpenCurrentCheck.Click += new System.EventHandler(this.checkBox_OpenCurrentCheck_Click);
            // 
            // comboBox_OpenDetectionVoltageR
            // 
            this.comboBox_OpenDetectionVoltageR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageR.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageR.Items.AddRange(new object[] {
            ((object)("0.2")),
            ((object)("0.4")),
            ((object)("0.6")),
            ((object)("1.6"))});
            this.comboBox_OpenDetectionVoltageR.Location = new System.Drawing.Point(161, 584);
            this.comboBox_OpenDetectionVoltageR.Name = "comboBox_OpenDetectionVoltageR";
            this.comboBox_OpenDetectionVoltageR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenDetectionVoltageR.TabIndex = 794;
            // 
            // label_OpenCircuitCheckVoltageLevel
            // 
            this.label_OpenCircuitCheckVoltageLevel.AutoEllipsis = true;
            this.label_OpenCircuitCheckVoltageLevel.Location = new System.Drawing.Point(17, 583);
            this.label_OpenCircuitCheckVoltageLevel.Name = "label_OpenCircuitCheckVoltageLevel";
            this.label_OpenCircuitCheckVoltageLevel.Size = new System.Drawing.Size(139, 20);
            this.label_OpenCircuitCheckVoltageLevel.TabIndex = 793;
            this.label_OpenCircuitCheckVoltageLevel.Text = "开路检测电压";
            this.label_OpenCircuitCheckVoltageLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayTransverseStriationImprove3B
            // 
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Location = new System.Drawing.Point(461, 451);
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Name = "numericUpDown_LowGrayTransverseStriationImprove3B";
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayTransverseStriationImprove3B.TabIndex = 790;
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayTransverseStriationImprove3G
            // 
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Location = new System.Drawing.Point(310, 452);
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Name = "numericUpDown_LowGrayTransverseStriationImprove3G";
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayTransverseStriationImprove3G.TabIndex = 789;
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayTransverseStriationImprove3R
            // 
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Location = new System.Drawing.Point(161, 453);
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Name = "numericUpDown_LowGrayTransverseStriationImprove3R";
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayTransverseStriationImprove3R.TabIndex = 788;
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_GradualTransitionOptimization3
            // 
            this.label_GradualTransitionOptimization3.AutoEllipsis = true;
            this.label_GradualTransitionOptimization3.Location = new System.Drawing.Point(16, 455);
            this.label_GradualTransitionOptimization3.Name = "label_GradualTransitionOptimization3";
            this.label_GradualTransitionOptimization3.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization3.TabIndex = 791;
            this.label_GradualTransitionOptimization3.Text = "渐变过渡优化3";
            // 
            // numericUpDown_LowGrayTransverseStriationImprove1
            // 
            this.numericUpDown_LowGrayTransverseStriationImprove1.Location = new System.Drawing.Point(161, 480);
            this.numericUpDown_LowGrayTransverseStriationImprove1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LowGrayTransverseStriationImprove1.Name = "numericUpDown_LowGrayTransverseStriationImprove1";
            this.numericUpDown_LowGrayTransverseStriationImprove1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayTransverseStriationImprove1.TabIndex = 786;
            this.numericUpDown_LowGrayTransverseStriationImprove1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_GradualTransitionOptimization1
            // 
            this.label_GradualTransitionOptimization1.AutoEllipsis = true;
            this.label_GradualTransitionOptimization1.Location = new System.Drawing.Point(16, 482);
            this.label_GradualTransitionOptimization1.Name = "label_GradualTransitionOptimization1";
            this.label_GradualTransitionOptimization1.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization1.TabIndex = 787;
            this.label_GradualTransitionOptimization1.Text = "渐变过渡优化1";
            // 
            // crystalButton_OpenTest
            // 
            this.crystalButton_OpenTest.AutoEllipsis = true;
            this.crystalButton_OpenTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OpenTest.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OpenTest.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OpenTest.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_OpenTest.ButtonCornorRadius = 5;
            this.crystalButton_OpenTest.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_OpenTest.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_OpenTest.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_OpenTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_OpenTest.IsButtonFoucs = false;
            this.crystalButton_OpenTest.Location = new System.Drawing.Point(161, 545);
            this.crystalButton_OpenTest.Name = "crystalButton_OpenTest";
            this.crystalButton_OpenTest.Size = new System.Drawing.Size(75, 20);
            this.crystalButton_OpenTest.TabIndex = 776;
            this.crystalButton_OpenTest.Text = "开路检测";
            this.crystalButton_OpenTest.Transparency = 50;
            this.crystalButton_OpenTest.UseVisualStyleBackColor = false;
            this.crystalButton_OpenTest.Click += new System.EventHandler(this.crystalButton_Test_Click);
            // 
            // numericUpDown_BLowGrayTransverseStriationImprove2
            // 
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Location = new System.Drawing.Point(461, 424);
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Name = "numericUpDown_BLowGrayTransverseStriationImprove2";
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayTransverseStriationImprove2.TabIndex = 780;
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayTransverseStriationImprove2
            // 
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Location = new System.Drawing.Point(310, 425);
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Name = "numericUpDown_GLowGrayTransverseStriationImprove2";
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayTransverseStriationImprove2.TabIndex = 779;
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayTransverseStriationImprove2
            // 
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Location = new System.Drawing.Point(161, 426);
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Name = "numericUpDown_RLowGrayTransverseStriationImprove2";
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayTransverseStriationImprove2.TabIndex = 778;
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationTwoR
            // 
            this.numericUpDown_CouplingOptimizationTwoR.Location = new System.Drawing.Point(160, 316);
            this.numericUpDown_CouplingOptimizationTwoR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationTwoR.Name = "numericUpDown_CouplingOptimizationTwoR";
            this.numericUpDown_CouplingOptimizationTwoR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimizationTwoR.TabIndex = 777;
            this.numericUpDown_CouplingOptimizationTwoR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_GradualTransitionOptimization2
            // 
            this.label_GradualTransitionOptimization2.AutoEllipsis = true;
            this.label_GradualTransitionOptimization2.Location = new System.Drawing.Point(16, 428);
            this.label_GradualTransitionOptimization2.Name = "label_GradualTransitionOptimization2";
            this.label_GradualTransitionOptimization2.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization2.TabIndex = 782;
            this.label_GradualTransitionOptimization2.Text = "渐变过渡优化2";
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(16, 318);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(127, 20);
            this.label_EnableCouplingToAdjust.TabIndex = 781;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2";
            // 
            // numericUpDown_CouplingOptimizationModeB
            // 
            this.numericUpDown_CouplingOptimizationModeB.Location = new System.Drawing.Point(460, 393);
            this.numericUpDown_CouplingOptimizationModeB.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationModeB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationModeB.Name = "numericUpDown_CouplingOptimizationModeB";
            this.numericUpDown_CouplingOptimizationModeB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingOptimizationModeB.TabIndex = 772;
            this.numericUpDown_CouplingOptimizationModeB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationModeG
            // 
            this.numericUpDown_CouplingOptimizationModeG.Location = new System.Drawing.Point(309, 393);
            this.numericUpDown_CouplingOptimizationModeG.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationModeG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationModeG.Name = "numericUpDown_CouplingOptimizationModeG";
            this.numericUpDown_CouplingOptimizationModeG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_CouplingOptimizationModeG.TabIndex = 771;
            this.numericUpDown_CouplingOptimizationModeG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CouplingOptimizationModeR
            // 
            this.numericUpDown_CouplingOptimizationModeR.Location = new System.Drawing.Point(160, 393);
            this.numericUpDown_CouplingOptimizationModeR.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationModeR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CouplingOptimizationModeR.Name = "numericUpDown_CouplingOptimizationModeR";
            this.numericUpDown_CouplingOptimizationModeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimizationModeR.TabIndex = 770;
            this.numericUpDown_CouplingOptimizationModeR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(16, 395);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 20);
            this.label_CouplingOptimizationEnModel.TabIndex = 773;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式";
            // 
            // numericUpDown_CurrentGearB
            // 
            this.numericUpDown_CurrentGearB.Location = new System.Drawing.Point(460, 366);
            this.numericUpDown_CurrentGearB.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_CurrentGearB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CurrentGearB.Name = "numericUpDown_CurrentGearB";
            this.numericUpDown_CurrentGearB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CurrentGearB.TabIndex = 768;
            this.numericUpDown_CurrentGearB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CurrentGearG
            // 
            this.numericUpDown_CurrentGearG.Location = new System.Drawing.Point(309, 366);
            this.numericUpDown_CurrentGearG.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_CurrentGearG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CurrentGearG.Name = "numericUpDown_CurrentGearG";
            this.numericUpDown_CurrentGearG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_CurrentGearG.TabIndex = 767;
            this.numericUpDown_CurrentGearG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_CurrentGearR
            // 
            this.numericUpDown_CurrentGearR.Location = new System.Drawing.Point(160, 366);
            this.numericUpDown_CurrentGearR.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_CurrentGearR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_CurrentGearR.Name = "numericUpDown_CurrentGearR";
            this.numericUpDown_CurrentGearR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentGearR.TabIndex = 766;
            this.numericUpDown_CurrentGearR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(16, 368);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 20);
            this.label_CurrentGear.TabIndex = 769;
            this.label_CurrentGear.Text = "电流挡位";
            // 
            // numericUpDown_KneeVoltageB
            // 
            this.numericUpDown_KneeVoltageB.Location = new System.Drawing.Point(460, 340);
            this.numericUpDown_KneeVoltageB.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_KneeVoltageB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_KneeVoltageB.Name = "numericUpDown_KneeVoltageB";
            this.numericUpDown_KneeVoltageB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_KneeVoltageB.TabIndex = 764;
            this.numericUpDown_KneeVoltageB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_KneeVoltageG
            // 
            this.numericUpDown_KneeVoltageG.Location = new System.Drawing.Point(309, 340);
            this.numericUpDown_KneeVoltageG.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_KneeVoltageG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_KneeVoltageG.Name = "numericUpDown_KneeVoltageG";
            this.numericUpDown_KneeVoltageG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_KneeVoltageG.TabIndex = 763;
            this.numericUpDown_KneeVoltageG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_KneeVoltageR
            // 
            this.numericUpDown_KneeVoltageR.Location = new System.Drawing.Point(160, 340);
            this.numericUpDown_KneeVoltageR.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_KneeVoltageR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_KneeVoltageR.Name = "numericUpDown_KneeVoltageR";
            this.numericUpDown_KneeVoltageR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_KneeVoltageR.TabIndex = 762;
            this.numericUpDown_KneeVoltageR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_InflectionPointVoltage
            // 
            this.label_InflectionPointVoltage.AutoEllipsis = true;
            this.label_InflectionPointVoltage.Location = new System.Drawing.Point(16, 342);
            this.label_InflectionPointVoltage.Name = "label_InflectionPointVoltage";
            this.label_InflectionPointVoltage.Size = new System.Drawing.Size(127, 20);
            this.label_InflectionPointVoltage.TabIndex = 765;
            this.label_InflectionPointVoltage.Text = "拐点电压";
            // 
            // numericUpDown_LowgrayBrightCompensation1B
            // 
            this.numericUpDown_LowgrayBrightCompensation1B.Location = new System.Drawing.Point(460, 267);
            this.numericUpDown_LowgrayBrightCompensation1B.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_LowgrayBrightCompensation1B.Name = "numericUpDown_LowgrayBrightCompensation1B";
            this.numericUpDown_LowgrayBrightCompensation1B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowgrayBrightCompensation1B.TabIndex = 760;
            this.numericUpDown_LowgrayBrightCompensation1B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowgrayBrightCompensation1G
            // 
            this.numericUpDown_LowgrayBrightCompensation1G.Location = new System.Drawing.Point(309, 267);
            this.numericUpDown_LowgrayBrightCompensation1G.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_LowgrayBrightCompensation1G.Name = "numericUpDown_LowgrayBrightCompensation1G";
            this.numericUpDown_LowgrayBrightCompensation1G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowgrayBrightCompensation1G.TabIndex = 759;
            this.numericUpDown_LowgrayBrightCompensation1G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowgrayBrightCompensation1R
            // 
            this.numericUpDown_LowgrayBrightCompensation1R.Location = new System.Drawing.Point(160, 267);
            this.numericUpDown_LowgrayBrightCompensation1R.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_LowgrayBrightCompensation1R.Name = "numericUpDown_LowgrayBrightCompensation1R";
            this.numericUpDown_LowgrayBrightCompensation1R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowgrayBrightCompensation1R.TabIndex = 758;
            this.numericUpDown_LowgrayBrightCompensation1R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowGrayBrightComps1
            // 
            this.label_LowGrayBrightComps1.AutoEllipsis = true;
            this.label_LowGrayBrightComps1.Location = new System.Drawing.Point(15, 269);
            this.label_LowGrayBrightComps1.Name = "label_LowGrayBrightComps1";
            this.label_LowGrayBrightComps1.Size = new System.Drawing.Size(139, 20);
            this.label_LowGrayBrightComps1.TabIndex = 761;
            this.label_LowGrayBrightComps1.Text = "低灰亮度补偿1";
            // 
            // numericUpDown_LowgrayBrightCompensationTime
            // 
            this.numericUpDown_LowgrayBrightCompensationTime.Location = new System.Drawing.Point(160, 241);
            this.numericUpDown_LowgrayBrightCompensationTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowgrayBrightCompensationTime.Name = "numericUpDown_LowgrayBrightCompensationTime";
            this.numericUpDown_LowgrayBrightCompensationTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowgrayBrightCompensationTime.TabIndex = 748;
            this.numericUpDown_LowgrayBrightCompensationTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(160, 241);
            this.numericUpDown6.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown6.TabIndex = 749;
            this.numericUpDown6.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowgrayBrightCompensationTime
            // 
            this.label_LowgrayBrightCompensationTime.AutoEllipsis = true;
            this.label_LowgrayBrightCompensationTime.Location = new System.Drawing.Point(16, 244);
            this.label_LowgrayBrightCompensationTime.Name = "label_LowgrayBrightCompensationTime";
            this.label_LowgrayBrightCompensationTime.Size = new System.Drawing.Size(127, 20);
            this.label_LowgrayBrightCompensationTime.TabIndex = 754;
            this.label_LowgrayBrightCompensationTime.Text = "低灰亮度补偿时间";
            // 
            // numericUpDown_LowGrayCompensation3B
            // 
            this.numericUpDown_LowGrayCompensation3B.Location = new System.Drawing.Point(460, 215);
            this.numericUpDown_LowGrayCompensation3B.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompensation3B.Name = "numericUpDown_LowGrayCompensation3B";
            this.numericUpDown_LowGrayCompensation3B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayCompensation3B.TabIndex = 746;
            this.numericUpDown_LowGrayCompensation3B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayCompensation3G
            // 
            this.numericUpDown_LowGrayCompensation3G.Location = new System.Drawing.Point(309, 215);
            this.numericUpDown_LowGrayCompensation3G.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompensation3G.Name = "numericUpDown_LowGrayCompensation3G";
            this.numericUpDown_LowGrayCompensation3G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayCompensation3G.TabIndex = 745;
            this.numericUpDown_LowGrayCompensation3G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_LowGrayCompensation3R
            // 
            this.numericUpDown_LowGrayCompensation3R.Location = new System.Drawing.Point(160, 215);
            this.numericUpDown_LowGrayCompensation3R.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_LowGrayCompensation3R.Name = "numericUpDown_LowGrayCompensation3R";
            this.numericUpDown_LowGrayCompensation3R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayCompensation3R.TabIndex = 744;
            this.numericUpDown_LowGrayCompensation3R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_LowAshColorCastCompensation3
            // 
            this.label_LowAshColorCastCompensation3.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation3.Location = new System.Drawing.Point(16, 217);
            this.label_LowAshColorCastCompensation3.Name = "label_LowAshColorCastCompensation3";
            this.label_LowAshColorCastCompensation3.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshColorCastCompensation3.TabIndex = 747;
            this.label_LowAshColorCastCompensation3.Text = "低灰偏色补偿3";
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(460, 292);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 735;
            this.numericUpDown_BCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BlankingTwoTime
            // 
            this.numericUpDown_BlankingTwoTime.Location = new System.Drawing.Point(161, 80);
            this.numericUpDown_BlankingTwoTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BlankingTwoTime.Name = "numericUpDown_BlankingTwoTime";
            this.numericUpDown_BlankingTwoTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingTwoTime.TabIndex = 722;
            this.numericUpDown_BlankingTwoTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowGrayCompensationTwo
            // 
            this.numericUpDown_BLowGrayCompensationTwo.Location = new System.Drawing.Point(460, 190);
            this.numericUpDown_BLowGrayCompensationTwo.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayCompensationTwo.Name = "numericUpDown_BLowGrayCompensationTwo";
            this.numericUpDown_BLowGrayCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensationTwo.TabIndex = 738;
            this.numericUpDown_BLowGrayCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BLowGrayCompensationOne
            // 
            this.numericUpDown_BLowGrayCompensationOne.Location = new System.Drawing.Point(460, 164);
            this.numericUpDown_BLowGrayCompensationOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_BLowGrayCompensationOne.Name = "numericUpDown_BLowGrayCompensationOne";
            this.numericUpDown_BLowGrayCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensationOne.TabIndex = 734;
            this.numericUpDown_BLowGrayCompensationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_BBlankingOneLevel
            // 
            this.numericUpDown_BBlankingOneLevel.Location = new System.Drawing.Point(461, 54);
            this.numericUpDown_BBlankingOneLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BBlankingOneLevel.Name = "numericUpDown_BBlankingOneLevel";
            this.numericUpDown_BBlankingOneLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BBlankingOneLevel.TabIndex = 736;
            this.numericUpDown_BBlankingOneLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(309, 292);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 727;
            this.numericUpDown_GCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayCompensationTwo
            // 
            this.numericUpDown_GLowGrayCompensationTwo.Location = new System.Drawing.Point(309, 190);
            this.numericUpDown_GLowGrayCompensationTwo.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayCompensationTwo.Name = "numericUpDown_GLowGrayCompensationTwo";
            this.numericUpDown_GLowGrayCompensationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensationTwo.TabIndex = 728;
            this.numericUpDown_GLowGrayCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GLowGrayCompensationOne
            // 
            this.numericUpDown_GLowGrayCompensationOne.Location = new System.Drawing.Point(309, 164);
            this.numericUpDown_GLowGrayCompensationOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GLowGrayCompensationOne.Name = "numericUpDown_GLowGrayCompensationOne";
            this.numericUpDown_GLowGrayCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensationOne.TabIndex = 729;
            this.numericUpDown_GLowGrayCompensationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GBlankingOneLevel
            // 
            this.numericUpDown_GBlankingOneLevel.Location = new System.Drawing.Point(310, 54);
            this.numericUpDown_GBlankingOneLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GBlankingOneLevel.Name = "numericUpDown_GBlankingOneLevel";
            this.numericUpDown_GBlankingOneLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GBlankingOneLevel.TabIndex = 732;
            this.numericUpDown_GBlankingOneLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayCompensationTwo
            // 
            this.numericUpDown_RLowGrayCompensationTwo.Location = new System.Drawing.Point(160, 190);
            this.numericUpDown_RLowGrayCompensationTwo.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayCompensationTwo.Name = "numericUpDown_RLowGrayCompensationTwo";
            this.numericUpDown_RLowGrayCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationTwo.TabIndex = 726;
            this.numericUpDown_RLowGrayCompensationTwo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RLowGrayCompensationOne
            // 
            this.numericUpDown_RLowGrayCompensationOne.Location = new System.Drawing.Point(160, 164);
            this.numericUpDown_RLowGrayCompensationOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RLowGrayCompensationOne.Name = "numericUpDown_RLowGrayCompensationOne";
            this.numericUpDown_RLowGrayCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationOne.TabIndex = 721;
            this.numericUpDown_RLowGrayCompensationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(160, 292);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 725;
            this.numericUpDown_RCouplingOptimizationOne.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RTheFistScanDarkCompensation
            // 
            this.numericUpDown_RTheFistScanDarkCompensation.Location = new System.Drawing.Point(161, 80);
            this.numericUpDown_RTheFistScanDarkCompensation.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RTheFistScanDarkCompensation.Name = "numericUpDown_RTheFistScanDarkCompensation";
            this.numericUpDown_RTheFistScanDarkCompensation.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensation.TabIndex = 724;
            this.numericUpDown_RTheFistScanDarkCompensation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_RBlankingOneLevel
            // 
            this.numericUpDown_RBlankingOneLevel.Location = new System.Drawing.Point(161, 54);
            this.numericUpDown_RBlankingOneLevel.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RBlankingOneLevel.Name = "numericUpDown_RBlankingOneLevel";
            this.numericUpDown_RBlankingOneLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RBlankingOneLevel.TabIndex = 723;
            this.numericUpDown_RBlankingOneLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(16, 294);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(127, 20);
            this.label_CrossCouplingToAdjust.TabIndex = 740;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1";
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(16, 192);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshColorCastCompensation2.TabIndex = 741;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2";
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(16, 167);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshColorCastCompensation1.TabIndex = 742;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1";
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(17, 81);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationTime.TabIndex = 743;
            this.label_ShadowEliminationTime.Text = "消影时间";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(17, 56);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationLevel1.TabIndex = 739;
            this.label_ShadowEliminationLevel1.Text = "消影等级";
            // 
            // numericUpDown_BlankingMod
            // 
            this.numericUpDown_BlankingMod.Location = new System.Drawing.Point(161, 769);
            this.numericUpDown_BlankingMod.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BlankingMod.Name = "numericUpDown_BlankingMod";
            this.numericUpDown_BlankingMod.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BlankingMod.TabIndex = 446;
            this.numericUpDown_BlankingMod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_ScanBetweenTime
            // 
            this.label_ScanBetweenTime.AutoEllipsis = true;
            this.label_ScanBetweenTime.Location = new System.Drawing.Point(17, 769);
            this.label_ScanBetweenTime.Name = "label_ScanBetweenTime";
            this.label_ScanBetweenTime.Size = new System.Drawing.Size(111, 19);
            this.label_ScanBetweenTime.TabIndex = 420;
            this.label_ScanBetweenTime.Text = "扫描间隔时间";
            this.label_ScanBetweenTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(158, 17);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(84, 20);
            this.label_redChip.TabIndex = 146;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(308, 17);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(84, 20);
            this.label_greenChip.TabIndex = 147;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(456, 17);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(84, 20);
            this.label_blueChip.TabIndex = 148;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(403, 627);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_setDefineValue.TabIndex = 212;
            this.crystalButton_setDefineValue.Text = "恢复寄存器默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(10, 627);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 210;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_Advance_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(564, 627);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Send.TabIndex = 211;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoScroll = true;
            this.panel_Expert.Controls.Add(this.groupBox_GobleReg);
            this.panel_Expert.Location = new System.Drawing.Point(690, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(666, 607);
            this.panel_Expert.TabIndex = 213;
            // 
            // groupBox_GobleReg
            // 
            this.groupBox_GobleReg.AutoSize = true;
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegFifteen);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtyNine);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtyOne);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtySix);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentyThree);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegForty);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentyEight);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtyEight);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtyFour);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtyTwo);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtySeven);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtyFive);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirty);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirtyThree);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegSeven);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentySix);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentyFour);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentyNine);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwelve);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentySeven);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentyTwo);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentyFive);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegEighteen);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegFour);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegSixteen);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwentyOne);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwenty);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegNineteen);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegEight);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegSeventeen);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegFourteen);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegSix);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTen);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegTwo);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThirteen);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegFive);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegEleven);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegThree);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegNine);
            this.groupBox_GobleReg.Controls.Add(this.label_HighModeRegOne);
            this.groupBox_GobleReg.Controls.Add(this.label_LowBit);
            this.groupBox_GobleReg.Controls.Add(this.label_MiddleBit);
            this.groupBox_GobleReg.Controls.Add(this.label_HighBit);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg40);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg39);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg38);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg37);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg36);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg35);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg34);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg33);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg32);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg31);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg30);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg29);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg28);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg27);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg26);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg25);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg24);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg23);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg22);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg21);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg20);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg19);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg18);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg17);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg16);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg15);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg14);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg13);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg12);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg11);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg10);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg9);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg8);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg7);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg6);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg5);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg4);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg3);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg2);
            this.groupBox_GobleReg.Controls.Add(this.uC_GlobalReg1);
            this.groupBox_GobleReg.Location = new System.Drawing.Point(3, 4);
            this.groupBox_GobleReg.Name = "groupBox_GobleReg";
            this.groupBox_GobleReg.Size = new System.Drawing.Size(645, 1954);
            this.groupBox_GobleReg.TabIndex = 1;
            this.groupBox_GobleReg.TabStop = false;
            this.groupBox_GobleReg.Text = "全局寄存器";
            // 
            // label_HighModeRegFifteen
            // 
            this.label_HighModeRegFifteen.AutoEllipsis = true;
            this.label_HighModeRegFifteen.Location = new System.Drawing.Point(17, 707);
            this.label_HighModeRegFifteen.Name = "label_HighModeRegFifteen";
            this.label_HighModeRegFifteen.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegFifteen.TabIndex = 843;
            this.label_HighModeRegFifteen.Text = "15";
            this.label_HighModeRegFifteen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtyNine
            // 
            this.label_HighModeRegThirtyNine.AutoEllipsis = true;
            this.label_HighModeRegThirtyNine.Location = new System.Drawing.Point(17, 1856);
            this.label_HighModeRegThirtyNine.Name = "label_HighModeRegThirtyNine";
            this.label_HighModeRegThirtyNine.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtyNine.TabIndex = 844;
            this.label_HighModeRegThirtyNine.Text = "39";
            this.label_HighModeRegThirtyNine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtyOne
            // 
            this.label_HighModeRegThirtyOne.AutoEllipsis = true;
            this.label_HighModeRegThirtyOne.Location = new System.Drawing.Point(17, 1478);
            this.label_HighModeRegThirtyOne.Name = "label_HighModeRegThirtyOne";
            this.label_HighModeRegThirtyOne.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtyOne.TabIndex = 844;
            this.label_HighModeRegThirtyOne.Text = "31";
            this.label_HighModeRegThirtyOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtySix
            // 
            this.label_HighModeRegThirtySix.AutoEllipsis = true;
            this.label_HighModeRegThirtySix.Location = new System.Drawing.Point(17, 1713);
            this.label_HighModeRegThirtySix.Name = "label_HighModeRegThirtySix";
            this.label_HighModeRegThirtySix.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtySix.TabIndex = 841;
            this.label_HighModeRegThirtySix.Text = "36";
            this.label_HighModeRegThirtySix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentyThree
            // 
            this.label_HighModeRegTwentyThree.AutoEllipsis = true;
            this.label_HighModeRegTwentyThree.Location = new System.Drawing.Point(17, 1096);
            this.label_HighModeRegTwentyThree.Name = "label_HighModeRegTwentyThree";
            this.label_HighModeRegTwentyThree.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentyThree.TabIndex = 844;
            this.label_HighModeRegTwentyThree.Text = "23";
            this.label_HighModeRegTwentyThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegForty
            // 
            this.label_HighModeRegForty.AutoEllipsis = true;
            this.label_HighModeRegForty.Location = new System.Drawing.Point(17, 1902);
            this.label_HighModeRegForty.Name = "label_HighModeRegForty";
            this.label_HighModeRegForty.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegForty.TabIndex = 845;
            this.label_HighModeRegForty.Text = "40";
            this.label_HighModeRegForty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentyEight
            // 
            this.label_HighModeRegTwentyEight.AutoEllipsis = true;
            this.label_HighModeRegTwentyEight.Location = new System.Drawing.Point(17, 1336);
            this.label_HighModeRegTwentyEight.Name = "label_HighModeRegTwentyEight";
            this.label_HighModeRegTwentyEight.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentyEight.TabIndex = 841;
            this.label_HighModeRegTwentyEight.Text = "28";
            this.label_HighModeRegTwentyEight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtyEight
            // 
            this.label_HighModeRegThirtyEight.AutoEllipsis = true;
            this.label_HighModeRegThirtyEight.Location = new System.Drawing.Point(17, 1809);
            this.label_HighModeRegThirtyEight.Name = "label_HighModeRegThirtyEight";
            this.label_HighModeRegThirtyEight.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtyEight.TabIndex = 842;
            this.label_HighModeRegThirtyEight.Text = "38";
            this.label_HighModeRegThirtyEight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtyFour
            // 
            this.label_HighModeRegThirtyFour.AutoEllipsis = true;
            this.label_HighModeRegThirtyFour.Location = new System.Drawing.Point(17, 1620);
            this.label_HighModeRegThirtyFour.Name = "label_HighModeRegThirtyFour";
            this.label_HighModeRegThirtyFour.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtyFour.TabIndex = 839;
            this.label_HighModeRegThirtyFour.Text = "34";
            this.label_HighModeRegThirtyFour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtyTwo
            // 
            this.label_HighModeRegThirtyTwo.AutoEllipsis = true;
            this.label_HighModeRegThirtyTwo.Location = new System.Drawing.Point(17, 1526);
            this.label_HighModeRegThirtyTwo.Name = "label_HighModeRegThirtyTwo";
            this.label_HighModeRegThirtyTwo.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtyTwo.TabIndex = 845;
            this.label_HighModeRegThirtyTwo.Text = "32";
            this.label_HighModeRegThirtyTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtySeven
            // 
            this.label_HighModeRegThirtySeven.AutoEllipsis = true;
            this.label_HighModeRegThirtySeven.Location = new System.Drawing.Point(17, 1762);
            this.label_HighModeRegThirtySeven.Name = "label_HighModeRegThirtySeven";
            this.label_HighModeRegThirtySeven.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtySeven.TabIndex = 843;
            this.label_HighModeRegThirtySeven.Text = "37";
            this.label_HighModeRegThirtySeven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtyFive
            // 
            this.label_HighModeRegThirtyFive.AutoEllipsis = true;
            this.label_HighModeRegThirtyFive.Location = new System.Drawing.Point(17, 1666);
            this.label_HighModeRegThirtyFive.Name = "label_HighModeRegThirtyFive";
            this.label_HighModeRegThirtyFive.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtyFive.TabIndex = 840;
            this.label_HighModeRegThirtyFive.Text = "35";
            this.label_HighModeRegThirtyFive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirty
            // 
            this.label_HighModeRegThirty.AutoEllipsis = true;
            this.label_HighModeRegThirty.Location = new System.Drawing.Point(17, 1431);
            this.label_HighModeRegThirty.Name = "label_HighModeRegThirty";
            this.label_HighModeRegThirty.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirty.TabIndex = 842;
            this.label_HighModeRegThirty.Text = "30";
            this.label_HighModeRegThirty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirtyThree
            // 
            this.label_HighModeRegThirtyThree.AutoEllipsis = true;
            this.label_HighModeRegThirtyThree.Location = new System.Drawing.Point(17, 1573);
            this.label_HighModeRegThirtyThree.Name = "label_HighModeRegThirtyThree";
            this.label_HighModeRegThirtyThree.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirtyThree.TabIndex = 838;
            this.label_HighModeRegThirtyThree.Text = "33";
            this.label_HighModeRegThirtyThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegSeven
            // 
            this.label_HighModeRegSeven.AutoEllipsis = true;
            this.label_HighModeRegSeven.Location = new System.Drawing.Point(17, 315);
            this.label_HighModeRegSeven.Name = "label_HighModeRegSeven";
            this.label_HighModeRegSeven.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegSeven.TabIndex = 836;
            this.label_HighModeRegSeven.Text = "7";
            this.label_HighModeRegSeven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentySix
            // 
            this.label_HighModeRegTwentySix.AutoEllipsis = true;
            this.label_HighModeRegTwentySix.Location = new System.Drawing.Point(17, 1241);
            this.label_HighModeRegTwentySix.Name = "label_HighModeRegTwentySix";
            this.label_HighModeRegTwentySix.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentySix.TabIndex = 839;
            this.label_HighModeRegTwentySix.Text = "26";
            this.label_HighModeRegTwentySix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentyFour
            // 
            this.label_HighModeRegTwentyFour.AutoEllipsis = true;
            this.label_HighModeRegTwentyFour.Location = new System.Drawing.Point(17, 1144);
            this.label_HighModeRegTwentyFour.Name = "label_HighModeRegTwentyFour";
            this.label_HighModeRegTwentyFour.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentyFour.TabIndex = 845;
            this.label_HighModeRegTwentyFour.Text = "24";
            this.label_HighModeRegTwentyFour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentyNine
            // 
            this.label_HighModeRegTwentyNine.AutoEllipsis = true;
            this.label_HighModeRegTwentyNine.Location = new System.Drawing.Point(17, 1383);
            this.label_HighModeRegTwentyNine.Name = "label_HighModeRegTwentyNine";
            this.label_HighModeRegTwentyNine.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentyNine.TabIndex = 843;
            this.label_HighModeRegTwentyNine.Text = "29";
            this.label_HighModeRegTwentyNine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwelve
            // 
            this.label_HighModeRegTwelve.AutoEllipsis = true;
            this.label_HighModeRegTwelve.Location = new System.Drawing.Point(17, 557);
            this.label_HighModeRegTwelve.Name = "label_HighModeRegTwelve";
            this.label_HighModeRegTwelve.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwelve.TabIndex = 841;
            this.label_HighModeRegTwelve.Text = "12";
            this.label_HighModeRegTwelve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentySeven
            // 
            this.label_HighModeRegTwentySeven.AutoEllipsis = true;
            this.label_HighModeRegTwentySeven.Location = new System.Drawing.Point(17, 1287);
            this.label_HighModeRegTwentySeven.Name = "label_HighModeRegTwentySeven";
            this.label_HighModeRegTwentySeven.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentySeven.TabIndex = 840;
            this.label_HighModeRegTwentySeven.Text = "27";
            this.label_HighModeRegTwentySeven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentyTwo
            // 
            this.label_HighModeRegTwentyTwo.AutoEllipsis = true;
            this.label_HighModeRegTwentyTwo.Location = new System.Drawing.Point(17, 1048);
            this.label_HighModeRegTwentyTwo.Name = "label_HighModeRegTwentyTwo";
            this.label_HighModeRegTwentyTwo.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentyTwo.TabIndex = 842;
            this.label_HighModeRegTwentyTwo.Text = "22";
            this.label_HighModeRegTwentyTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentyFive
            // 
            this.label_HighModeRegTwentyFive.AutoEllipsis = true;
            this.label_HighModeRegTwentyFive.Location = new System.Drawing.Point(17, 1193);
            this.label_HighModeRegTwentyFive.Name = "label_HighModeRegTwentyFive";
            this.label_HighModeRegTwentyFive.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentyFive.TabIndex = 838;
            this.label_HighModeRegTwentyFive.Text = "25";
            this.label_HighModeRegTwentyFive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegEighteen
            // 
            this.label_HighModeRegEighteen.AutoEllipsis = true;
            this.label_HighModeRegEighteen.Location = new System.Drawing.Point(17, 852);
            this.label_HighModeRegEighteen.Name = "label_HighModeRegEighteen";
            this.label_HighModeRegEighteen.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegEighteen.TabIndex = 839;
            this.label_HighModeRegEighteen.Text = "18";
            this.label_HighModeRegEighteen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegFour
            // 
            this.label_HighModeRegFour.AutoEllipsis = true;
            this.label_HighModeRegFour.Location = new System.Drawing.Point(17, 172);
            this.label_HighModeRegFour.Name = "label_HighModeRegFour";
            this.label_HighModeRegFour.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegFour.TabIndex = 834;
            this.label_HighModeRegFour.Text = "4";
            this.label_HighModeRegFour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegSixteen
            // 
            this.label_HighModeRegSixteen.AutoEllipsis = true;
            this.label_HighModeRegSixteen.Location = new System.Drawing.Point(17, 755);
            this.label_HighModeRegSixteen.Name = "label_HighModeRegSixteen";
            this.label_HighModeRegSixteen.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegSixteen.TabIndex = 845;
            this.label_HighModeRegSixteen.Text = "16";
            this.label_HighModeRegSixteen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwentyOne
            // 
            this.label_HighModeRegTwentyOne.AutoEllipsis = true;
            this.label_HighModeRegTwentyOne.Location = new System.Drawing.Point(17, 999);
            this.label_HighModeRegTwentyOne.Name = "label_HighModeRegTwentyOne";
            this.label_HighModeRegTwentyOne.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwentyOne.TabIndex = 843;
            this.label_HighModeRegTwentyOne.Text = "21";
            this.label_HighModeRegTwentyOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwenty
            // 
            this.label_HighModeRegTwenty.AutoEllipsis = true;
            this.label_HighModeRegTwenty.Location = new System.Drawing.Point(17, 953);
            this.label_HighModeRegTwenty.Name = "label_HighModeRegTwenty";
            this.label_HighModeRegTwenty.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwenty.TabIndex = 843;
            this.label_HighModeRegTwenty.Text = "20";
            this.label_HighModeRegTwenty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegNineteen
            // 
            this.label_HighModeRegNineteen.AutoEllipsis = true;
            this.label_HighModeRegNineteen.Location = new System.Drawing.Point(17, 902);
            this.label_HighModeRegNineteen.Name = "label_HighModeRegNineteen";
            this.label_HighModeRegNineteen.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegNineteen.TabIndex = 840;
            this.label_HighModeRegNineteen.Text = "19";
            this.label_HighModeRegNineteen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegEight
            // 
            this.label_HighModeRegEight.AutoEllipsis = true;
            this.label_HighModeRegEight.Location = new System.Drawing.Point(17, 363);
            this.label_HighModeRegEight.Name = "label_HighModeRegEight";
            this.label_HighModeRegEight.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegEight.TabIndex = 837;
            this.label_HighModeRegEight.Text = "8";
            this.label_HighModeRegEight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegSeventeen
            // 
            this.label_HighModeRegSeventeen.AutoEllipsis = true;
            this.label_HighModeRegSeventeen.Location = new System.Drawing.Point(17, 804);
            this.label_HighModeRegSeventeen.Name = "label_HighModeRegSeventeen";
            this.label_HighModeRegSeventeen.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegSeventeen.TabIndex = 838;
            this.label_HighModeRegSeventeen.Text = "17";
            this.label_HighModeRegSeventeen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegFourteen
            // 
            this.label_HighModeRegFourteen.AutoEllipsis = true;
            this.label_HighModeRegFourteen.Location = new System.Drawing.Point(17, 658);
            this.label_HighModeRegFourteen.Name = "label_HighModeRegFourteen";
            this.label_HighModeRegFourteen.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegFourteen.TabIndex = 842;
            this.label_HighModeRegFourteen.Text = "14";
            this.label_HighModeRegFourteen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegSix
            // 
            this.label_HighModeRegSix.AutoEllipsis = true;
            this.label_HighModeRegSix.Location = new System.Drawing.Point(17, 267);
            this.label_HighModeRegSix.Name = "label_HighModeRegSix";
            this.label_HighModeRegSix.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegSix.TabIndex = 834;
            this.label_HighModeRegSix.Text = "6";
            this.label_HighModeRegSix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTen
            // 
            this.label_HighModeRegTen.AutoEllipsis = true;
            this.label_HighModeRegTen.Location = new System.Drawing.Point(17, 461);
            this.label_HighModeRegTen.Name = "label_HighModeRegTen";
            this.label_HighModeRegTen.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTen.TabIndex = 839;
            this.label_HighModeRegTen.Text = "10";
            this.label_HighModeRegTen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegTwo
            // 
            this.label_HighModeRegTwo.AutoEllipsis = true;
            this.label_HighModeRegTwo.Location = new System.Drawing.Point(17, 79);
            this.label_HighModeRegTwo.Name = "label_HighModeRegTwo";
            this.label_HighModeRegTwo.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegTwo.TabIndex = 832;
            this.label_HighModeRegTwo.Text = "2";
            this.label_HighModeRegTwo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThirteen
            // 
            this.label_HighModeRegThirteen.AutoEllipsis = true;
            this.label_HighModeRegThirteen.Location = new System.Drawing.Point(17, 609);
            this.label_HighModeRegThirteen.Name = "label_HighModeRegThirteen";
            this.label_HighModeRegThirteen.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThirteen.TabIndex = 843;
            this.label_HighModeRegThirteen.Text = "13";
            this.label_HighModeRegThirteen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegFive
            // 
            this.label_HighModeRegFive.AutoEllipsis = true;
            this.label_HighModeRegFive.Location = new System.Drawing.Point(17, 222);
            this.label_HighModeRegFive.Name = "label_HighModeRegFive";
            this.label_HighModeRegFive.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegFive.TabIndex = 835;
            this.label_HighModeRegFive.Text = "5";
            this.label_HighModeRegFive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegEleven
            // 
            this.label_HighModeRegEleven.AutoEllipsis = true;
            this.label_HighModeRegEleven.Location = new System.Drawing.Point(17, 511);
            this.label_HighModeRegEleven.Name = "label_HighModeRegEleven";
            this.label_HighModeRegEleven.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegEleven.TabIndex = 840;
            this.label_HighModeRegEleven.Text = "11";
            this.label_HighModeRegEleven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegThree
            // 
            this.label_HighModeRegThree.AutoEllipsis = true;
            this.label_HighModeRegThree.Location = new System.Drawing.Point(17, 127);
            this.label_HighModeRegThree.Name = "label_HighModeRegThree";
            this.label_HighModeRegThree.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegThree.TabIndex = 833;
            this.label_HighModeRegThree.Text = "3";
            this.label_HighModeRegThree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegNine
            // 
            this.label_HighModeRegNine.AutoEllipsis = true;
            this.label_HighModeRegNine.Location = new System.Drawing.Point(17, 413);
            this.label_HighModeRegNine.Name = "label_HighModeRegNine";
            this.label_HighModeRegNine.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegNine.TabIndex = 838;
            this.label_HighModeRegNine.Text = "9";
            this.label_HighModeRegNine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighModeRegOne
            // 
            this.label_HighModeRegOne.AutoEllipsis = true;
            this.label_HighModeRegOne.Location = new System.Drawing.Point(17, 32);
            this.label_HighModeRegOne.Name = "label_HighModeRegOne";
            this.label_HighModeRegOne.Size = new System.Drawing.Size(40, 20);
            this.label_HighModeRegOne.TabIndex = 831;
            this.label_HighModeRegOne.Text = "1";
            this.label_HighModeRegOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowBit
            // 
            this.label_LowBit.AutoEllipsis = true;
            this.label_LowBit.Location = new System.Drawing.Point(392, 0);
            this.label_LowBit.Name = "label_LowBit";
            this.label_LowBit.Size = new System.Drawing.Size(126, 20);
            this.label_LowBit.TabIndex = 832;
            this.label_LowBit.Text = "低比特位（左高右低）";
            this.label_LowBit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_MiddleBit
            // 
            this.label_MiddleBit.AutoEllipsis = true;
            this.label_MiddleBit.Location = new System.Drawing.Point(260, 0);
            this.label_MiddleBit.Name = "label_MiddleBit";
            this.label_MiddleBit.Size = new System.Drawing.Size(126, 20);
            this.label_MiddleBit.TabIndex = 831;
            this.label_MiddleBit.Text = "中比特位（左高右低）";
            this.label_MiddleBit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HighBit
            // 
            this.label_HighBit.AutoEllipsis = true;
            this.label_HighBit.Location = new System.Drawing.Point(122, 0);
            this.label_HighBit.Name = "label_HighBit";
            this.label_HighBit.Size = new System.Drawing.Size(126, 20);
            this.label_HighBit.TabIndex = 830;
            this.label_HighBit.Text = "高比特位（左高右低）";
            this.label_HighBit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uC_GlobalReg40
            // 
            this.uC_GlobalReg40.Location = new System.Drawing.Point(16, 1891);
            this.uC_GlobalReg40.Name = "uC_GlobalReg40";
            this.uC_GlobalReg40.RegName = "";
            this.uC_GlobalReg40.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg40.TabIndex = 40;
            // 
            // uC_GlobalReg39
            // 
            this.uC_GlobalReg39.Location = new System.Drawing.Point(16, 1844);
            this.uC_GlobalReg39.Name = "uC_GlobalReg39";
            this.uC_GlobalReg39.RegName = "";
            this.uC_GlobalReg39.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg39.TabIndex = 39;
            // 
            // uC_GlobalReg38
            // 
            this.uC_GlobalReg38.Location = new System.Drawing.Point(15, 1797);
            this.uC_GlobalReg38.Name = "uC_GlobalReg38";
            this.uC_GlobalReg38.RegName = "";
            this.uC_GlobalReg38.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg38.TabIndex = 38;
            // 
            // uC_GlobalReg37
            // 
            this.uC_GlobalReg37.Location = new System.Drawing.Point(16, 1750);
            this.uC_GlobalReg37.Name = "uC_GlobalReg37";
            this.uC_GlobalReg37.RegName = "";
            this.uC_GlobalReg37.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg37.TabIndex = 37;
            // 
            // uC_GlobalReg36
            // 
            this.uC_GlobalReg36.Location = new System.Drawing.Point(16, 1703);
            this.uC_GlobalReg36.Name = "uC_GlobalReg36";
            this.uC_GlobalReg36.RegName = "";
            this.uC_GlobalReg36.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg36.TabIndex = 36;
            // 
            // uC_GlobalReg35
            // 
            this.uC_GlobalReg35.Location = new System.Drawing.Point(16, 1656);
            this.uC_GlobalReg35.Name = "uC_GlobalReg35";
            this.uC_GlobalReg35.RegName = "";
            this.uC_GlobalReg35.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg35.TabIndex = 35;
            // 
            // uC_GlobalReg34
            // 
            this.uC_GlobalReg34.Location = new System.Drawing.Point(16, 1609);
            this.uC_GlobalReg34.Name = "uC_GlobalReg34";
            this.uC_GlobalReg34.RegName = "";
            this.uC_GlobalReg34.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg34.TabIndex = 34;
            // 
            // uC_GlobalReg33
            // 
            this.uC_GlobalReg33.Location = new System.Drawing.Point(16, 1562);
            this.uC_GlobalReg33.Name = "uC_GlobalReg33";
            this.uC_GlobalReg33.RegName = "";
            this.uC_GlobalReg33.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg33.TabIndex = 33;
            // 
            // uC_GlobalReg32
            // 
            this.uC_GlobalReg32.Location = new System.Drawing.Point(15, 1515);
            this.uC_GlobalReg32.Name = "uC_GlobalReg32";
            this.uC_GlobalReg32.RegName = "";
            this.uC_GlobalReg32.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg32.TabIndex = 32;
            // 
            // uC_GlobalReg31
            // 
            this.uC_GlobalReg31.Location = new System.Drawing.Point(16, 1468);
            this.uC_GlobalReg31.Name = "uC_GlobalReg31";
            this.uC_GlobalReg31.RegName = "";
            this.uC_GlobalReg31.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg31.TabIndex = 31;
            // 
            // uC_GlobalReg30
            // 
            this.uC_GlobalReg30.Location = new System.Drawing.Point(16, 1421);
            this.uC_GlobalReg30.Name = "uC_GlobalReg30";
            this.uC_GlobalReg30.RegName = "";
            this.uC_GlobalReg30.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg30.TabIndex = 29;
            // 
            // uC_GlobalReg29
            // 
            this.uC_GlobalReg29.Location = new System.Drawing.Point(16, 1373);
            this.uC_GlobalReg29.Name = "uC_GlobalReg29";
            this.uC_GlobalReg29.RegName = "";
            this.uC_GlobalReg29.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg29.TabIndex = 28;
            // 
            // uC_GlobalReg28
            // 
            this.uC_GlobalReg28.Location = new System.Drawing.Point(15, 1325);
            this.uC_GlobalReg28.Name = "uC_GlobalReg28";
            this.uC_GlobalReg28.RegName = "";
            this.uC_GlobalReg28.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg28.TabIndex = 27;
            // 
            // uC_GlobalReg27
            // 
            this.uC_GlobalReg27.Location = new System.Drawing.Point(16, 1277);
            this.uC_GlobalReg27.Name = "uC_GlobalReg27";
            this.uC_GlobalReg27.RegName = "";
            this.uC_GlobalReg27.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg27.TabIndex = 26;
            // 
            // uC_GlobalReg26
            // 
            this.uC_GlobalReg26.Location = new System.Drawing.Point(16, 1229);
            this.uC_GlobalReg26.Name = "uC_GlobalReg26";
            this.uC_GlobalReg26.RegName = "";
            this.uC_GlobalReg26.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg26.TabIndex = 25;
            // 
            // uC_GlobalReg25
            // 
            this.uC_GlobalReg25.Location = new System.Drawing.Point(16, 1181);
            this.uC_GlobalReg25.Name = "uC_GlobalReg25";
            this.uC_GlobalReg25.RegName = "";
            this.uC_GlobalReg25.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg25.TabIndex = 24;
            // 
            // uC_GlobalReg24
            // 
            this.uC_GlobalReg24.Location = new System.Drawing.Point(16, 1133);
            this.uC_GlobalReg24.Name = "uC_GlobalReg24";
            this.uC_GlobalReg24.RegName = "";
            this.uC_GlobalReg24.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg24.TabIndex = 23;
            // 
            // uC_GlobalReg23
            // 
            this.uC_GlobalReg23.Location = new System.Drawing.Point(16, 1085);
            this.uC_GlobalReg23.Name = "uC_GlobalReg23";
            this.uC_GlobalReg23.RegName = "";
            this.uC_GlobalReg23.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg23.TabIndex = 22;
            // 
            // uC_GlobalReg22
            // 
            this.uC_GlobalReg22.Location = new System.Drawing.Point(15, 1037);
            this.uC_GlobalReg22.Name = "uC_GlobalReg22";
            this.uC_GlobalReg22.RegName = "";
            this.uC_GlobalReg22.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg22.TabIndex = 21;
            // 
            // uC_GlobalReg21
            // 
            this.uC_GlobalReg21.Location = new System.Drawing.Point(16, 989);
            this.uC_GlobalReg21.Name = "uC_GlobalReg21";
            this.uC_GlobalReg21.RegName = "";
            this.uC_GlobalReg21.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg21.TabIndex = 20;
            // 
            // uC_GlobalReg20
            // 
            this.uC_GlobalReg20.Location = new System.Drawing.Point(16, 940);
            this.uC_GlobalReg20.Name = "uC_GlobalReg20";
            this.uC_GlobalReg20.RegName = "";
            this.uC_GlobalReg20.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg20.TabIndex = 19;
            // 
            // uC_GlobalReg19
            // 
            this.uC_GlobalReg19.Location = new System.Drawing.Point(16, 891);
            this.uC_GlobalReg19.Name = "uC_GlobalReg19";
            this.uC_GlobalReg19.RegName = "";
            this.uC_GlobalReg19.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg19.TabIndex = 18;
            // 
            // uC_GlobalReg18
            // 
            this.uC_GlobalReg18.Location = new System.Drawing.Point(16, 842);
            this.uC_GlobalReg18.Name = "uC_GlobalReg18";
            this.uC_GlobalReg18.RegName = "";
            this.uC_GlobalReg18.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg18.TabIndex = 17;
            // 
            // uC_GlobalReg17
            // 
            this.uC_GlobalReg17.Location = new System.Drawing.Point(16, 793);
            this.uC_GlobalReg17.Name = "uC_GlobalReg17";
            this.uC_GlobalReg17.RegName = "";
            this.uC_GlobalReg17.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg17.TabIndex = 16;
            // 
            // uC_GlobalReg16
            // 
            this.uC_GlobalReg16.Location = new System.Drawing.Point(16, 744);
            this.uC_GlobalReg16.Name = "uC_GlobalReg16";
            this.uC_GlobalReg16.RegName = "";
            this.uC_GlobalReg16.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg16.TabIndex = 15;
            // 
            // uC_GlobalReg15
            // 
            this.uC_GlobalReg15.Location = new System.Drawing.Point(16, 695);
            this.uC_GlobalReg15.Name = "uC_GlobalReg15";
            this.uC_GlobalReg15.RegName = "";
            this.uC_GlobalReg15.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg15.TabIndex = 14;
            // 
            // uC_GlobalReg14
            // 
            this.uC_GlobalReg14.Location = new System.Drawing.Point(15, 646);
            this.uC_GlobalReg14.Name = "uC_GlobalReg14";
            this.uC_GlobalReg14.RegName = "";
            this.uC_GlobalReg14.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg14.TabIndex = 13;
            // 
            // uC_GlobalReg13
            // 
            this.uC_GlobalReg13.Location = new System.Drawing.Point(16, 597);
            this.uC_GlobalReg13.Name = "uC_GlobalReg13";
            this.uC_GlobalReg13.RegName = "";
            this.uC_GlobalReg13.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg13.TabIndex = 12;
            // 
            // uC_GlobalReg12
            // 
            this.uC_GlobalReg12.Location = new System.Drawing.Point(16, 547);
            this.uC_GlobalReg12.Name = "uC_GlobalReg12";
            this.uC_GlobalReg12.RegName = "";
            this.uC_GlobalReg12.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg12.TabIndex = 11;
            // 
            // uC_GlobalReg11
            // 
            this.uC_GlobalReg11.Location = new System.Drawing.Point(16, 499);
            this.uC_GlobalReg11.Name = "uC_GlobalReg11";
            this.uC_GlobalReg11.RegName = "";
            this.uC_GlobalReg11.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg11.TabIndex = 10;
            // 
            // uC_GlobalReg10
            // 
            this.uC_GlobalReg10.Location = new System.Drawing.Point(16, 450);
            this.uC_GlobalReg10.Name = "uC_GlobalReg10";
            this.uC_GlobalReg10.RegName = "";
            this.uC_GlobalReg10.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg10.TabIndex = 9;
            // 
            // uC_GlobalReg9
            // 
            this.uC_GlobalReg9.Location = new System.Drawing.Point(16, 401);
            this.uC_GlobalReg9.Name = "uC_GlobalReg9";
            this.uC_GlobalReg9.RegName = "";
            this.uC_GlobalReg9.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg9.TabIndex = 8;
            // 
            // uC_GlobalReg8
            // 
            this.uC_GlobalReg8.Location = new System.Drawing.Point(15, 352);
            this.uC_GlobalReg8.Name = "uC_GlobalReg8";
            this.uC_GlobalReg8.RegName = "";
            this.uC_GlobalReg8.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg8.TabIndex = 7;
            // 
            // uC_GlobalReg7
            // 
            this.uC_GlobalReg7.Location = new System.Drawing.Point(16, 303);
            this.uC_GlobalReg7.Name = "uC_GlobalReg7";
            this.uC_GlobalReg7.RegName = "";
            this.uC_GlobalReg7.Size = new System.Drawing.Size(501, 43);
            this.uC_GlobalReg7.TabIndex = 6;
            // 
            // uC_GlobalReg6
            // 
            this.uC_GlobalReg6.Location = new System.Drawing.Point(16, 256);
            this.uC_GlobalReg6.Name = "uC_GlobalReg6";
            this.uC_GlobalReg6.RegName = "";
            this.uC_GlobalReg6.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg6.TabIndex = 5;
            // 
            // uC_GlobalReg5
            // 
            this.uC_GlobalReg5.Location = new System.Drawing.Point(16, 209);
            this.uC_GlobalReg5.Name = "uC_GlobalReg5";
            this.uC_GlobalReg5.RegName = "";
            this.uC_GlobalReg5.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg5.TabIndex = 4;
            // 
            // uC_GlobalReg4
            // 
            this.uC_GlobalReg4.Location = new System.Drawing.Point(16, 162);
            this.uC_GlobalReg4.Name = "uC_GlobalReg4";
            this.uC_GlobalReg4.RegName = "";
            this.uC_GlobalReg4.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg4.TabIndex = 3;
            // 
            // uC_GlobalReg3
            // 
            this.uC_GlobalReg3.Location = new System.Drawing.Point(16, 115);
            this.uC_GlobalReg3.Name = "uC_GlobalReg3";
            this.uC_GlobalReg3.RegName = "";
            this.uC_GlobalReg3.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg3.TabIndex = 2;
            // 
            // uC_GlobalReg2
            // 
            this.uC_GlobalReg2.Location = new System.Drawing.Point(15, 68);
            this.uC_GlobalReg2.Name = "uC_GlobalReg2";
            this.uC_GlobalReg2.RegName = "";
            this.uC_GlobalReg2.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg2.TabIndex = 1;
            // 
            // uC_GlobalReg1
            // 
            this.uC_GlobalReg1.Location = new System.Drawing.Point(16, 21);
            this.uC_GlobalReg1.Name = "uC_GlobalReg1";
            this.uC_GlobalReg1.RegName = "";
            this.uC_GlobalReg1.Size = new System.Drawing.Size(502, 43);
            this.uC_GlobalReg1.TabIndex = 0;
            // 
            // UC_TBS5367Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_setDefineValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_TBS5367Extend";
            this.Size = new System.Drawing.Size(1378, 674);
            this.Load += new System.EventHandler(this.UC_TBS5367Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationTwoB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationTwoG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HiddenOptimizationOneR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScanMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlanking50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationTwoR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationModeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationModeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationModeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CurrentGearR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_KneeVoltageR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensation1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensation1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensation1R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingTwoTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingOneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingOneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingOneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlankingMod)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel_Expert.PerformLayout();
            this.groupBox_GobleReg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingOneLevel;
#if UC_TBS5367EXTEND_UNUSED_CONTROLS // declared only: never created, placed or read, and no part holds the type
        private NewChip.UC_ChipReset uC_ChipReset1;
#endif
        private NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
#if UC_TBS5367EXTEND_UNUSED_CONTROLS // declared only: never created, placed or read, and no part holds the type
        private NewChip.UC_ChipCtrlCurrent uC_ChipCtrlCurrent1;
#endif
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingTime;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private UC_XMChipExtendChip uC_GlobalReg2;
        private UC_XMChipExtendChip uC_GlobalReg1;
        private UC_XMChipExtendChip uC_GlobalReg40;
        private UC_XMChipExtendChip uC_GlobalReg39;
        private UC_XMChipExtendChip uC_GlobalReg38;
        private UC_XMChipExtendChip uC_GlobalReg37;
        private UC_XMChipExtendChip uC_GlobalReg36;
        private UC_XMChipExtendChip uC_GlobalReg35;
        private UC_XMChipExtendChip uC_GlobalReg34;
        private UC_XMChipExtendChip uC_GlobalReg33;
        private UC_XMChipExtendChip uC_GlobalReg32;
        private UC_XMChipExtendChip uC_GlobalReg31;
        private UC_XMChipExtendChip uC_GlobalReg30;
        private UC_XMChipExtendChip uC_GlobalReg29;
        private UC_XMChipExtendChip uC_GlobalReg28;
        private UC_XMChipExtendChip uC_GlobalReg27;
        private UC_XMChipExtendChip uC_GlobalReg26;
        private UC_XMChipExtendChip uC_GlobalReg25;
        private UC_XMChipExtendChip uC_GlobalReg24;
        private UC_XMChipExtendChip uC_GlobalReg23;
        private UC_XMChipExtendChip uC_GlobalReg22;
        private UC_XMChipExtendChip uC_GlobalReg21;
        private UC_XMChipExtendChip uC_GlobalReg20;
        private UC_XMChipExtendChip uC_GlobalReg19;
        private UC_XMChipExtendChip uC_GlobalReg18;
        private UC_XMChipExtendChip uC_GlobalReg17;
        private UC_XMChipExtendChip uC_GlobalReg16;
        private UC_XMChipExtendChip uC_GlobalReg15;
        private UC_XMChipExtendChip uC_GlobalReg14;
        private UC_XMChipExtendChip uC_GlobalReg13;
        private UC_XMChipExtendChip uC_GlobalReg12;
        private UC_XMChipExtendChip uC_GlobalReg11;
        private UC_XMChipExtendChip uC_GlobalReg10;
        private UC_XMChipExtendChip uC_GlobalReg9;
        private UC_XMChipExtendChip uC_GlobalReg8;
        private UC_XMChipExtendChip uC_GlobalReg7;
        private UC_XMChipExtendChip uC_GlobalReg6;
        private UC_XMChipExtendChip uC_GlobalReg5;
        private UC_XMChipExtendChip uC_GlobalReg4;
        private UC_XMChipExtendChip uC_GlobalReg3;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private System.Windows.Forms.Label label_HighModeRegFifteen;
        private System.Windows.Forms.Label label_HighModeRegThirtyNine;
        private System.Windows.Forms.Label label_HighModeRegThirtyOne;
        private System.Windows.Forms.Label label_HighModeRegThirtySix;
        private System.Windows.Forms.Label label_HighModeRegTwentyThree;
        private System.Windows.Forms.Label label_HighModeRegForty;
        private System.Windows.Forms.Label label_HighModeRegTwentyEight;
        private System.Windows.Forms.Label label_HighModeRegThirtyEight;
        private System.Windows.Forms.Label label_HighModeRegThirtyFour;
        private System.Windows.Forms.Label label_HighModeRegThirtyTwo;
        private System.Windows.Forms.Label label_HighModeRegThirtySeven;
        private System.Windows.Forms.Label label_HighModeRegThirtyFive;
        private System.Windows.Forms.Label label_HighModeRegThirty;
        private System.Windows.Forms.Label label_HighModeRegThirtyThree;
        private System.Windows.Forms.Label label_HighModeRegSeven;
        private System.Windows.Forms.Label label_HighModeRegTwentySix;
        private System.Windows.Forms.Label label_HighModeRegTwentyNine;
        private System.Windows.Forms.Label label_HighModeRegTwentySeven;
        private System.Windows.Forms.Label label_HighModeRegSixteen;
        private System.Windows.Forms.Label label_HighModeRegEight;
        private System.Windows.Forms.Label label_HighModeRegTwentyFour;
        private System.Windows.Forms.Label label_HighModeRegTwentyTwo;
        private System.Windows.Forms.Label label_HighModeRegTwentyFive;
        private System.Windows.Forms.Label label_HighModeRegEighteen;
        private System.Windows.Forms.Label label_HighModeRegFour;
        private System.Windows.Forms.Label label_HighModeRegTwentyOne;
        private System.Windows.Forms.Label label_HighModeRegTwenty;
        private System.Windows.Forms.Label label_HighModeRegNineteen;
        private System.Windows.Forms.Label label_HighModeRegSeventeen;
        private System.Windows.Forms.Label label_HighModeRegFourteen;
        private System.Windows.Forms.Label label_HighModeRegSix;
        private System.Windows.Forms.Label label_HighModeRegTen;
        private System.Windows.Forms.Label label_HighModeRegTwo;
        private System.Windows.Forms.Label label_HighModeRegThirteen;
        private System.Windows.Forms.Label label_HighModeRegFive;
        private System.Windows.Forms.Label label_HighModeRegEleven;
        private System.Windows.Forms.Label label_HighModeRegThree;
        private System.Windows.Forms.Label label_HighModeRegNine;
        private System.Windows.Forms.Label label_HighModeRegOne;
        private System.Windows.Forms.Label label_LowBit;
        private System.Windows.Forms.Label label_MiddleBit;
        private System.Windows.Forms.Label label_HighBit;
        private System.Windows.Forms.GroupBox groupBox_GobleReg;
        private System.Windows.Forms.Label label_GlobalReg;
        private System.Windows.Forms.Panel panel_Normal;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Label label_HighModeRegTwelve;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlankingMod;
        private System.Windows.Forms.Label label_ScanMode;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScanMode;
        private System.Windows.Forms.Label label_LineBlankVol;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankLevel;
        private System.Windows.Forms.CheckBox checkBox_LineBlankEn;
        private System.Windows.Forms.Label label_LineBlanking50;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlanking50;
        private System.Windows.Forms.Label label_ScanBetweenTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneR;
        private System.Windows.Forms.Label label_HiddenOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_TestGrade;
        private System.Windows.Forms.Label label_TestGrade;
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentCheck;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageR;
        private System.Windows.Forms.Label label_OpenCircuitCheckVoltageLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3R;
        private System.Windows.Forms.Label label_GradualTransitionOptimization3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove1;
        private System.Windows.Forms.Label label_GradualTransitionOptimization1;
        private Nova.Control.CrystalButton crystalButton_OpenTest;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationTwoR;
        private System.Windows.Forms.Label label_GradualTransitionOptimization2;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeR;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearR;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageB;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageG;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageR;
        private System.Windows.Forms.Label label_InflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1R;
        private System.Windows.Forms.Label label_LowGrayBrightComps1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label_LowgrayBrightCompensationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3R;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation3;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneG;
        private System.Windows.Forms.Label label_HiddenOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationTwoB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationTwoG;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoB;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoG;
        private System.Windows.Forms.CheckBox checkBox_HiddenOptimizationTwoR;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenOptimizationOneB;
        private Nova.Control.CrystalButton crystalButton_ShutdownTest;
        private System.Windows.Forms.Label label_ThreadHold1;
        private System.Windows.Forms.CheckBox checkBox_ShutdownCurrentCheck;
        private System.Windows.Forms.ComboBox comboBox_ShutdownDetectionVoltage;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageG;
        private System.Windows.Forms.CheckBox chk_LowGrayCorrectionEn;
        private ComboBoxWithTooltip comboBox_ScreenEnergySaving;
        private System.Windows.Forms.Label label_EnergySaving;
    }
}
