namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_MBI5762AExtend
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
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_BHighGrayMissTimeTwo = new System.Windows.Forms.NumericUpDown();
            this.label_HighGrayMissTimeTwoRange = new System.Windows.Forms.Label();
            this.numericUpDown_GHighGrayMissTimeTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RHighGrayMissTimeTwo = new System.Windows.Forms.NumericUpDown();
            this.label_ExtraGclkDummy = new System.Windows.Forms.Label();
            this.label_HighGrayMissTimeOneRange = new System.Windows.Forms.Label();
            this.numericUpDown_HighGrayMissTimeOne = new System.Windows.Forms.NumericUpDown();
            this.label_AllExtraGclk = new System.Windows.Forms.Label();
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG = new System.Windows.Forms.NumericUpDown();
            this.checkBox_bCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            this.label_PowerSavingMode1 = new System.Windows.Forms.Label();
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound = new System.Windows.Forms.Label();
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoR = new System.Windows.Forms.NumericUpDown();
            this.label_AdvancedLowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayShiftColorCompensationFiveB = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayShiftColorCompensationFiveBound = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayShiftColorCompensationFiveG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayShiftColorCompensationFiveR = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation5 = new System.Windows.Forms.Label();
            this.numericUpDown_AdvancedHighContrastCompensationB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedHighContrastCompensationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedHighContrastCompensationR = new System.Windows.Forms.NumericUpDown();
            this.labelAdvancedHighContrastCompensationBound = new System.Windows.Forms.Label();
            this.label_LightBlockGrade = new System.Windows.Forms.Label();
            this.checkBox_BChannelPowerSavingModeEn = new System.Windows.Forms.CheckBox();
            this.label_PowerSavinModeEn = new System.Windows.Forms.Label();
            this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange = new System.Windows.Forms.Label();
            this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_GrayScaleUniformity = new System.Windows.Forms.Label();
            this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange = new System.Windows.Forms.Label();
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR = new System.Windows.Forms.NumericUpDown();
            this.label_GrayUniformity = new System.Windows.Forms.Label();
            this.numericUpDown_BAdvanceLowGrayColorCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne = new System.Windows.Forms.Label();
            this.numericUpDown_GAdvanceLowGrayColorCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RAdvanceLowGrayColorCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.label_AdvancedLowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.checkBox_BCouplingEliminationEn = new System.Windows.Forms.CheckBox();
            this.label_GradientCompensation = new System.Windows.Forms.Label();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_GetRidOfTheBadPoints = new Nova.Control.CrystalButton();
            this.numericUpDown_BCrossEliminateLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BadPointClear = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RCrossEliminateLevel = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateOpenCrossGrade = new System.Windows.Forms.Label();
            this.numericUpDown_GCrossEliminateLevel = new System.Windows.Forms.NumericUpDown();
            this.label_OpenCircuitCheckVoltageLevelRange = new System.Windows.Forms.Label();
            this.numericUpDown_BLowGrayColorCompensationFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayShiftColorCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown__BDarkBlockCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayShiftColorCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayColorCompensationFourRange = new System.Windows.Forms.Label();
            this.numericUpDown_BGhostEliminate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BDarkBlockCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayShiftColorCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown__BTheFirstScanDarkEliminate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BDarkBlockCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayColorCompensationFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayShiftColorCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown__GDarkBlockCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayShiftColorCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGhostEliminate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDarkBlockCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayShiftColorCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown__GTheFirstScanDarkEliminate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDarkBlockCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayColorCompensationFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayShiftColorCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGhostEliminate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayShiftColorCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayShiftColorCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown__RDarkBlockCompensationThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown__RTheFirstScanDarkEliminate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDarkBlockCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RDarkBlockCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayShiftColorCompensationThreeRange = new System.Windows.Forms.Label();
            this.label_LowGrayShiftColorCompensationTwoRange = new System.Windows.Forms.Label();
            this.label_LowGrayShiftColorCompensationOneRange = new System.Windows.Forms.Label();
            this.label_GhostShadowReomveLevelRange = new System.Windows.Forms.Label();
            this.label_TheFirstScanDarkCompensationRange = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationThreeRange = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationTwoRange = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationOneRange = new System.Windows.Forms.Label();
            this.label_Level = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation4 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation3 = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationThree = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationTwo = new System.Windows.Forms.Label();
            this.label_TheFirstScanDarkCompensation = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationOne = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.crystalButton_Reset = new Nova.Control.CrystalButton();
            this.label_HardwareResetTwo = new Nova.Control.CrystalButton();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighGrayMissTimeTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighGrayMissTimeTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighGrayMissTimeTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighGrayMissTimeOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayColorCompensationTwoB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayColorCompensationTwoG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayColorCompensationTwoR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayShiftColorCompensationFiveB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayShiftColorCompensationFiveG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayShiftColorCompensationFiveR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedHighContrastCompensationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedHighContrastCompensationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedHighContrastCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvanceLowGrayColorCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvanceLowGrayColorCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvanceLowGrayColorCompensationOne)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossEliminateLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossEliminateLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossEliminateLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensationFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayShiftColorCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__BDarkBlockCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayShiftColorCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGhostEliminate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayShiftColorCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__BTheFirstScanDarkEliminate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensationFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayShiftColorCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__GDarkBlockCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayShiftColorCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGhostEliminate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayShiftColorCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__GTheFirstScanDarkEliminate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensationFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayShiftColorCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGhostEliminate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayShiftColorCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayShiftColorCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__RDarkBlockCompensationThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__RTheFirstScanDarkEliminate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationOne)).BeginInit();
            this.panel_Expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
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
            this.label_greenChip.Location = new System.Drawing.Point(301, 4);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(77, 20);
            this.label_greenChip.TabIndex = 39;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(452, 4);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(77, 20);
            this.label_blueChip.TabIndex = 40;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_BHighGrayMissTimeTwo);
            this.panel_Normal.Controls.Add(this.label_HighGrayMissTimeTwoRange);
            this.panel_Normal.Controls.Add(this.numericUpDown_GHighGrayMissTimeTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RHighGrayMissTimeTwo);
            this.panel_Normal.Controls.Add(this.label_ExtraGclkDummy);
            this.panel_Normal.Controls.Add(this.label_HighGrayMissTimeOneRange);
            this.panel_Normal.Controls.Add(this.numericUpDown_HighGrayMissTimeOne);
            this.panel_Normal.Controls.Add(this.label_AllExtraGclk);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG);
            this.panel_Normal.Controls.Add(this.checkBox_bCoupledEnhancementModeEn);
            this.panel_Normal.Controls.Add(this.label_PowerSavingMode1);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvanceLowGrayColorCompensationTwoB);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvanceLowGrayColorCompensationTwoG);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvanceLowGrayColorCompensationTwoR);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayShiftColorCompensationFiveB);
            this.panel_Normal.Controls.Add(this.label_LowGrayShiftColorCompensationFiveBound);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayShiftColorCompensationFiveG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayShiftColorCompensationFiveR);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation5);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedHighContrastCompensationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedHighContrastCompensationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedHighContrastCompensationR);
            this.panel_Normal.Controls.Add(this.labelAdvancedHighContrastCompensationBound);
            this.panel_Normal.Controls.Add(this.label_LightBlockGrade);
            this.panel_Normal.Controls.Add(this.checkBox_BChannelPowerSavingModeEn);
            this.panel_Normal.Controls.Add(this.label_PowerSavinModeEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo);
            this.panel_Normal.Controls.Add(this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange);
            this.panel_Normal.Controls.Add(this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo);
            this.panel_Normal.Controls.Add(this.label_GrayScaleUniformity);
            this.panel_Normal.Controls.Add(this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR);
            this.panel_Normal.Controls.Add(this.label_GrayUniformity);
            this.panel_Normal.Controls.Add(this.numericUpDown_BAdvanceLowGrayColorCompensationOne);
            this.panel_Normal.Controls.Add(this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GAdvanceLowGrayColorCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RAdvanceLowGrayColorCompensationOne);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.checkBox_BCouplingEliminationEn);
            this.panel_Normal.Controls.Add(this.label_GradientCompensation);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayColorCompensationFour);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayShiftColorCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown__BDarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayShiftColorCompensationThree);
            this.panel_Normal.Controls.Add(this.label_LowGrayColorCompensationFourRange);
            this.panel_Normal.Controls.Add(this.numericUpDown_BGhostEliminate);
            this.panel_Normal.Controls.Add(this.numericUpDown_BDarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayShiftColorCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown__BTheFirstScanDarkEliminate);
            this.panel_Normal.Controls.Add(this.numericUpDown_BDarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayColorCompensationFour);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayShiftColorCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown__GDarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayShiftColorCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_GGhostEliminate);
            this.panel_Normal.Controls.Add(this.numericUpDown_GDarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayShiftColorCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown__GTheFirstScanDarkEliminate);
            this.panel_Normal.Controls.Add(this.numericUpDown_GDarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayColorCompensationFour);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayShiftColorCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_RGhostEliminate);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayShiftColorCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayShiftColorCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown__RDarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.numericUpDown__RTheFirstScanDarkEliminate);
            this.panel_Normal.Controls.Add(this.numericUpDown_RDarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RDarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_LowGrayShiftColorCompensationThreeRange);
            this.panel_Normal.Controls.Add(this.label_LowGrayShiftColorCompensationTwoRange);
            this.panel_Normal.Controls.Add(this.label_LowGrayShiftColorCompensationOneRange);
            this.panel_Normal.Controls.Add(this.label_GhostShadowReomveLevelRange);
            this.panel_Normal.Controls.Add(this.label_TheFirstScanDarkCompensationRange);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationThreeRange);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationTwoRange);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationOneRange);
            this.panel_Normal.Controls.Add(this.label_Level);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation4);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.label_UnderEliminateGhosting);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.label_TheFirstScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationOne);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(629, 405);
            this.panel_Normal.TabIndex = 278;
            // 
            // numericUpDown_BHighGrayMissTimeTwo
            // 
            this.numericUpDown_BHighGrayMissTimeTwo.Location = new System.Drawing.Point(451, 519);
            this.numericUpDown_BHighGrayMissTimeTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BHighGrayMissTimeTwo.Name = "numericUpDown_BHighGrayMissTimeTwo";
            this.numericUpDown_BHighGrayMissTimeTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BHighGrayMissTimeTwo.TabIndex = 334;
            this.numericUpDown_BHighGrayMissTimeTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BHighGrayMissTimeTwo.ValueChanged += new System.EventHandler(this.numericUpDown_BHighGrayMissTimeTwo_ValueChanged);
            // 
            // label_HighGrayMissTimeTwoRange
            // 
            this.label_HighGrayMissTimeTwoRange.AutoEllipsis = true;
            this.label_HighGrayMissTimeTwoRange.Location = new System.Drawing.Point(534, 519);
            this.label_HighGrayMissTimeTwoRange.Name = "label_HighGrayMissTimeTwoRange";
            this.label_HighGrayMissTimeTwoRange.Size = new System.Drawing.Size(77, 20);
            this.label_HighGrayMissTimeTwoRange.TabIndex = 331;
            this.label_HighGrayMissTimeTwoRange.Text = "0~31";
            this.label_HighGrayMissTimeTwoRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_GHighGrayMissTimeTwo
            // 
            this.numericUpDown_GHighGrayMissTimeTwo.Location = new System.Drawing.Point(301, 519);
            this.numericUpDown_GHighGrayMissTimeTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GHighGrayMissTimeTwo.Name = "numericUpDown_GHighGrayMissTimeTwo";
            this.numericUpDown_GHighGrayMissTimeTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GHighGrayMissTimeTwo.TabIndex = 333;
            this.numericUpDown_GHighGrayMissTimeTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GHighGrayMissTimeTwo.ValueChanged += new System.EventHandler(this.numericUpDown_GHighGrayMissTimeTwo_ValueChanged);
            // 
            // numericUpDown_RHighGrayMissTimeTwo
            // 
            this.numericUpDown_RHighGrayMissTimeTwo.Location = new System.Drawing.Point(152, 519);
            this.numericUpDown_RHighGrayMissTimeTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RHighGrayMissTimeTwo.Name = "numericUpDown_RHighGrayMissTimeTwo";
            this.numericUpDown_RHighGrayMissTimeTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RHighGrayMissTimeTwo.TabIndex = 332;
            this.numericUpDown_RHighGrayMissTimeTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RHighGrayMissTimeTwo.ValueChanged += new System.EventHandler(this.numericUpDown_RHighGrayMissTimeTwo_ValueChanged);
            // 
            // label_ExtraGclkDummy
            // 
            this.label_ExtraGclkDummy.AutoEllipsis = true;
            this.label_ExtraGclkDummy.Location = new System.Drawing.Point(7, 519);
            this.label_ExtraGclkDummy.Name = "label_ExtraGclkDummy";
            this.label_ExtraGclkDummy.Size = new System.Drawing.Size(127, 20);
            this.label_ExtraGclkDummy.TabIndex = 335;
            this.label_ExtraGclkDummy.Text = "高灰错开时间2";
            // 
            // label_HighGrayMissTimeOneRange
            // 
            this.label_HighGrayMissTimeOneRange.AutoEllipsis = true;
            this.label_HighGrayMissTimeOneRange.Location = new System.Drawing.Point(534, 490);
            this.label_HighGrayMissTimeOneRange.Name = "label_HighGrayMissTimeOneRange";
            this.label_HighGrayMissTimeOneRange.Size = new System.Drawing.Size(77, 20);
            this.label_HighGrayMissTimeOneRange.TabIndex = 328;
            this.label_HighGrayMissTimeOneRange.Text = "0~31";
            this.label_HighGrayMissTimeOneRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_HighGrayMissTimeOne
            // 
            this.numericUpDown_HighGrayMissTimeOne.Location = new System.Drawing.Point(152, 490);
            this.numericUpDown_HighGrayMissTimeOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_HighGrayMissTimeOne.Name = "numericUpDown_HighGrayMissTimeOne";
            this.numericUpDown_HighGrayMissTimeOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_HighGrayMissTimeOne.TabIndex = 329;
            this.numericUpDown_HighGrayMissTimeOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_HighGrayMissTimeOne.ValueChanged += new System.EventHandler(this.numericUpDown_HighGrayMissTimeOne_ValueChanged);
            // 
            // label_AllExtraGclk
            // 
            this.label_AllExtraGclk.AutoEllipsis = true;
            this.label_AllExtraGclk.Location = new System.Drawing.Point(7, 490);
            this.label_AllExtraGclk.Name = "label_AllExtraGclk";
            this.label_AllExtraGclk.Size = new System.Drawing.Size(127, 20);
            this.label_AllExtraGclk.TabIndex = 330;
            this.label_AllExtraGclk.Text = "高灰错开时间1";
            // 
            // numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB
            // 
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB.Location = new System.Drawing.Point(452, 401);
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB.Name = "numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB";
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB.TabIndex = 327;
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG
            // 
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG.Location = new System.Drawing.Point(302, 400);
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG.Name = "numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG";
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG.TabIndex = 326;
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_bCoupledEnhancementModeEn
            // 
            this.checkBox_bCoupledEnhancementModeEn.AutoSize = true;
            this.checkBox_bCoupledEnhancementModeEn.Location = new System.Drawing.Point(452, 463);
            this.checkBox_bCoupledEnhancementModeEn.Name = "checkBox_bCoupledEnhancementModeEn";
            this.checkBox_bCoupledEnhancementModeEn.Size = new System.Drawing.Size(48, 16);
            this.checkBox_bCoupledEnhancementModeEn.TabIndex = 325;
            this.checkBox_bCoupledEnhancementModeEn.Text = "开启";
            this.checkBox_bCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // label_PowerSavingMode1
            // 
            this.label_PowerSavingMode1.AutoEllipsis = true;
            this.label_PowerSavingMode1.Location = new System.Drawing.Point(300, 463);
            this.label_PowerSavingMode1.Name = "label_PowerSavingMode1";
            this.label_PowerSavingMode1.Size = new System.Drawing.Size(83, 16);
            this.label_PowerSavingMode1.TabIndex = 324;
            this.label_PowerSavingMode1.Text = "进阶省电模式";
            // 
            // numericUpDown_AdvanceLowGrayColorCompensationTwoB
            // 
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoB.Location = new System.Drawing.Point(452, 347);
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoB.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoB.Name = "numericUpDown_AdvanceLowGrayColorCompensationTwoB";
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoB.TabIndex = 320;
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvanceLowGrayColorCompensationTwoBound
            // 
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound.AutoEllipsis = true;
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound.Location = new System.Drawing.Point(535, 347);
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound.Name = "numericUpDown_AdvanceLowGrayColorCompensationTwoBound";
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound.Size = new System.Drawing.Size(77, 20);
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound.TabIndex = 317;
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound.Text = "0~63";
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoBound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_AdvanceLowGrayColorCompensationTwoG
            // 
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoG.Location = new System.Drawing.Point(302, 347);
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoG.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoG.Name = "numericUpDown_AdvanceLowGrayColorCompensationTwoG";
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoG.TabIndex = 319;
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvanceLowGrayColorCompensationTwoR
            // 
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoR.Location = new System.Drawing.Point(153, 347);
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoR.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoR.Name = "numericUpDown_AdvanceLowGrayColorCompensationTwoR";
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoR.TabIndex = 318;
            this.numericUpDown_AdvanceLowGrayColorCompensationTwoR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_AdvancedLowAshColorCastCompensation2
            // 
            this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(8, 347);
            this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
            this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(127, 20);
            this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 321;
            this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2";
            // 
            // numericUpDown_LowGrayShiftColorCompensationFiveB
            // 
            this.numericUpDown_LowGrayShiftColorCompensationFiveB.Location = new System.Drawing.Point(452, 296);
            this.numericUpDown_LowGrayShiftColorCompensationFiveB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayShiftColorCompensationFiveB.Name = "numericUpDown_LowGrayShiftColorCompensationFiveB";
            this.numericUpDown_LowGrayShiftColorCompensationFiveB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayShiftColorCompensationFiveB.TabIndex = 315;
            this.numericUpDown_LowGrayShiftColorCompensationFiveB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayShiftColorCompensationFiveBound
            // 
            this.label_LowGrayShiftColorCompensationFiveBound.AutoEllipsis = true;
            this.label_LowGrayShiftColorCompensationFiveBound.Location = new System.Drawing.Point(535, 296);
            this.label_LowGrayShiftColorCompensationFiveBound.Name = "label_LowGrayShiftColorCompensationFiveBound";
            this.label_LowGrayShiftColorCompensationFiveBound.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayShiftColorCompensationFiveBound.TabIndex = 312;
            this.label_LowGrayShiftColorCompensationFiveBound.Text = "0~31";
            this.label_LowGrayShiftColorCompensationFiveBound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_LowGrayShiftColorCompensationFiveG
            // 
            this.numericUpDown_LowGrayShiftColorCompensationFiveG.Location = new System.Drawing.Point(302, 296);
            this.numericUpDown_LowGrayShiftColorCompensationFiveG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayShiftColorCompensationFiveG.Name = "numericUpDown_LowGrayShiftColorCompensationFiveG";
            this.numericUpDown_LowGrayShiftColorCompensationFiveG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayShiftColorCompensationFiveG.TabIndex = 314;
            this.numericUpDown_LowGrayShiftColorCompensationFiveG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayShiftColorCompensationFiveR
            // 
            this.numericUpDown_LowGrayShiftColorCompensationFiveR.Location = new System.Drawing.Point(153, 296);
            this.numericUpDown_LowGrayShiftColorCompensationFiveR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_LowGrayShiftColorCompensationFiveR.Name = "numericUpDown_LowGrayShiftColorCompensationFiveR";
            this.numericUpDown_LowGrayShiftColorCompensationFiveR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayShiftColorCompensationFiveR.TabIndex = 313;
            this.numericUpDown_LowGrayShiftColorCompensationFiveR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshColorCastCompensation5
            // 
            this.label_LowAshColorCastCompensation5.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation5.Location = new System.Drawing.Point(8, 298);
            this.label_LowAshColorCastCompensation5.Name = "label_LowAshColorCastCompensation5";
            this.label_LowAshColorCastCompensation5.Size = new System.Drawing.Size(127, 20);
            this.label_LowAshColorCastCompensation5.TabIndex = 316;
            this.label_LowAshColorCastCompensation5.Text = "低灰偏色补偿5";
            // 
            // numericUpDown_AdvancedHighContrastCompensationB
            // 
            this.numericUpDown_AdvancedHighContrastCompensationB.Location = new System.Drawing.Point(452, 109);
            this.numericUpDown_AdvancedHighContrastCompensationB.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_AdvancedHighContrastCompensationB.Name = "numericUpDown_AdvancedHighContrastCompensationB";
            this.numericUpDown_AdvancedHighContrastCompensationB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_AdvancedHighContrastCompensationB.TabIndex = 310;
            this.numericUpDown_AdvancedHighContrastCompensationB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvancedHighContrastCompensationG
            // 
            this.numericUpDown_AdvancedHighContrastCompensationG.Location = new System.Drawing.Point(302, 109);
            this.numericUpDown_AdvancedHighContrastCompensationG.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_AdvancedHighContrastCompensationG.Name = "numericUpDown_AdvancedHighContrastCompensationG";
            this.numericUpDown_AdvancedHighContrastCompensationG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_AdvancedHighContrastCompensationG.TabIndex = 309;
            this.numericUpDown_AdvancedHighContrastCompensationG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvancedHighContrastCompensationR
            // 
            this.numericUpDown_AdvancedHighContrastCompensationR.Location = new System.Drawing.Point(153, 109);
            this.numericUpDown_AdvancedHighContrastCompensationR.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_AdvancedHighContrastCompensationR.Name = "numericUpDown_AdvancedHighContrastCompensationR";
            this.numericUpDown_AdvancedHighContrastCompensationR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvancedHighContrastCompensationR.TabIndex = 308;
            this.numericUpDown_AdvancedHighContrastCompensationR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelAdvancedHighContrastCompensationBound
            // 
            this.labelAdvancedHighContrastCompensationBound.AutoEllipsis = true;
            this.labelAdvancedHighContrastCompensationBound.Location = new System.Drawing.Point(535, 109);
            this.labelAdvancedHighContrastCompensationBound.Name = "labelAdvancedHighContrastCompensationBound";
            this.labelAdvancedHighContrastCompensationBound.Size = new System.Drawing.Size(77, 20);
            this.labelAdvancedHighContrastCompensationBound.TabIndex = 307;
            this.labelAdvancedHighContrastCompensationBound.Text = "0~4095";
            this.labelAdvancedHighContrastCompensationBound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LightBlockGrade
            // 
            this.label_LightBlockGrade.AutoEllipsis = true;
            this.label_LightBlockGrade.Location = new System.Drawing.Point(8, 109);
            this.label_LightBlockGrade.Name = "label_LightBlockGrade";
            this.label_LightBlockGrade.Size = new System.Drawing.Size(127, 20);
            this.label_LightBlockGrade.TabIndex = 311;
            this.label_LightBlockGrade.Text = "进阶亮块补偿";
            // 
            // checkBox_BChannelPowerSavingModeEn
            // 
            this.checkBox_BChannelPowerSavingModeEn.AutoSize = true;
            this.checkBox_BChannelPowerSavingModeEn.Location = new System.Drawing.Point(153, 461);
            this.checkBox_BChannelPowerSavingModeEn.Name = "checkBox_BChannelPowerSavingModeEn";
            this.checkBox_BChannelPowerSavingModeEn.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BChannelPowerSavingModeEn.TabIndex = 306;
            this.checkBox_BChannelPowerSavingModeEn.Text = "开启";
            this.checkBox_BChannelPowerSavingModeEn.UseVisualStyleBackColor = true;
            // 
            // label_PowerSavinModeEn
            // 
            this.label_PowerSavinModeEn.AutoEllipsis = true;
            this.label_PowerSavinModeEn.Location = new System.Drawing.Point(8, 461);
            this.label_PowerSavinModeEn.Name = "label_PowerSavinModeEn";
            this.label_PowerSavinModeEn.Size = new System.Drawing.Size(127, 16);
            this.label_PowerSavinModeEn.TabIndex = 305;
            this.label_PowerSavinModeEn.Text = "省电模式";
            // 
            // numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo
            // 
            this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo.Location = new System.Drawing.Point(452, 431);
            this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo.Name = "numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo";
            this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo.TabIndex = 303;
            this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_AdvanceLowGrayscaleUniformityOptimizationTwoRange
            // 
            this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange.AutoEllipsis = true;
            this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange.Location = new System.Drawing.Point(535, 430);
            this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange.Name = "label_AdvanceLowGrayscaleUniformityOptimizationTwoRange";
            this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange.Size = new System.Drawing.Size(77, 20);
            this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange.TabIndex = 300;
            this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange.Text = "0~3";
            this.label_AdvanceLowGrayscaleUniformityOptimizationTwoRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo
            // 
            this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo.Location = new System.Drawing.Point(302, 431);
            this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo.Name = "numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo";
            this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo.TabIndex = 302;
            this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo
            // 
            this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo.Location = new System.Drawing.Point(153, 432);
            this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo.Name = "numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo";
            this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo.TabIndex = 301;
            this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GrayScaleUniformity
            // 
            this.label_GrayScaleUniformity.AutoEllipsis = true;
            this.label_GrayScaleUniformity.Location = new System.Drawing.Point(8, 432);
            this.label_GrayScaleUniformity.Name = "label_GrayScaleUniformity";
            this.label_GrayScaleUniformity.Size = new System.Drawing.Size(127, 20);
            this.label_GrayScaleUniformity.TabIndex = 304;
            this.label_GrayScaleUniformity.Text = "低灰均匀度优化2";
            // 
            // label_AdvanceLowGrayscaleUniformityOptimizationOneRange
            // 
            this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange.AutoEllipsis = true;
            this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange.Location = new System.Drawing.Point(535, 400);
            this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange.Name = "label_AdvanceLowGrayscaleUniformityOptimizationOneRange";
            this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange.Size = new System.Drawing.Size(77, 20);
            this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange.TabIndex = 295;
            this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange.Text = "0~3";
            this.label_AdvanceLowGrayscaleUniformityOptimizationOneRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR
            // 
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR.Location = new System.Drawing.Point(153, 400);
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR.Name = "numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR";
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR.TabIndex = 296;
            this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GrayUniformity
            // 
            this.label_GrayUniformity.AutoEllipsis = true;
            this.label_GrayUniformity.Location = new System.Drawing.Point(8, 400);
            this.label_GrayUniformity.Name = "label_GrayUniformity";
            this.label_GrayUniformity.Size = new System.Drawing.Size(127, 20);
            this.label_GrayUniformity.TabIndex = 299;
            this.label_GrayUniformity.Text = "低灰均匀度优化1";
            // 
            // numericUpDown_BAdvanceLowGrayColorCompensationOne
            // 
            this.numericUpDown_BAdvanceLowGrayColorCompensationOne.Location = new System.Drawing.Point(452, 323);
            this.numericUpDown_BAdvanceLowGrayColorCompensationOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BAdvanceLowGrayColorCompensationOne.Name = "numericUpDown_BAdvanceLowGrayColorCompensationOne";
            this.numericUpDown_BAdvanceLowGrayColorCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BAdvanceLowGrayColorCompensationOne.TabIndex = 293;
            this.numericUpDown_BAdvanceLowGrayColorCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne
            // 
            this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne.AutoEllipsis = true;
            this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne.Location = new System.Drawing.Point(535, 323);
            this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne.Name = "labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne";
            this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne.Size = new System.Drawing.Size(77, 20);
            this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne.TabIndex = 290;
            this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne.Text = "0~15";
            this.labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_GAdvanceLowGrayColorCompensationOne
            // 
            this.numericUpDown_GAdvanceLowGrayColorCompensationOne.Location = new System.Drawing.Point(302, 323);
            this.numericUpDown_GAdvanceLowGrayColorCompensationOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GAdvanceLowGrayColorCompensationOne.Name = "numericUpDown_GAdvanceLowGrayColorCompensationOne";
            this.numericUpDown_GAdvanceLowGrayColorCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GAdvanceLowGrayColorCompensationOne.TabIndex = 292;
            this.numericUpDown_GAdvanceLowGrayColorCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RAdvanceLowGrayColorCompensationOne
            // 
            this.numericUpDown_RAdvanceLowGrayColorCompensationOne.Location = new System.Drawing.Point(153, 323);
            this.numericUpDown_RAdvanceLowGrayColorCompensationOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RAdvanceLowGrayColorCompensationOne.Name = "numericUpDown_RAdvanceLowGrayColorCompensationOne";
            this.numericUpDown_RAdvanceLowGrayColorCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RAdvanceLowGrayColorCompensationOne.TabIndex = 291;
            this.numericUpDown_RAdvanceLowGrayColorCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_AdvancedLowAshColorCastCompensation1
            // 
            this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(8, 323);
            this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
            this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(127, 20);
            this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 294;
            this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1";
            // 
            // checkBox_BCouplingEliminationEn
            // 
            this.checkBox_BCouplingEliminationEn.AutoSize = true;
            this.checkBox_BCouplingEliminationEn.Location = new System.Drawing.Point(153, 374);
            this.checkBox_BCouplingEliminationEn.Name = "checkBox_BCouplingEliminationEn";
            this.checkBox_BCouplingEliminationEn.Size = new System.Drawing.Size(48, 16);
            this.checkBox_BCouplingEliminationEn.TabIndex = 289;
            this.checkBox_BCouplingEliminationEn.Text = "开启";
            this.checkBox_BCouplingEliminationEn.UseVisualStyleBackColor = true;
            // 
            // label_GradientCompensation
            // 
            this.label_GradientCompensation.AutoEllipsis = true;
            this.label_GradientCompensation.Location = new System.Drawing.Point(8, 374);
            this.label_GradientCompensation.Name = "label_GradientCompensation";
            this.label_GradientCompensation.Size = new System.Drawing.Size(127, 20);
            this.label_GradientCompensation.TabIndex = 288;
            this.label_GradientCompensation.Text = "渐变补偿";
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.crystalButton_GetRidOfTheBadPoints);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_BCrossEliminateLevel);
            this.groupBox_SerCong.Controls.Add(this.checkBox_BadPointClear);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_RCrossEliminateLevel);
            this.groupBox_SerCong.Controls.Add(this.label_EliminateOpenCrossGrade);
            this.groupBox_SerCong.Controls.Add(this.numericUpDown_GCrossEliminateLevel);
            this.groupBox_SerCong.Controls.Add(this.label_OpenCircuitCheckVoltageLevelRange);
            this.groupBox_SerCong.Location = new System.Drawing.Point(3, 548);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(592, 107);
            this.groupBox_SerCong.TabIndex = 286;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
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
            this.crystalButton_GetRidOfTheBadPoints.Location = new System.Drawing.Point(150, 65);
            this.crystalButton_GetRidOfTheBadPoints.Name = "crystalButton_GetRidOfTheBadPoints";
            this.crystalButton_GetRidOfTheBadPoints.Size = new System.Drawing.Size(75, 28);
            this.crystalButton_GetRidOfTheBadPoints.TabIndex = 61;
            this.crystalButton_GetRidOfTheBadPoints.Text = "十字架消除";
            this.crystalButton_GetRidOfTheBadPoints.Transparency = 50;
            this.crystalButton_GetRidOfTheBadPoints.UseVisualStyleBackColor = false;
            this.crystalButton_GetRidOfTheBadPoints.Click += new System.EventHandler(this.crystalButton_GetRidOfTheBadPoints_Click);
            // 
            // numericUpDown_BCrossEliminateLevel
            // 
            this.numericUpDown_BCrossEliminateLevel.Location = new System.Drawing.Point(449, 29);
            this.numericUpDown_BCrossEliminateLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BCrossEliminateLevel.Name = "numericUpDown_BCrossEliminateLevel";
            this.numericUpDown_BCrossEliminateLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCrossEliminateLevel.TabIndex = 258;
            this.numericUpDown_BCrossEliminateLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBox_BadPointClear
            // 
            this.checkBox_BadPointClear.AutoEllipsis = true;
            this.checkBox_BadPointClear.Location = new System.Drawing.Point(8, 70);
            this.checkBox_BadPointClear.Name = "checkBox_BadPointClear";
            this.checkBox_BadPointClear.Size = new System.Drawing.Size(124, 20);
            this.checkBox_BadPointClear.TabIndex = 0;
            this.checkBox_BadPointClear.Text = "启用十字架消除";
            this.checkBox_BadPointClear.UseVisualStyleBackColor = true;
            this.checkBox_BadPointClear.CheckedChanged += new System.EventHandler(this.checkBox_BadPointClear_CheckedChanged);
            // 
            // numericUpDown_RCrossEliminateLevel
            // 
            this.numericUpDown_RCrossEliminateLevel.Location = new System.Drawing.Point(150, 29);
            this.numericUpDown_RCrossEliminateLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RCrossEliminateLevel.Name = "numericUpDown_RCrossEliminateLevel";
            this.numericUpDown_RCrossEliminateLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCrossEliminateLevel.TabIndex = 200;
            this.numericUpDown_RCrossEliminateLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_EliminateOpenCrossGrade
            // 
            this.label_EliminateOpenCrossGrade.AutoEllipsis = true;
            this.label_EliminateOpenCrossGrade.Location = new System.Drawing.Point(6, 31);
            this.label_EliminateOpenCrossGrade.Name = "label_EliminateOpenCrossGrade";
            this.label_EliminateOpenCrossGrade.Size = new System.Drawing.Size(127, 20);
            this.label_EliminateOpenCrossGrade.TabIndex = 278;
            this.label_EliminateOpenCrossGrade.Text = "十字架消除等级";
            // 
            // numericUpDown_GCrossEliminateLevel
            // 
            this.numericUpDown_GCrossEliminateLevel.Location = new System.Drawing.Point(299, 29);
            this.numericUpDown_GCrossEliminateLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GCrossEliminateLevel.Name = "numericUpDown_GCrossEliminateLevel";
            this.numericUpDown_GCrossEliminateLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCrossEliminateLevel.TabIndex = 257;
            this.numericUpDown_GCrossEliminateLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_OpenCircuitCheckVoltageLevelRange
            // 
            this.label_OpenCircuitCheckVoltageLevelRange.AutoEllipsis = true;
            this.label_OpenCircuitCheckVoltageLevelRange.Location = new System.Drawing.Point(532, 31);
            this.label_OpenCircuitCheckVoltageLevelRange.Name = "label_OpenCircuitCheckVoltageLevelRange";
            this.label_OpenCircuitCheckVoltageLevelRange.Size = new System.Drawing.Size(77, 20);
            this.label_OpenCircuitCheckVoltageLevelRange.TabIndex = 40;
            this.label_OpenCircuitCheckVoltageLevelRange.Text = "0~7";
            this.label_OpenCircuitCheckVoltageLevelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BLowGrayColorCompensationFour
            // 
            this.numericUpDown_BLowGrayColorCompensationFour.Location = new System.Drawing.Point(452, 270);
            this.numericUpDown_BLowGrayColorCompensationFour.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayColorCompensationFour.Name = "numericUpDown_BLowGrayColorCompensationFour";
            this.numericUpDown_BLowGrayColorCompensationFour.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayColorCompensationFour.TabIndex = 258;
            this.numericUpDown_BLowGrayColorCompensationFour.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayShiftColorCompensationOne
            // 
            this.numericUpDown_BLowGrayShiftColorCompensationOne.Location = new System.Drawing.Point(452, 189);
            this.numericUpDown_BLowGrayShiftColorCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayShiftColorCompensationOne.Name = "numericUpDown_BLowGrayShiftColorCompensationOne";
            this.numericUpDown_BLowGrayShiftColorCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayShiftColorCompensationOne.TabIndex = 258;
            this.numericUpDown_BLowGrayShiftColorCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown__BDarkBlockCompensationThree
            // 
            this.numericUpDown__BDarkBlockCompensationThree.Location = new System.Drawing.Point(452, 83);
            this.numericUpDown__BDarkBlockCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown__BDarkBlockCompensationThree.Name = "numericUpDown__BDarkBlockCompensationThree";
            this.numericUpDown__BDarkBlockCompensationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown__BDarkBlockCompensationThree.TabIndex = 258;
            this.numericUpDown__BDarkBlockCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayShiftColorCompensationThree
            // 
            this.numericUpDown_BLowGrayShiftColorCompensationThree.Location = new System.Drawing.Point(452, 243);
            this.numericUpDown_BLowGrayShiftColorCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BLowGrayShiftColorCompensationThree.Name = "numericUpDown_BLowGrayShiftColorCompensationThree";
            this.numericUpDown_BLowGrayShiftColorCompensationThree.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayShiftColorCompensationThree.TabIndex = 258;
            this.numericUpDown_BLowGrayShiftColorCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayColorCompensationFourRange
            // 
            this.label_LowGrayColorCompensationFourRange.AutoEllipsis = true;
            this.label_LowGrayColorCompensationFourRange.Location = new System.Drawing.Point(535, 270);
            this.label_LowGrayColorCompensationFourRange.Name = "label_LowGrayColorCompensationFourRange";
            this.label_LowGrayColorCompensationFourRange.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayColorCompensationFourRange.TabIndex = 40;
            this.label_LowGrayColorCompensationFourRange.Text = "0~31";
            this.label_LowGrayColorCompensationFourRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BGhostEliminate
            // 
            this.numericUpDown_BGhostEliminate.Location = new System.Drawing.Point(452, 162);
            this.numericUpDown_BGhostEliminate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BGhostEliminate.Name = "numericUpDown_BGhostEliminate";
            this.numericUpDown_BGhostEliminate.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BGhostEliminate.TabIndex = 258;
            this.numericUpDown_BGhostEliminate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BDarkBlockCompensationTwo
            // 
            this.numericUpDown_BDarkBlockCompensationTwo.Location = new System.Drawing.Point(452, 56);
            this.numericUpDown_BDarkBlockCompensationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BDarkBlockCompensationTwo.Name = "numericUpDown_BDarkBlockCompensationTwo";
            this.numericUpDown_BDarkBlockCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BDarkBlockCompensationTwo.TabIndex = 258;
            this.numericUpDown_BDarkBlockCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayShiftColorCompensationTwo
            // 
            this.numericUpDown_BLowGrayShiftColorCompensationTwo.Location = new System.Drawing.Point(452, 216);
            this.numericUpDown_BLowGrayShiftColorCompensationTwo.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BLowGrayShiftColorCompensationTwo.Name = "numericUpDown_BLowGrayShiftColorCompensationTwo";
            this.numericUpDown_BLowGrayShiftColorCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayShiftColorCompensationTwo.TabIndex = 258;
            this.numericUpDown_BLowGrayShiftColorCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown__BTheFirstScanDarkEliminate
            // 
            this.numericUpDown__BTheFirstScanDarkEliminate.Location = new System.Drawing.Point(452, 135);
            this.numericUpDown__BTheFirstScanDarkEliminate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown__BTheFirstScanDarkEliminate.Name = "numericUpDown__BTheFirstScanDarkEliminate";
            this.numericUpDown__BTheFirstScanDarkEliminate.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown__BTheFirstScanDarkEliminate.TabIndex = 258;
            this.numericUpDown__BTheFirstScanDarkEliminate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BDarkBlockCompensationOne
            // 
            this.numericUpDown_BDarkBlockCompensationOne.Location = new System.Drawing.Point(452, 29);
            this.numericUpDown_BDarkBlockCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BDarkBlockCompensationOne.Name = "numericUpDown_BDarkBlockCompensationOne";
            this.numericUpDown_BDarkBlockCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BDarkBlockCompensationOne.TabIndex = 258;
            this.numericUpDown_BDarkBlockCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayColorCompensationFour
            // 
            this.numericUpDown_GLowGrayColorCompensationFour.Location = new System.Drawing.Point(302, 270);
            this.numericUpDown_GLowGrayColorCompensationFour.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayColorCompensationFour.Name = "numericUpDown_GLowGrayColorCompensationFour";
            this.numericUpDown_GLowGrayColorCompensationFour.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayColorCompensationFour.TabIndex = 257;
            this.numericUpDown_GLowGrayColorCompensationFour.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayShiftColorCompensationOne
            // 
            this.numericUpDown_GLowGrayShiftColorCompensationOne.Location = new System.Drawing.Point(302, 189);
            this.numericUpDown_GLowGrayShiftColorCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayShiftColorCompensationOne.Name = "numericUpDown_GLowGrayShiftColorCompensationOne";
            this.numericUpDown_GLowGrayShiftColorCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayShiftColorCompensationOne.TabIndex = 257;
            this.numericUpDown_GLowGrayShiftColorCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown__GDarkBlockCompensationThree
            // 
            this.numericUpDown__GDarkBlockCompensationThree.Location = new System.Drawing.Point(302, 83);
            this.numericUpDown__GDarkBlockCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown__GDarkBlockCompensationThree.Name = "numericUpDown__GDarkBlockCompensationThree";
            this.numericUpDown__GDarkBlockCompensationThree.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown__GDarkBlockCompensationThree.TabIndex = 257;
            this.numericUpDown__GDarkBlockCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayShiftColorCompensationThree
            // 
            this.numericUpDown_GLowGrayShiftColorCompensationThree.Location = new System.Drawing.Point(302, 243);
            this.numericUpDown_GLowGrayShiftColorCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GLowGrayShiftColorCompensationThree.Name = "numericUpDown_GLowGrayShiftColorCompensationThree";
            this.numericUpDown_GLowGrayShiftColorCompensationThree.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayShiftColorCompensationThree.TabIndex = 257;
            this.numericUpDown_GLowGrayShiftColorCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GGhostEliminate
            // 
            this.numericUpDown_GGhostEliminate.Location = new System.Drawing.Point(302, 162);
            this.numericUpDown_GGhostEliminate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GGhostEliminate.Name = "numericUpDown_GGhostEliminate";
            this.numericUpDown_GGhostEliminate.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GGhostEliminate.TabIndex = 257;
            this.numericUpDown_GGhostEliminate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GDarkBlockCompensationTwo
            // 
            this.numericUpDown_GDarkBlockCompensationTwo.Location = new System.Drawing.Point(302, 56);
            this.numericUpDown_GDarkBlockCompensationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GDarkBlockCompensationTwo.Name = "numericUpDown_GDarkBlockCompensationTwo";
            this.numericUpDown_GDarkBlockCompensationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GDarkBlockCompensationTwo.TabIndex = 257;
            this.numericUpDown_GDarkBlockCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayShiftColorCompensationTwo
            // 
            this.numericUpDown_GLowGrayShiftColorCompensationTwo.Location = new System.Drawing.Point(302, 216);
            this.numericUpDown_GLowGrayShiftColorCompensationTwo.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GLowGrayShiftColorCompensationTwo.Name = "numericUpDown_GLowGrayShiftColorCompensationTwo";
            this.numericUpDown_GLowGrayShiftColorCompensationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayShiftColorCompensationTwo.TabIndex = 257;
            this.numericUpDown_GLowGrayShiftColorCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown__GTheFirstScanDarkEliminate
            // 
            this.numericUpDown__GTheFirstScanDarkEliminate.Location = new System.Drawing.Point(302, 135);
            this.numericUpDown__GTheFirstScanDarkEliminate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown__GTheFirstScanDarkEliminate.Name = "numericUpDown__GTheFirstScanDarkEliminate";
            this.numericUpDown__GTheFirstScanDarkEliminate.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown__GTheFirstScanDarkEliminate.TabIndex = 257;
            this.numericUpDown__GTheFirstScanDarkEliminate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GDarkBlockCompensationOne
            // 
            this.numericUpDown_GDarkBlockCompensationOne.Location = new System.Drawing.Point(302, 29);
            this.numericUpDown_GDarkBlockCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GDarkBlockCompensationOne.Name = "numericUpDown_GDarkBlockCompensationOne";
            this.numericUpDown_GDarkBlockCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GDarkBlockCompensationOne.TabIndex = 257;
            this.numericUpDown_GDarkBlockCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayColorCompensationFour
            // 
            this.numericUpDown_RLowGrayColorCompensationFour.Location = new System.Drawing.Point(153, 270);
            this.numericUpDown_RLowGrayColorCompensationFour.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayColorCompensationFour.Name = "numericUpDown_RLowGrayColorCompensationFour";
            this.numericUpDown_RLowGrayColorCompensationFour.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayColorCompensationFour.TabIndex = 200;
            this.numericUpDown_RLowGrayColorCompensationFour.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayShiftColorCompensationThree
            // 
            this.numericUpDown_RLowGrayShiftColorCompensationThree.Location = new System.Drawing.Point(153, 243);
            this.numericUpDown_RLowGrayShiftColorCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayShiftColorCompensationThree.Name = "numericUpDown_RLowGrayShiftColorCompensationThree";
            this.numericUpDown_RLowGrayShiftColorCompensationThree.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayShiftColorCompensationThree.TabIndex = 200;
            this.numericUpDown_RLowGrayShiftColorCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RGhostEliminate
            // 
            this.numericUpDown_RGhostEliminate.Location = new System.Drawing.Point(153, 162);
            this.numericUpDown_RGhostEliminate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RGhostEliminate.Name = "numericUpDown_RGhostEliminate";
            this.numericUpDown_RGhostEliminate.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RGhostEliminate.TabIndex = 200;
            this.numericUpDown_RGhostEliminate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayShiftColorCompensationOne
            // 
            this.numericUpDown_RLowGrayShiftColorCompensationOne.Location = new System.Drawing.Point(153, 189);
            this.numericUpDown_RLowGrayShiftColorCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RLowGrayShiftColorCompensationOne.Name = "numericUpDown_RLowGrayShiftColorCompensationOne";
            this.numericUpDown_RLowGrayShiftColorCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayShiftColorCompensationOne.TabIndex = 200;
            this.numericUpDown_RLowGrayShiftColorCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayShiftColorCompensationTwo
            // 
            this.numericUpDown_RLowGrayShiftColorCompensationTwo.Location = new System.Drawing.Point(153, 216);
            this.numericUpDown_RLowGrayShiftColorCompensationTwo.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RLowGrayShiftColorCompensationTwo.Name = "numericUpDown_RLowGrayShiftColorCompensationTwo";
            this.numericUpDown_RLowGrayShiftColorCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayShiftColorCompensationTwo.TabIndex = 200;
            this.numericUpDown_RLowGrayShiftColorCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown__RDarkBlockCompensationThree
            // 
            this.numericUpDown__RDarkBlockCompensationThree.Location = new System.Drawing.Point(153, 83);
            this.numericUpDown__RDarkBlockCompensationThree.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown__RDarkBlockCompensationThree.Name = "numericUpDown__RDarkBlockCompensationThree";
            this.numericUpDown__RDarkBlockCompensationThree.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown__RDarkBlockCompensationThree.TabIndex = 200;
            this.numericUpDown__RDarkBlockCompensationThree.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown__RTheFirstScanDarkEliminate
            // 
            this.numericUpDown__RTheFirstScanDarkEliminate.Location = new System.Drawing.Point(153, 135);
            this.numericUpDown__RTheFirstScanDarkEliminate.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown__RTheFirstScanDarkEliminate.Name = "numericUpDown__RTheFirstScanDarkEliminate";
            this.numericUpDown__RTheFirstScanDarkEliminate.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown__RTheFirstScanDarkEliminate.TabIndex = 200;
            this.numericUpDown__RTheFirstScanDarkEliminate.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RDarkBlockCompensationTwo
            // 
            this.numericUpDown_RDarkBlockCompensationTwo.Location = new System.Drawing.Point(153, 56);
            this.numericUpDown_RDarkBlockCompensationTwo.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RDarkBlockCompensationTwo.Name = "numericUpDown_RDarkBlockCompensationTwo";
            this.numericUpDown_RDarkBlockCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RDarkBlockCompensationTwo.TabIndex = 200;
            this.numericUpDown_RDarkBlockCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RDarkBlockCompensationOne
            // 
            this.numericUpDown_RDarkBlockCompensationOne.Location = new System.Drawing.Point(153, 29);
            this.numericUpDown_RDarkBlockCompensationOne.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RDarkBlockCompensationOne.Name = "numericUpDown_RDarkBlockCompensationOne";
            this.numericUpDown_RDarkBlockCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RDarkBlockCompensationOne.TabIndex = 200;
            this.numericUpDown_RDarkBlockCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayShiftColorCompensationThreeRange
            // 
            this.label_LowGrayShiftColorCompensationThreeRange.AutoEllipsis = true;
            this.label_LowGrayShiftColorCompensationThreeRange.Location = new System.Drawing.Point(535, 243);
            this.label_LowGrayShiftColorCompensationThreeRange.Name = "label_LowGrayShiftColorCompensationThreeRange";
            this.label_LowGrayShiftColorCompensationThreeRange.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayShiftColorCompensationThreeRange.TabIndex = 40;
            this.label_LowGrayShiftColorCompensationThreeRange.Text = "0~31";
            this.label_LowGrayShiftColorCompensationThreeRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowGrayShiftColorCompensationTwoRange
            // 
            this.label_LowGrayShiftColorCompensationTwoRange.AutoEllipsis = true;
            this.label_LowGrayShiftColorCompensationTwoRange.Location = new System.Drawing.Point(535, 216);
            this.label_LowGrayShiftColorCompensationTwoRange.Name = "label_LowGrayShiftColorCompensationTwoRange";
            this.label_LowGrayShiftColorCompensationTwoRange.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayShiftColorCompensationTwoRange.TabIndex = 40;
            this.label_LowGrayShiftColorCompensationTwoRange.Text = "0~63";
            this.label_LowGrayShiftColorCompensationTwoRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowGrayShiftColorCompensationOneRange
            // 
            this.label_LowGrayShiftColorCompensationOneRange.AutoEllipsis = true;
            this.label_LowGrayShiftColorCompensationOneRange.Location = new System.Drawing.Point(535, 189);
            this.label_LowGrayShiftColorCompensationOneRange.Name = "label_LowGrayShiftColorCompensationOneRange";
            this.label_LowGrayShiftColorCompensationOneRange.Size = new System.Drawing.Size(77, 20);
            this.label_LowGrayShiftColorCompensationOneRange.TabIndex = 40;
            this.label_LowGrayShiftColorCompensationOneRange.Text = "0~31";
            this.label_LowGrayShiftColorCompensationOneRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GhostShadowReomveLevelRange
            // 
            this.label_GhostShadowReomveLevelRange.AutoEllipsis = true;
            this.label_GhostShadowReomveLevelRange.Location = new System.Drawing.Point(535, 162);
            this.label_GhostShadowReomveLevelRange.Name = "label_GhostShadowReomveLevelRange";
            this.label_GhostShadowReomveLevelRange.Size = new System.Drawing.Size(77, 20);
            this.label_GhostShadowReomveLevelRange.TabIndex = 40;
            this.label_GhostShadowReomveLevelRange.Text = "0~31";
            this.label_GhostShadowReomveLevelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_TheFirstScanDarkCompensationRange
            // 
            this.label_TheFirstScanDarkCompensationRange.AutoEllipsis = true;
            this.label_TheFirstScanDarkCompensationRange.Location = new System.Drawing.Point(535, 135);
            this.label_TheFirstScanDarkCompensationRange.Name = "label_TheFirstScanDarkCompensationRange";
            this.label_TheFirstScanDarkCompensationRange.Size = new System.Drawing.Size(77, 20);
            this.label_TheFirstScanDarkCompensationRange.TabIndex = 40;
            this.label_TheFirstScanDarkCompensationRange.Text = "0~31";
            this.label_TheFirstScanDarkCompensationRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DarkBlockCompensationThreeRange
            // 
            this.label_DarkBlockCompensationThreeRange.AutoEllipsis = true;
            this.label_DarkBlockCompensationThreeRange.Location = new System.Drawing.Point(535, 83);
            this.label_DarkBlockCompensationThreeRange.Name = "label_DarkBlockCompensationThreeRange";
            this.label_DarkBlockCompensationThreeRange.Size = new System.Drawing.Size(77, 20);
            this.label_DarkBlockCompensationThreeRange.TabIndex = 40;
            this.label_DarkBlockCompensationThreeRange.Text = "0~31";
            this.label_DarkBlockCompensationThreeRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DarkBlockCompensationTwoRange
            // 
            this.label_DarkBlockCompensationTwoRange.AutoEllipsis = true;
            this.label_DarkBlockCompensationTwoRange.Location = new System.Drawing.Point(535, 56);
            this.label_DarkBlockCompensationTwoRange.Name = "label_DarkBlockCompensationTwoRange";
            this.label_DarkBlockCompensationTwoRange.Size = new System.Drawing.Size(77, 20);
            this.label_DarkBlockCompensationTwoRange.TabIndex = 40;
            this.label_DarkBlockCompensationTwoRange.Text = "0~31";
            this.label_DarkBlockCompensationTwoRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DarkBlockCompensationOneRange
            // 
            this.label_DarkBlockCompensationOneRange.AutoEllipsis = true;
            this.label_DarkBlockCompensationOneRange.Location = new System.Drawing.Point(535, 29);
            this.label_DarkBlockCompensationOneRange.Name = "label_DarkBlockCompensationOneRange";
            this.label_DarkBlockCompensationOneRange.Size = new System.Drawing.Size(77, 20);
            this.label_DarkBlockCompensationOneRange.TabIndex = 40;
            this.label_DarkBlockCompensationOneRange.Text = "0~31";
            this.label_DarkBlockCompensationOneRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Level
            // 
            this.label_Level.AutoEllipsis = true;
            this.label_Level.Location = new System.Drawing.Point(535, 4);
            this.label_Level.Name = "label_Level";
            this.label_Level.Size = new System.Drawing.Size(77, 20);
            this.label_Level.TabIndex = 40;
            this.label_Level.Text = "等级";
            this.label_Level.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_LowAshColorCastCompensation4
            // 
            this.label_LowAshColorCastCompensation4.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation4.Location = new System.Drawing.Point(8, 271);
            this.label_LowAshColorCastCompensation4.Name = "label_LowAshColorCastCompensation4";
            this.label_LowAshColorCastCompensation4.Size = new System.Drawing.Size(127, 20);
            this.label_LowAshColorCastCompensation4.TabIndex = 278;
            this.label_LowAshColorCastCompensation4.Text = "低灰偏色补偿4";
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(8, 190);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(127, 20);
            this.label_LowAshColorCastCompensation1.TabIndex = 278;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1";
            // 
            // label_LowAshColorCastCompensation3
            // 
            this.label_LowAshColorCastCompensation3.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation3.Location = new System.Drawing.Point(8, 245);
            this.label_LowAshColorCastCompensation3.Name = "label_LowAshColorCastCompensation3";
            this.label_LowAshColorCastCompensation3.Size = new System.Drawing.Size(127, 20);
            this.label_LowAshColorCastCompensation3.TabIndex = 278;
            this.label_LowAshColorCastCompensation3.Text = "低灰偏色补偿3";
            // 
            // label_DarkBlockCompensationThree
            // 
            this.label_DarkBlockCompensationThree.AutoEllipsis = true;
            this.label_DarkBlockCompensationThree.Location = new System.Drawing.Point(8, 83);
            this.label_DarkBlockCompensationThree.Name = "label_DarkBlockCompensationThree";
            this.label_DarkBlockCompensationThree.Size = new System.Drawing.Size(127, 20);
            this.label_DarkBlockCompensationThree.TabIndex = 278;
            this.label_DarkBlockCompensationThree.Text = "暗块补偿3";
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(8, 162);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(127, 20);
            this.label_UnderEliminateGhosting.TabIndex = 278;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级";
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(8, 218);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(127, 20);
            this.label_LowAshColorCastCompensation2.TabIndex = 278;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2";
            // 
            // label_DarkBlockCompensationTwo
            // 
            this.label_DarkBlockCompensationTwo.AutoEllipsis = true;
            this.label_DarkBlockCompensationTwo.Location = new System.Drawing.Point(8, 56);
            this.label_DarkBlockCompensationTwo.Name = "label_DarkBlockCompensationTwo";
            this.label_DarkBlockCompensationTwo.Size = new System.Drawing.Size(127, 20);
            this.label_DarkBlockCompensationTwo.TabIndex = 278;
            this.label_DarkBlockCompensationTwo.Text = "暗块补偿2";
            // 
            // label_TheFirstScanDarkCompensation
            // 
            this.label_TheFirstScanDarkCompensation.AutoEllipsis = true;
            this.label_TheFirstScanDarkCompensation.Location = new System.Drawing.Point(8, 135);
            this.label_TheFirstScanDarkCompensation.Name = "label_TheFirstScanDarkCompensation";
            this.label_TheFirstScanDarkCompensation.Size = new System.Drawing.Size(127, 20);
            this.label_TheFirstScanDarkCompensation.TabIndex = 278;
            this.label_TheFirstScanDarkCompensation.Text = "第一扫暗线消除";
            // 
            // label_DarkBlockCompensationOne
            // 
            this.label_DarkBlockCompensationOne.AutoEllipsis = true;
            this.label_DarkBlockCompensationOne.Location = new System.Drawing.Point(8, 29);
            this.label_DarkBlockCompensationOne.Name = "label_DarkBlockCompensationOne";
            this.label_DarkBlockCompensationOne.Size = new System.Drawing.Size(127, 20);
            this.label_DarkBlockCompensationOne.TabIndex = 278;
            this.label_DarkBlockCompensationOne.Text = "暗块补偿1";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 421);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(615, 144);
            this.uC_ChipCurrentGain1.TabIndex = 287;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(357, 597);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(516, 597);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(8, 597);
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
            this.panel_Expert.Location = new System.Drawing.Point(656, 4);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(629, 563);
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
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 563);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // crystalButton_Reset
            // 
            this.crystalButton_Reset.AutoEllipsis = true;
            this.crystalButton_Reset.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Reset.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Reset.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Reset.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Reset.ButtonCornorRadius = 5;
            this.crystalButton_Reset.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Reset.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Reset.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Reset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Reset.IsButtonFoucs = false;
            this.crystalButton_Reset.Location = new System.Drawing.Point(177, 597);
            this.crystalButton_Reset.Name = "crystalButton_Reset";
            this.crystalButton_Reset.Size = new System.Drawing.Size(110, 28);
            this.crystalButton_Reset.TabIndex = 289;
            this.crystalButton_Reset.Text = "复位重置";
            this.crystalButton_Reset.Transparency = 50;
            this.crystalButton_Reset.UseVisualStyleBackColor = false;
            this.crystalButton_Reset.Visible = false;
            // 
            // label_HardwareResetTwo
            // 
            this.label_HardwareResetTwo.AutoEllipsis = true;
            this.label_HardwareResetTwo.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_HardwareResetTwo.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.label_HardwareResetTwo.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.label_HardwareResetTwo.ButtonClickColor = System.Drawing.Color.Green;
            this.label_HardwareResetTwo.ButtonCornorRadius = 5;
            this.label_HardwareResetTwo.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.label_HardwareResetTwo.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.label_HardwareResetTwo.ForeColor = System.Drawing.Color.Black;
            this.label_HardwareResetTwo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_HardwareResetTwo.IsButtonFoucs = false;
            this.label_HardwareResetTwo.Location = new System.Drawing.Point(177, 597);
            this.label_HardwareResetTwo.Name = "label_HardwareResetTwo";
            this.label_HardwareResetTwo.Size = new System.Drawing.Size(110, 28);
            this.label_HardwareResetTwo.TabIndex = 290;
            this.label_HardwareResetTwo.Text = "硬件重置";
            this.label_HardwareResetTwo.Transparency = 50;
            this.label_HardwareResetTwo.UseVisualStyleBackColor = false;
            this.label_HardwareResetTwo.Click += new System.EventHandler(this.crystalButton_HardwareReset_Click);
            // 
            // UC_MBI5762AExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_HardwareResetTwo);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.uC_ChipCurrentGain1);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Reset);
            this.Name = "UC_MBI5762AExtend";
            this.Size = new System.Drawing.Size(1304, 643);
            this.Load += new System.EventHandler(this.UC_MBI5762AExtend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighGrayMissTimeTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighGrayMissTimeTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighGrayMissTimeTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighGrayMissTimeOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayColorCompensationTwoB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayColorCompensationTwoG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayColorCompensationTwoR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayShiftColorCompensationFiveB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayShiftColorCompensationFiveG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayShiftColorCompensationFiveR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedHighContrastCompensationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedHighContrastCompensationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedHighContrastCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvanceLowGrayColorCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvanceLowGrayColorCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvanceLowGrayColorCompensationOne)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossEliminateLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossEliminateLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossEliminateLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensationFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayShiftColorCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__BDarkBlockCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayShiftColorCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGhostEliminate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayShiftColorCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__BTheFirstScanDarkEliminate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDarkBlockCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensationFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayShiftColorCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__GDarkBlockCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayShiftColorCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGhostEliminate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayShiftColorCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__GTheFirstScanDarkEliminate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDarkBlockCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensationFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayShiftColorCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGhostEliminate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayShiftColorCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayShiftColorCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__RDarkBlockCompensationThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown__RTheFirstScanDarkEliminate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDarkBlockCompensationOne)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_GetRidOfTheBadPoints;
        private System.Windows.Forms.CheckBox checkBox_BadPointClear;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown__BDarkBlockCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDarkBlockCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown__GDarkBlockCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDarkBlockCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown__RDarkBlockCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGhostEliminate;
        private System.Windows.Forms.NumericUpDown numericUpDown__BTheFirstScanDarkEliminate;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGhostEliminate;
        private System.Windows.Forms.NumericUpDown numericUpDown__GTheFirstScanDarkEliminate;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGhostEliminate;
        private System.Windows.Forms.NumericUpDown numericUpDown__RTheFirstScanDarkEliminate;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.Label label_TheFirstScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayColorCompensationFour;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayShiftColorCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayShiftColorCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayShiftColorCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayColorCompensationFour;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayShiftColorCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayShiftColorCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayShiftColorCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayColorCompensationFour;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayShiftColorCompensationThree;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayShiftColorCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayShiftColorCompensationTwo;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation4;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation3;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossEliminateLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossEliminateLevel;
        private System.Windows.Forms.Label label_EliminateOpenCrossGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossEliminateLevel;
        private System.Windows.Forms.Label label_OpenCircuitCheckVoltageLevelRange;
        private System.Windows.Forms.Label label_LowGrayColorCompensationFourRange;
        private System.Windows.Forms.Label label_LowGrayShiftColorCompensationThreeRange;
        private System.Windows.Forms.Label label_LowGrayShiftColorCompensationTwoRange;
        private System.Windows.Forms.Label label_LowGrayShiftColorCompensationOneRange;
        private System.Windows.Forms.Label label_GhostShadowReomveLevelRange;
        private System.Windows.Forms.Label label_TheFirstScanDarkCompensationRange;
        private System.Windows.Forms.Label label_DarkBlockCompensationThreeRange;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwoRange;
        private System.Windows.Forms.Label label_DarkBlockCompensationOneRange;
        private System.Windows.Forms.Label label_Level;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.CheckBox checkBox_BCouplingEliminationEn;
        private System.Windows.Forms.Label label_GradientCompensation;
        private Nova.Control.CrystalButton crystalButton_Reset;
        private Nova.Control.CrystalButton label_HardwareResetTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvanceLowGrayColorCompensationOne;
        private System.Windows.Forms.Label labelnumericUpDown_RAdvanceLowGrayColorCompensationRangeOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvanceLowGrayColorCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvanceLowGrayColorCompensationOne;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_AdvanceLowGrayscaleUniformityOptimizationOneRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneR;
        private System.Windows.Forms.Label label_GrayUniformity;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvanceLowGrayscaleUniformityOptimizationTwo;
        private System.Windows.Forms.Label label_AdvanceLowGrayscaleUniformityOptimizationTwoRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvanceLowGrayscaleUniformityOptimizationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvanceLowGrayscaleUniformityOptimizationTwo;
        private System.Windows.Forms.Label label_GrayScaleUniformity;
        private System.Windows.Forms.CheckBox checkBox_BChannelPowerSavingModeEn;
        private System.Windows.Forms.Label label_PowerSavinModeEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedHighContrastCompensationB;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedHighContrastCompensationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedHighContrastCompensationR;
        private System.Windows.Forms.Label labelAdvancedHighContrastCompensationBound;
        private System.Windows.Forms.Label label_LightBlockGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayShiftColorCompensationFiveB;
        private System.Windows.Forms.Label label_LowGrayShiftColorCompensationFiveBound;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayShiftColorCompensationFiveG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayShiftColorCompensationFiveR;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation5;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvanceLowGrayColorCompensationTwoB;
        private System.Windows.Forms.Label numericUpDown_AdvanceLowGrayColorCompensationTwoBound;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvanceLowGrayColorCompensationTwoG;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvanceLowGrayColorCompensationTwoR;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.CheckBox checkBox_bCoupledEnhancementModeEn;
        private System.Windows.Forms.Label label_PowerSavingMode1;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneB;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvanceLowGrayscaleUniformityOptimizationOneG;
        private System.Windows.Forms.NumericUpDown numericUpDown_BHighGrayMissTimeTwo;
        private System.Windows.Forms.Label label_HighGrayMissTimeTwoRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_GHighGrayMissTimeTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RHighGrayMissTimeTwo;
        private System.Windows.Forms.Label label_ExtraGclkDummy;
        private System.Windows.Forms.Label label_HighGrayMissTimeOneRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_HighGrayMissTimeOne;
        private System.Windows.Forms.Label label_AllExtraGclk;
    }
}
