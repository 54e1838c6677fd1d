namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_TBS2218Extend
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
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.comboBox_ScreenEnergySaving = new Nova.Control.ComboBoxWithTooltip();
            this.label_EnergySaving = new System.Windows.Forms.Label();
            this.numericUpDown_BitShift = new System.Windows.Forms.NumericUpDown();
            this.label_BitShift = new System.Windows.Forms.Label();
            this.numericUpDown_MaxPAM = new System.Windows.Forms.NumericUpDown();
            this.label_MaxPAM = new System.Windows.Forms.Label();
            this.numericUpDown_MinPAM = new System.Windows.Forms.NumericUpDown();
            this.label_MinPAM = new System.Windows.Forms.Label();
            this.numericUpDown_BitBase = new System.Windows.Forms.NumericUpDown();
            this.label_BitBase = new System.Windows.Forms.Label();
            this.numericUpDown_PAMBitWidth = new System.Windows.Forms.NumericUpDown();
            this.label_PAMBitWidth = new System.Windows.Forms.Label();
            this.numericUpDown_PWMBitWidth = new System.Windows.Forms.NumericUpDown();
            this.label_PWMBitWidth = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.numericUpDown_TestGrade = new System.Windows.Forms.NumericUpDown();
            this.label_TestGrade = new System.Windows.Forms.Label();
            this.checkBox_OpenCurrentCheck = new System.Windows.Forms.CheckBox();
            this.comboBox_OpenDetectionVoltageB = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageG = new System.Windows.Forms.ComboBox();
            this.comboBox_OpenDetectionVoltageR = new System.Windows.Forms.ComboBox();
            this.label_OpenCircuitCheckVoltageLevel = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayTransverseStriationImprove3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTransverseStriationImprove3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayTransverseStriationImprove3R = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization3 = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayTransverseStriationImprove1 = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization1 = new System.Windows.Forms.Label();
            this.checkBox_MGEn = new System.Windows.Forms.CheckBox();
            this.numericUpDown_MG = new System.Windows.Forms.NumericUpDown();
            this.label_MG = new System.Windows.Forms.Label();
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
            this.checkBox_LowgrayBrightCompensationTimeB = new System.Windows.Forms.CheckBox();
            this.checkBox_LowgrayBrightCompensationTimeG = new System.Windows.Forms.CheckBox();
            this.checkBox_LowgrayBrightCompensationTimeR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_LowgrayBrightCompensationTimeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowgrayBrightCompensationTimeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowgrayBrightCompensationTimeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.label_LowgrayBrightCompensationTime = new System.Windows.Forms.Label();
            this.numericUpDown_LowGrayCompensation3B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompensation3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowGrayCompensation3R = new System.Windows.Forms.NumericUpDown();
            this.label_LowAshColorCastCompensation3 = new System.Windows.Forms.Label();
            this.crystalButton_Test = new Nova.Control.CrystalButton();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingTwoTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayTransverseStriationImprove2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayTransverseStriationImprove2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayTransverseStriationImprove2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RLowGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CouplingOptimizationTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RTheFistScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RBlankingOneLevel = new System.Windows.Forms.NumericUpDown();
            this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
            this.label_GradualTransitionOptimization2 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.label_EnableCouplingToAdjust = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxPAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinPAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PAMBitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMBitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MG)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTwoTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTwoTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTwoTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingOneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingOneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingOneLevel)).BeginInit();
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
            this.panel_Normal.Controls.Add(this.comboBox_ScreenEnergySaving);
            this.panel_Normal.Controls.Add(this.label_EnergySaving);
            this.panel_Normal.Controls.Add(this.numericUpDown_BitShift);
            this.panel_Normal.Controls.Add(this.label_BitShift);
            this.panel_Normal.Controls.Add(this.numericUpDown_MaxPAM);
            this.panel_Normal.Controls.Add(this.label_MaxPAM);
            this.panel_Normal.Controls.Add(this.numericUpDown_MinPAM);
            this.panel_Normal.Controls.Add(this.label_MinPAM);
            this.panel_Normal.Controls.Add(this.numericUpDown_BitBase);
            this.panel_Normal.Controls.Add(this.label_BitBase);
            this.panel_Normal.Controls.Add(this.numericUpDown_PAMBitWidth);
            this.panel_Normal.Controls.Add(this.label_PAMBitWidth);
            this.panel_Normal.Controls.Add(this.numericUpDown_PWMBitWidth);
            this.panel_Normal.Controls.Add(this.label_PWMBitWidth);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.numericUpDown_TestGrade);
            this.panel_Normal.Controls.Add(this.label_TestGrade);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCurrentCheck);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageB);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageG);
            this.panel_Normal.Controls.Add(this.comboBox_OpenDetectionVoltageR);
            this.panel_Normal.Controls.Add(this.label_OpenCircuitCheckVoltageLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTransverseStriationImprove3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTransverseStriationImprove3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTransverseStriationImprove3R);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization3);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayTransverseStriationImprove1);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization1);
            this.panel_Normal.Controls.Add(this.checkBox_MGEn);
            this.panel_Normal.Controls.Add(this.numericUpDown_MG);
            this.panel_Normal.Controls.Add(this.label_MG);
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
            this.panel_Normal.Controls.Add(this.checkBox_LowgrayBrightCompensationTimeB);
            this.panel_Normal.Controls.Add(this.checkBox_LowgrayBrightCompensationTimeG);
            this.panel_Normal.Controls.Add(this.checkBox_LowgrayBrightCompensationTimeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensationTimeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensationTimeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowgrayBrightCompensationTimeB);
            this.panel_Normal.Controls.Add(this.numericUpDown4);
            this.panel_Normal.Controls.Add(this.numericUpDown5);
            this.panel_Normal.Controls.Add(this.numericUpDown6);
            this.panel_Normal.Controls.Add(this.label_LowgrayBrightCompensationTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompensation3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompensation3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowGrayCompensation3R);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation3);
            this.panel_Normal.Controls.Add(this.crystalButton_Test);
            this.panel_Normal.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingTwoTime);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayTransverseStriationImprove2);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_BLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_BTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_BBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayTransverseStriationImprove2);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_GLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_GTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayTransverseStriationImprove2);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RLowGrayCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_CouplingOptimizationTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_RTheFistScanDarkCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_RBlankingOneLevel);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.label_CrossCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_GradualTransitionOptimization2);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label_EnableCouplingToAdjust);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationLevel1);
            this.panel_Normal.Location = new System.Drawing.Point(3, 4);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(647, 594);
            this.panel_Normal.TabIndex = 278;
            // 
            // comboBox_ScreenEnergySaving
            // 
            this.comboBox_ScreenEnergySaving.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScreenEnergySaving.FormattingEnabled = true;
            this.comboBox_ScreenEnergySaving.Location = new System.Drawing.Point(153, 427);
            this.comboBox_ScreenEnergySaving.Name = "comboBox_ScreenEnergySaving";
            this.comboBox_ScreenEnergySaving.Size = new System.Drawing.Size(108, 20);
            this.comboBox_ScreenEnergySaving.TabIndex = 831;
            // 
            // label_EnergySaving
            // 
            this.label_EnergySaving.AutoEllipsis = true;
            this.label_EnergySaving.Location = new System.Drawing.Point(9, 430);
            this.label_EnergySaving.Name = "label_EnergySaving";
            this.label_EnergySaving.Size = new System.Drawing.Size(109, 18);
            this.label_EnergySaving.TabIndex = 830;
            this.label_EnergySaving.Text = "低功耗模式";
            // 
            // numericUpDown_BitShift
            // 
            this.numericUpDown_BitShift.Location = new System.Drawing.Point(456, 564);
            this.numericUpDown_BitShift.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_BitShift.Name = "numericUpDown_BitShift";
            this.numericUpDown_BitShift.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BitShift.TabIndex = 787;
            this.numericUpDown_BitShift.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_BitShift
            // 
            this.label_BitShift.AutoEllipsis = true;
            this.label_BitShift.Location = new System.Drawing.Point(393, 567);
            this.label_BitShift.Name = "label_BitShift";
            this.label_BitShift.Size = new System.Drawing.Size(57, 20);
            this.label_BitShift.TabIndex = 788;
            this.label_BitShift.Text = "BitShift";
            // 
            // numericUpDown_MaxPAM
            // 
            this.numericUpDown_MaxPAM.Location = new System.Drawing.Point(267, 564);
            this.numericUpDown_MaxPAM.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_MaxPAM.Name = "numericUpDown_MaxPAM";
            this.numericUpDown_MaxPAM.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_MaxPAM.TabIndex = 785;
            this.numericUpDown_MaxPAM.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_MaxPAM
            // 
            this.label_MaxPAM.AutoEllipsis = true;
            this.label_MaxPAM.Location = new System.Drawing.Point(196, 567);
            this.label_MaxPAM.Name = "label_MaxPAM";
            this.label_MaxPAM.Size = new System.Drawing.Size(53, 20);
            this.label_MaxPAM.TabIndex = 786;
            this.label_MaxPAM.Text = "MaxPAM";
            // 
            // numericUpDown_MinPAM
            // 
            this.numericUpDown_MinPAM.Location = new System.Drawing.Point(86, 564);
            this.numericUpDown_MinPAM.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_MinPAM.Name = "numericUpDown_MinPAM";
            this.numericUpDown_MinPAM.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_MinPAM.TabIndex = 783;
            this.numericUpDown_MinPAM.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_MinPAM
            // 
            this.label_MinPAM.AutoEllipsis = true;
            this.label_MinPAM.Location = new System.Drawing.Point(12, 567);
            this.label_MinPAM.Name = "label_MinPAM";
            this.label_MinPAM.Size = new System.Drawing.Size(45, 20);
            this.label_MinPAM.TabIndex = 784;
            this.label_MinPAM.Text = "MinPAM";
            // 
            // numericUpDown_BitBase
            // 
            this.numericUpDown_BitBase.Enabled = false;
            this.numericUpDown_BitBase.Location = new System.Drawing.Point(456, 531);
            this.numericUpDown_BitBase.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericUpDown_BitBase.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_BitBase.Name = "numericUpDown_BitBase";
            this.numericUpDown_BitBase.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_BitBase.TabIndex = 781;
            this.numericUpDown_BitBase.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label_BitBase
            // 
            this.label_BitBase.AutoEllipsis = true;
            this.label_BitBase.Location = new System.Drawing.Point(393, 534);
            this.label_BitBase.Name = "label_BitBase";
            this.label_BitBase.Size = new System.Drawing.Size(47, 20);
            this.label_BitBase.TabIndex = 782;
            this.label_BitBase.Text = "BitBase";
            // 
            // numericUpDown_PAMBitWidth
            // 
            this.numericUpDown_PAMBitWidth.Enabled = false;
            this.numericUpDown_PAMBitWidth.Location = new System.Drawing.Point(267, 531);
            this.numericUpDown_PAMBitWidth.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_PAMBitWidth.Name = "numericUpDown_PAMBitWidth";
            this.numericUpDown_PAMBitWidth.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PAMBitWidth.TabIndex = 779;
            this.numericUpDown_PAMBitWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_PAMBitWidth
            // 
            this.label_PAMBitWidth.AutoEllipsis = true;
            this.label_PAMBitWidth.Location = new System.Drawing.Point(196, 534);
            this.label_PAMBitWidth.Name = "label_PAMBitWidth";
            this.label_PAMBitWidth.Size = new System.Drawing.Size(53, 20);
            this.label_PAMBitWidth.TabIndex = 780;
            this.label_PAMBitWidth.Text = "PAM位宽";
            // 
            // numericUpDown_PWMBitWidth
            // 
            this.numericUpDown_PWMBitWidth.Enabled = false;
            this.numericUpDown_PWMBitWidth.Location = new System.Drawing.Point(86, 531);
            this.numericUpDown_PWMBitWidth.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_PWMBitWidth.Name = "numericUpDown_PWMBitWidth";
            this.numericUpDown_PWMBitWidth.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_PWMBitWidth.TabIndex = 777;
            this.numericUpDown_PWMBitWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_PWMBitWidth
            // 
            this.label_PWMBitWidth.AutoEllipsis = true;
            this.label_PWMBitWidth.Location = new System.Drawing.Point(12, 534);
            this.label_PWMBitWidth.Name = "label_PWMBitWidth";
            this.label_PWMBitWidth.Size = new System.Drawing.Size(56, 20);
            this.label_PWMBitWidth.TabIndex = 778;
            this.label_PWMBitWidth.Text = "PWM位宽";
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(8, 594);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(620, 149);
            this.uC_ChipCurrentGain1.TabIndex = 776;
            // 
            // numericUpDown_TestGrade
            // 
            this.numericUpDown_TestGrade.Location = new System.Drawing.Point(455, 461);
            this.numericUpDown_TestGrade.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_TestGrade.Name = "numericUpDown_TestGrade";
            this.numericUpDown_TestGrade.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_TestGrade.TabIndex = 774;
            this.numericUpDown_TestGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_TestGrade
            // 
            this.label_TestGrade.AutoEllipsis = true;
            this.label_TestGrade.Location = new System.Drawing.Point(301, 463);
            this.label_TestGrade.Name = "label_TestGrade";
            this.label_TestGrade.Size = new System.Drawing.Size(139, 20);
            this.label_TestGrade.TabIndex = 775;
            this.label_TestGrade.Text = "检测等级：";
            // 
            // checkBox_OpenCurrentCheck
            // 
            this.checkBox_OpenCurrentCheck.AutoEllipsis = true;
            this.checkBox_OpenCurrentCheck.Location = new System.Drawing.Point(10, 461);
            this.checkBox_OpenCurrentCheck.Name = "checkBox_OpenCurrentCheck";
            this.checkBox_OpenCurrentCheck.Size = new System.Drawing.Size(125, 23);
            this.checkBox_OpenCurrentCheck.TabIndex = 773;
            this.checkBox_OpenCurrentCheck.Text = "启用开路保护功能";
            this.checkBox_OpenCurrentCheck.UseVisualStyleBackColor = true;
            this.checkBox_OpenCurrentCheck.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
            // 
            // comboBox_OpenDetectionVoltageB
            // 
            this.comboBox_OpenDetectionVoltageB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageB.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageB.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_OpenDetectionVoltageB.Location = new System.Drawing.Point(454, 496);
            this.comboBox_OpenDetectionVoltageB.Name = "comboBox_OpenDetectionVoltageB";
            this.comboBox_OpenDetectionVoltageB.Size = new System.Drawing.Size(76, 20);
            this.comboBox_OpenDetectionVoltageB.TabIndex = 772;
            // 
            // comboBox_OpenDetectionVoltageG
            // 
            this.comboBox_OpenDetectionVoltageG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageG.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageG.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_OpenDetectionVoltageG.Location = new System.Drawing.Point(303, 496);
            this.comboBox_OpenDetectionVoltageG.Name = "comboBox_OpenDetectionVoltageG";
            this.comboBox_OpenDetectionVoltageG.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenDetectionVoltageG.TabIndex = 771;
            // 
            // comboBox_OpenDetectionVoltageR
            // 
            this.comboBox_OpenDetectionVoltageR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenDetectionVoltageR.FormattingEnabled = true;
            this.comboBox_OpenDetectionVoltageR.Items.AddRange(new object[] { "0.2", "0.4", "0.6", "1.6" });
            this.comboBox_OpenDetectionVoltageR.Location = new System.Drawing.Point(153, 496);
            this.comboBox_OpenDetectionVoltageR.Name = "comboBox_OpenDetectionVoltageR";
            this.comboBox_OpenDetectionVoltageR.Size = new System.Drawing.Size(75, 20);
            this.comboBox_OpenDetectionVoltageR.TabIndex = 770;
            // 
            // label_OpenCircuitCheckVoltageLevel
            // 
            this.label_OpenCircuitCheckVoltageLevel.AutoEllipsis = true;
            this.label_OpenCircuitCheckVoltageLevel.Location = new System.Drawing.Point(10, 495);
            this.label_OpenCircuitCheckVoltageLevel.Name = "label_OpenCircuitCheckVoltageLevel";
            this.label_OpenCircuitCheckVoltageLevel.Size = new System.Drawing.Size(127, 23);
            this.label_OpenCircuitCheckVoltageLevel.TabIndex = 769;
            this.label_OpenCircuitCheckVoltageLevel.Text = "开路检测电压:";
            this.label_OpenCircuitCheckVoltageLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowGrayTransverseStriationImprove3B
            // 
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Location = new System.Drawing.Point(453, 341);
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Name = "numericUpDown_LowGrayTransverseStriationImprove3B";
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayTransverseStriationImprove3B.TabIndex = 340;
            this.numericUpDown_LowGrayTransverseStriationImprove3B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayTransverseStriationImprove3G
            // 
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Location = new System.Drawing.Point(302, 342);
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Name = "numericUpDown_LowGrayTransverseStriationImprove3G";
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayTransverseStriationImprove3G.TabIndex = 339;
            this.numericUpDown_LowGrayTransverseStriationImprove3G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayTransverseStriationImprove3R
            // 
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Location = new System.Drawing.Point(153, 343);
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Name = "numericUpDown_LowGrayTransverseStriationImprove3R";
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayTransverseStriationImprove3R.TabIndex = 338;
            this.numericUpDown_LowGrayTransverseStriationImprove3R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GradualTransitionOptimization3
            // 
            this.label_GradualTransitionOptimization3.AutoEllipsis = true;
            this.label_GradualTransitionOptimization3.Location = new System.Drawing.Point(9, 345);
            this.label_GradualTransitionOptimization3.Name = "label_GradualTransitionOptimization3";
            this.label_GradualTransitionOptimization3.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization3.TabIndex = 341;
            this.label_GradualTransitionOptimization3.Text = "渐变过渡优化3：";
            // 
            // numericUpDown_LowGrayTransverseStriationImprove1
            // 
            this.numericUpDown_LowGrayTransverseStriationImprove1.Location = new System.Drawing.Point(153, 371);
            this.numericUpDown_LowGrayTransverseStriationImprove1.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_LowGrayTransverseStriationImprove1.Name = "numericUpDown_LowGrayTransverseStriationImprove1";
            this.numericUpDown_LowGrayTransverseStriationImprove1.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayTransverseStriationImprove1.TabIndex = 336;
            this.numericUpDown_LowGrayTransverseStriationImprove1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GradualTransitionOptimization1
            // 
            this.label_GradualTransitionOptimization1.AutoEllipsis = true;
            this.label_GradualTransitionOptimization1.Location = new System.Drawing.Point(9, 373);
            this.label_GradualTransitionOptimization1.Name = "label_GradualTransitionOptimization1";
            this.label_GradualTransitionOptimization1.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization1.TabIndex = 337;
            this.label_GradualTransitionOptimization1.Text = "渐变过渡优化1：";
            // 
            // checkBox_MGEn
            // 
            this.checkBox_MGEn.AutoSize = true;
            this.checkBox_MGEn.Location = new System.Drawing.Point(420, 402);
            this.checkBox_MGEn.Name = "checkBox_MGEn";
            this.checkBox_MGEn.Size = new System.Drawing.Size(15, 14);
            this.checkBox_MGEn.TabIndex = 335;
            this.checkBox_MGEn.UseVisualStyleBackColor = true;
            this.checkBox_MGEn.Visible = false;
            // 
            // numericUpDown_MG
            // 
            this.numericUpDown_MG.Location = new System.Drawing.Point(339, 398);
            this.numericUpDown_MG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_MG.Name = "numericUpDown_MG";
            this.numericUpDown_MG.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_MG.TabIndex = 332;
            this.numericUpDown_MG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_MG
            // 
            this.label_MG.AutoEllipsis = true;
            this.label_MG.Location = new System.Drawing.Point(301, 402);
            this.label_MG.Name = "label_MG";
            this.label_MG.Size = new System.Drawing.Size(32, 20);
            this.label_MG.TabIndex = 334;
            this.label_MG.Text = "MG";
            // 
            // numericUpDown_CouplingOptimizationModeB
            // 
            this.numericUpDown_CouplingOptimizationModeB.Location = new System.Drawing.Point(453, 287);
            this.numericUpDown_CouplingOptimizationModeB.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationModeB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationModeB.Name = "numericUpDown_CouplingOptimizationModeB";
            this.numericUpDown_CouplingOptimizationModeB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CouplingOptimizationModeB.TabIndex = 330;
            this.numericUpDown_CouplingOptimizationModeB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimizationModeG
            // 
            this.numericUpDown_CouplingOptimizationModeG.Location = new System.Drawing.Point(302, 287);
            this.numericUpDown_CouplingOptimizationModeG.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationModeG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationModeG.Name = "numericUpDown_CouplingOptimizationModeG";
            this.numericUpDown_CouplingOptimizationModeG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_CouplingOptimizationModeG.TabIndex = 329;
            this.numericUpDown_CouplingOptimizationModeG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimizationModeR
            // 
            this.numericUpDown_CouplingOptimizationModeR.Location = new System.Drawing.Point(153, 287);
            this.numericUpDown_CouplingOptimizationModeR.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationModeR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationModeR.Name = "numericUpDown_CouplingOptimizationModeR";
            this.numericUpDown_CouplingOptimizationModeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimizationModeR.TabIndex = 328;
            this.numericUpDown_CouplingOptimizationModeR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CouplingOptimizationEnModel
            // 
            this.label_CouplingOptimizationEnModel.AutoEllipsis = true;
            this.label_CouplingOptimizationEnModel.Location = new System.Drawing.Point(9, 289);
            this.label_CouplingOptimizationEnModel.Name = "label_CouplingOptimizationEnModel";
            this.label_CouplingOptimizationEnModel.Size = new System.Drawing.Size(127, 20);
            this.label_CouplingOptimizationEnModel.TabIndex = 331;
            this.label_CouplingOptimizationEnModel.Text = "耦合优化模式：";
            // 
            // numericUpDown_CurrentGearB
            // 
            this.numericUpDown_CurrentGearB.Location = new System.Drawing.Point(453, 260);
            this.numericUpDown_CurrentGearB.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentGearB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearB.Name = "numericUpDown_CurrentGearB";
            this.numericUpDown_CurrentGearB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_CurrentGearB.TabIndex = 326;
            this.numericUpDown_CurrentGearB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CurrentGearG
            // 
            this.numericUpDown_CurrentGearG.Location = new System.Drawing.Point(302, 260);
            this.numericUpDown_CurrentGearG.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentGearG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearG.Name = "numericUpDown_CurrentGearG";
            this.numericUpDown_CurrentGearG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_CurrentGearG.TabIndex = 325;
            this.numericUpDown_CurrentGearG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CurrentGearR
            // 
            this.numericUpDown_CurrentGearR.Location = new System.Drawing.Point(153, 260);
            this.numericUpDown_CurrentGearR.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CurrentGearR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_CurrentGearR.Name = "numericUpDown_CurrentGearR";
            this.numericUpDown_CurrentGearR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CurrentGearR.TabIndex = 324;
            this.numericUpDown_CurrentGearR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CurrentGear
            // 
            this.label_CurrentGear.AutoEllipsis = true;
            this.label_CurrentGear.Location = new System.Drawing.Point(9, 262);
            this.label_CurrentGear.Name = "label_CurrentGear";
            this.label_CurrentGear.Size = new System.Drawing.Size(127, 20);
            this.label_CurrentGear.TabIndex = 327;
            this.label_CurrentGear.Text = "电流挡位：";
            // 
            // numericUpDown_KneeVoltageB
            // 
            this.numericUpDown_KneeVoltageB.Location = new System.Drawing.Point(453, 234);
            this.numericUpDown_KneeVoltageB.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_KneeVoltageB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_KneeVoltageB.Name = "numericUpDown_KneeVoltageB";
            this.numericUpDown_KneeVoltageB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_KneeVoltageB.TabIndex = 322;
            this.numericUpDown_KneeVoltageB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_KneeVoltageG
            // 
            this.numericUpDown_KneeVoltageG.Location = new System.Drawing.Point(302, 234);
            this.numericUpDown_KneeVoltageG.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_KneeVoltageG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_KneeVoltageG.Name = "numericUpDown_KneeVoltageG";
            this.numericUpDown_KneeVoltageG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_KneeVoltageG.TabIndex = 321;
            this.numericUpDown_KneeVoltageG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_KneeVoltageR
            // 
            this.numericUpDown_KneeVoltageR.Location = new System.Drawing.Point(153, 234);
            this.numericUpDown_KneeVoltageR.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_KneeVoltageR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_KneeVoltageR.Name = "numericUpDown_KneeVoltageR";
            this.numericUpDown_KneeVoltageR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_KneeVoltageR.TabIndex = 320;
            this.numericUpDown_KneeVoltageR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_InflectionPointVoltage
            // 
            this.label_InflectionPointVoltage.AutoEllipsis = true;
            this.label_InflectionPointVoltage.Location = new System.Drawing.Point(9, 236);
            this.label_InflectionPointVoltage.Name = "label_InflectionPointVoltage";
            this.label_InflectionPointVoltage.Size = new System.Drawing.Size(127, 20);
            this.label_InflectionPointVoltage.TabIndex = 323;
            this.label_InflectionPointVoltage.Text = "拐点电压：";
            // 
            // numericUpDown_LowgrayBrightCompensation1B
            // 
            this.numericUpDown_LowgrayBrightCompensation1B.Location = new System.Drawing.Point(453, 182);
            this.numericUpDown_LowgrayBrightCompensation1B.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensation1B.Name = "numericUpDown_LowgrayBrightCompensation1B";
            this.numericUpDown_LowgrayBrightCompensation1B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowgrayBrightCompensation1B.TabIndex = 318;
            this.numericUpDown_LowgrayBrightCompensation1B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowgrayBrightCompensation1G
            // 
            this.numericUpDown_LowgrayBrightCompensation1G.Location = new System.Drawing.Point(302, 182);
            this.numericUpDown_LowgrayBrightCompensation1G.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensation1G.Name = "numericUpDown_LowgrayBrightCompensation1G";
            this.numericUpDown_LowgrayBrightCompensation1G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowgrayBrightCompensation1G.TabIndex = 317;
            this.numericUpDown_LowgrayBrightCompensation1G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowgrayBrightCompensation1R
            // 
            this.numericUpDown_LowgrayBrightCompensation1R.Location = new System.Drawing.Point(153, 182);
            this.numericUpDown_LowgrayBrightCompensation1R.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensation1R.Name = "numericUpDown_LowgrayBrightCompensation1R";
            this.numericUpDown_LowgrayBrightCompensation1R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowgrayBrightCompensation1R.TabIndex = 316;
            this.numericUpDown_LowgrayBrightCompensation1R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowGrayBrightComps1
            // 
            this.label_LowGrayBrightComps1.AutoEllipsis = true;
            this.label_LowGrayBrightComps1.Location = new System.Drawing.Point(8, 184);
            this.label_LowGrayBrightComps1.Name = "label_LowGrayBrightComps1";
            this.label_LowGrayBrightComps1.Size = new System.Drawing.Size(139, 20);
            this.label_LowGrayBrightComps1.TabIndex = 319;
            this.label_LowGrayBrightComps1.Text = "低灰亮度补偿1：";
            // 
            // checkBox_LowgrayBrightCompensationTimeB
            // 
            this.checkBox_LowgrayBrightCompensationTimeB.AutoSize = true;
            this.checkBox_LowgrayBrightCompensationTimeB.Location = new System.Drawing.Point(536, 161);
            this.checkBox_LowgrayBrightCompensationTimeB.Name = "checkBox_LowgrayBrightCompensationTimeB";
            this.checkBox_LowgrayBrightCompensationTimeB.Size = new System.Drawing.Size(15, 14);
            this.checkBox_LowgrayBrightCompensationTimeB.TabIndex = 315;
            this.checkBox_LowgrayBrightCompensationTimeB.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowgrayBrightCompensationTimeG
            // 
            this.checkBox_LowgrayBrightCompensationTimeG.AutoSize = true;
            this.checkBox_LowgrayBrightCompensationTimeG.Location = new System.Drawing.Point(384, 161);
            this.checkBox_LowgrayBrightCompensationTimeG.Name = "checkBox_LowgrayBrightCompensationTimeG";
            this.checkBox_LowgrayBrightCompensationTimeG.Size = new System.Drawing.Size(15, 14);
            this.checkBox_LowgrayBrightCompensationTimeG.TabIndex = 314;
            this.checkBox_LowgrayBrightCompensationTimeG.UseVisualStyleBackColor = true;
            // 
            // checkBox_LowgrayBrightCompensationTimeR
            // 
            this.checkBox_LowgrayBrightCompensationTimeR.AutoSize = true;
            this.checkBox_LowgrayBrightCompensationTimeR.Location = new System.Drawing.Point(234, 161);
            this.checkBox_LowgrayBrightCompensationTimeR.Name = "checkBox_LowgrayBrightCompensationTimeR";
            this.checkBox_LowgrayBrightCompensationTimeR.Size = new System.Drawing.Size(15, 14);
            this.checkBox_LowgrayBrightCompensationTimeR.TabIndex = 313;
            this.checkBox_LowgrayBrightCompensationTimeR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_LowgrayBrightCompensationTimeG
            // 
            this.numericUpDown_LowgrayBrightCompensationTimeG.Location = new System.Drawing.Point(302, 156);
            this.numericUpDown_LowgrayBrightCompensationTimeG.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensationTimeG.Name = "numericUpDown_LowgrayBrightCompensationTimeG";
            this.numericUpDown_LowgrayBrightCompensationTimeG.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowgrayBrightCompensationTimeG.TabIndex = 308;
            this.numericUpDown_LowgrayBrightCompensationTimeG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowgrayBrightCompensationTimeR
            // 
            this.numericUpDown_LowgrayBrightCompensationTimeR.Location = new System.Drawing.Point(153, 156);
            this.numericUpDown_LowgrayBrightCompensationTimeR.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensationTimeR.Name = "numericUpDown_LowgrayBrightCompensationTimeR";
            this.numericUpDown_LowgrayBrightCompensationTimeR.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowgrayBrightCompensationTimeR.TabIndex = 306;
            this.numericUpDown_LowgrayBrightCompensationTimeR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowgrayBrightCompensationTimeB
            // 
            this.numericUpDown_LowgrayBrightCompensationTimeB.Location = new System.Drawing.Point(453, 156);
            this.numericUpDown_LowgrayBrightCompensationTimeB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LowgrayBrightCompensationTimeB.Name = "numericUpDown_LowgrayBrightCompensationTimeB";
            this.numericUpDown_LowgrayBrightCompensationTimeB.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowgrayBrightCompensationTimeB.TabIndex = 310;
            this.numericUpDown_LowgrayBrightCompensationTimeB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(453, 156);
            this.numericUpDown4.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown4.TabIndex = 311;
            this.numericUpDown4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(302, 156);
            this.numericUpDown5.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown5.TabIndex = 309;
            this.numericUpDown5.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(153, 156);
            this.numericUpDown6.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown6.TabIndex = 307;
            this.numericUpDown6.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowgrayBrightCompensationTime
            // 
            this.label_LowgrayBrightCompensationTime.AutoEllipsis = true;
            this.label_LowgrayBrightCompensationTime.Location = new System.Drawing.Point(9, 159);
            this.label_LowgrayBrightCompensationTime.Name = "label_LowgrayBrightCompensationTime";
            this.label_LowgrayBrightCompensationTime.Size = new System.Drawing.Size(127, 20);
            this.label_LowgrayBrightCompensationTime.TabIndex = 312;
            this.label_LowgrayBrightCompensationTime.Text = "低灰亮度补偿时间：";
            // 
            // numericUpDown_LowGrayCompensation3B
            // 
            this.numericUpDown_LowGrayCompensation3B.Location = new System.Drawing.Point(453, 130);
            this.numericUpDown_LowGrayCompensation3B.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayCompensation3B.Name = "numericUpDown_LowGrayCompensation3B";
            this.numericUpDown_LowGrayCompensation3B.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_LowGrayCompensation3B.TabIndex = 304;
            this.numericUpDown_LowGrayCompensation3B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompensation3G
            // 
            this.numericUpDown_LowGrayCompensation3G.Location = new System.Drawing.Point(302, 130);
            this.numericUpDown_LowGrayCompensation3G.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayCompensation3G.Name = "numericUpDown_LowGrayCompensation3G";
            this.numericUpDown_LowGrayCompensation3G.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LowGrayCompensation3G.TabIndex = 303;
            this.numericUpDown_LowGrayCompensation3G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_LowGrayCompensation3R
            // 
            this.numericUpDown_LowGrayCompensation3R.Location = new System.Drawing.Point(153, 130);
            this.numericUpDown_LowGrayCompensation3R.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_LowGrayCompensation3R.Name = "numericUpDown_LowGrayCompensation3R";
            this.numericUpDown_LowGrayCompensation3R.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_LowGrayCompensation3R.TabIndex = 302;
            this.numericUpDown_LowGrayCompensation3R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_LowAshColorCastCompensation3
            // 
            this.label_LowAshColorCastCompensation3.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation3.Location = new System.Drawing.Point(9, 132);
            this.label_LowAshColorCastCompensation3.Name = "label_LowAshColorCastCompensation3";
            this.label_LowAshColorCastCompensation3.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshColorCastCompensation3.TabIndex = 305;
            this.label_LowAshColorCastCompensation3.Text = "低灰偏色补偿3：";
            // 
            // crystalButton_Test
            // 
            this.crystalButton_Test.AutoEllipsis = true;
            this.crystalButton_Test.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Test.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Test.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Test.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Test.ButtonCornorRadius = 5;
            this.crystalButton_Test.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Test.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Test.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Test.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Test.IsButtonFoucs = false;
            this.crystalButton_Test.Location = new System.Drawing.Point(153, 457);
            this.crystalButton_Test.Name = "crystalButton_Test";
            this.crystalButton_Test.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Test.TabIndex = 61;
            this.crystalButton_Test.Text = "开路检测";
            this.crystalButton_Test.Transparency = 50;
            this.crystalButton_Test.UseVisualStyleBackColor = false;
            this.crystalButton_Test.Click += new System.EventHandler(this.crystalButton_RemoveBadPoints_Click);
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(453, 207);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 258;
            this.numericUpDown_BCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingTwoTime
            // 
            this.numericUpDown_GBlankingTwoTime.Location = new System.Drawing.Point(302, 53);
            this.numericUpDown_GBlankingTwoTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GBlankingTwoTime.Name = "numericUpDown_GBlankingTwoTime";
            this.numericUpDown_GBlankingTwoTime.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GBlankingTwoTime.TabIndex = 257;
            this.numericUpDown_GBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RBlankingTwoTime
            // 
            this.numericUpDown_RBlankingTwoTime.Location = new System.Drawing.Point(153, 53);
            this.numericUpDown_RBlankingTwoTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RBlankingTwoTime.Name = "numericUpDown_RBlankingTwoTime";
            this.numericUpDown_RBlankingTwoTime.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RBlankingTwoTime.TabIndex = 200;
            this.numericUpDown_RBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingTwoTime
            // 
            this.numericUpDown_BBlankingTwoTime.Location = new System.Drawing.Point(453, 53);
            this.numericUpDown_BBlankingTwoTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_BBlankingTwoTime.Name = "numericUpDown_BBlankingTwoTime";
            this.numericUpDown_BBlankingTwoTime.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BBlankingTwoTime.TabIndex = 258;
            this.numericUpDown_BBlankingTwoTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayTransverseStriationImprove2
            // 
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Location = new System.Drawing.Point(453, 314);
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Name = "numericUpDown_BLowGrayTransverseStriationImprove2";
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayTransverseStriationImprove2.TabIndex = 258;
            this.numericUpDown_BLowGrayTransverseStriationImprove2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayCompensationTwo
            // 
            this.numericUpDown_BLowGrayCompensationTwo.Location = new System.Drawing.Point(453, 105);
            this.numericUpDown_BLowGrayCompensationTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationTwo.Name = "numericUpDown_BLowGrayCompensationTwo";
            this.numericUpDown_BLowGrayCompensationTwo.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensationTwo.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BLowGrayCompensationOne
            // 
            this.numericUpDown_BLowGrayCompensationOne.Location = new System.Drawing.Point(453, 79);
            this.numericUpDown_BLowGrayCompensationOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BLowGrayCompensationOne.Name = "numericUpDown_BLowGrayCompensationOne";
            this.numericUpDown_BLowGrayCompensationOne.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BLowGrayCompensationOne.TabIndex = 258;
            this.numericUpDown_BLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BTheFistScanDarkCompensation
            // 
            this.numericUpDown_BTheFistScanDarkCompensation.Location = new System.Drawing.Point(453, 53);
            this.numericUpDown_BTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTheFistScanDarkCompensation.Name = "numericUpDown_BTheFistScanDarkCompensation";
            this.numericUpDown_BTheFistScanDarkCompensation.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BTheFistScanDarkCompensation.TabIndex = 258;
            this.numericUpDown_BTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_BBlankingOneLevel
            // 
            this.numericUpDown_BBlankingOneLevel.Location = new System.Drawing.Point(453, 27);
            this.numericUpDown_BBlankingOneLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BBlankingOneLevel.Name = "numericUpDown_BBlankingOneLevel";
            this.numericUpDown_BBlankingOneLevel.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_BBlankingOneLevel.TabIndex = 258;
            this.numericUpDown_BBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(302, 207);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 257;
            this.numericUpDown_GCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayTransverseStriationImprove2
            // 
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Location = new System.Drawing.Point(302, 315);
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Name = "numericUpDown_GLowGrayTransverseStriationImprove2";
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayTransverseStriationImprove2.TabIndex = 257;
            this.numericUpDown_GLowGrayTransverseStriationImprove2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompensationTwo
            // 
            this.numericUpDown_GLowGrayCompensationTwo.Location = new System.Drawing.Point(302, 105);
            this.numericUpDown_GLowGrayCompensationTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationTwo.Name = "numericUpDown_GLowGrayCompensationTwo";
            this.numericUpDown_GLowGrayCompensationTwo.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensationTwo.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GLowGrayCompensationOne
            // 
            this.numericUpDown_GLowGrayCompensationOne.Location = new System.Drawing.Point(302, 79);
            this.numericUpDown_GLowGrayCompensationOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GLowGrayCompensationOne.Name = "numericUpDown_GLowGrayCompensationOne";
            this.numericUpDown_GLowGrayCompensationOne.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GLowGrayCompensationOne.TabIndex = 257;
            this.numericUpDown_GLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GTheFistScanDarkCompensation
            // 
            this.numericUpDown_GTheFistScanDarkCompensation.Location = new System.Drawing.Point(302, 53);
            this.numericUpDown_GTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTheFistScanDarkCompensation.Name = "numericUpDown_GTheFistScanDarkCompensation";
            this.numericUpDown_GTheFistScanDarkCompensation.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GTheFistScanDarkCompensation.TabIndex = 257;
            this.numericUpDown_GTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GBlankingOneLevel
            // 
            this.numericUpDown_GBlankingOneLevel.Location = new System.Drawing.Point(302, 27);
            this.numericUpDown_GBlankingOneLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GBlankingOneLevel.Name = "numericUpDown_GBlankingOneLevel";
            this.numericUpDown_GBlankingOneLevel.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GBlankingOneLevel.TabIndex = 257;
            this.numericUpDown_GBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayTransverseStriationImprove2
            // 
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Location = new System.Drawing.Point(153, 316);
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Name = "numericUpDown_RLowGrayTransverseStriationImprove2";
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayTransverseStriationImprove2.TabIndex = 200;
            this.numericUpDown_RLowGrayTransverseStriationImprove2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompensationTwo
            // 
            this.numericUpDown_RLowGrayCompensationTwo.Location = new System.Drawing.Point(153, 105);
            this.numericUpDown_RLowGrayCompensationTwo.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationTwo.Name = "numericUpDown_RLowGrayCompensationTwo";
            this.numericUpDown_RLowGrayCompensationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationTwo.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RLowGrayCompensationOne
            // 
            this.numericUpDown_RLowGrayCompensationOne.Location = new System.Drawing.Point(153, 79);
            this.numericUpDown_RLowGrayCompensationOne.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RLowGrayCompensationOne.Name = "numericUpDown_RLowGrayCompensationOne";
            this.numericUpDown_RLowGrayCompensationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RLowGrayCompensationOne.TabIndex = 200;
            this.numericUpDown_RLowGrayCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(153, 207);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 200;
            this.numericUpDown_RCouplingOptimizationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_CouplingOptimizationTwo
            // 
            this.numericUpDown_CouplingOptimizationTwo.Location = new System.Drawing.Point(153, 398);
            this.numericUpDown_CouplingOptimizationTwo.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_CouplingOptimizationTwo.Name = "numericUpDown_CouplingOptimizationTwo";
            this.numericUpDown_CouplingOptimizationTwo.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_CouplingOptimizationTwo.TabIndex = 200;
            this.numericUpDown_CouplingOptimizationTwo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RTheFistScanDarkCompensation
            // 
            this.numericUpDown_RTheFistScanDarkCompensation.Location = new System.Drawing.Point(153, 53);
            this.numericUpDown_RTheFistScanDarkCompensation.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTheFistScanDarkCompensation.Name = "numericUpDown_RTheFistScanDarkCompensation";
            this.numericUpDown_RTheFistScanDarkCompensation.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RTheFistScanDarkCompensation.TabIndex = 200;
            this.numericUpDown_RTheFistScanDarkCompensation.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_RBlankingOneLevel
            // 
            this.numericUpDown_RBlankingOneLevel.Location = new System.Drawing.Point(153, 27);
            this.numericUpDown_RBlankingOneLevel.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RBlankingOneLevel.Name = "numericUpDown_RBlankingOneLevel";
            this.numericUpDown_RBlankingOneLevel.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_RBlankingOneLevel.TabIndex = 200;
            this.numericUpDown_RBlankingOneLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_CrossCouplingToAdjust
            // 
            this.label_CrossCouplingToAdjust.AutoEllipsis = true;
            this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(9, 209);
            this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
            this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(127, 20);
            this.label_CrossCouplingToAdjust.TabIndex = 278;
            this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
            // 
            // label_GradualTransitionOptimization2
            // 
            this.label_GradualTransitionOptimization2.AutoEllipsis = true;
            this.label_GradualTransitionOptimization2.Location = new System.Drawing.Point(9, 318);
            this.label_GradualTransitionOptimization2.Name = "label_GradualTransitionOptimization2";
            this.label_GradualTransitionOptimization2.Size = new System.Drawing.Size(139, 20);
            this.label_GradualTransitionOptimization2.TabIndex = 278;
            this.label_GradualTransitionOptimization2.Text = "渐变过渡优化2：";
            // 
            // label_LowAshColorCastCompensation2
            // 
            this.label_LowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation2.Location = new System.Drawing.Point(9, 107);
            this.label_LowAshColorCastCompensation2.Name = "label_LowAshColorCastCompensation2";
            this.label_LowAshColorCastCompensation2.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshColorCastCompensation2.TabIndex = 278;
            this.label_LowAshColorCastCompensation2.Text = "低灰偏色补偿2：";
            // 
            // label_LowAshColorCastCompensation1
            // 
            this.label_LowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation1.Location = new System.Drawing.Point(9, 82);
            this.label_LowAshColorCastCompensation1.Name = "label_LowAshColorCastCompensation1";
            this.label_LowAshColorCastCompensation1.Size = new System.Drawing.Size(139, 20);
            this.label_LowAshColorCastCompensation1.TabIndex = 278;
            this.label_LowAshColorCastCompensation1.Text = "低灰偏色补偿1：";
            // 
            // label_EnableCouplingToAdjust
            // 
            this.label_EnableCouplingToAdjust.AutoEllipsis = true;
            this.label_EnableCouplingToAdjust.Location = new System.Drawing.Point(9, 398);
            this.label_EnableCouplingToAdjust.Name = "label_EnableCouplingToAdjust";
            this.label_EnableCouplingToAdjust.Size = new System.Drawing.Size(127, 20);
            this.label_EnableCouplingToAdjust.TabIndex = 278;
            this.label_EnableCouplingToAdjust.Text = "耦合优化2：";
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(9, 54);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationTime.TabIndex = 278;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // label_ShadowEliminationLevel1
            // 
            this.label_ShadowEliminationLevel1.AutoEllipsis = true;
            this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(9, 29);
            this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
            this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(127, 20);
            this.label_ShadowEliminationLevel1.TabIndex = 278;
            this.label_ShadowEliminationLevel1.Text = "消影等级：";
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(338, 614);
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
            this.crystalButton_Send.Location = new System.Drawing.Point(508, 614);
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(5, 614);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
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
            this.panel_Expert.Size = new System.Drawing.Size(629, 594);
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
            this.dataGridView_RegistorList.RowHeadersWidth = 51;
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(629, 594);
            this.dataGridView_RegistorList.TabIndex = 3;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // UC_TBS2218Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_Advance);
            this.Name = "UC_TBS2218Extend";
            this.Size = new System.Drawing.Size(1294, 649);
            this.Load += new System.EventHandler(this.UC_TBS2218Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxPAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinPAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BitBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PAMBitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PWMBitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayTransverseStriationImprove1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MG)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowgrayBrightCompensationTimeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowGrayCompensation3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingTwoTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingTwoTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingTwoTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayTransverseStriationImprove2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingOneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayTransverseStriationImprove2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingOneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayTransverseStriationImprove2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CouplingOptimizationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFistScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingOneLevel)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_ShadowEliminationLevel1;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingOneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFistScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFistScanDarkCompensation;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationTwo;
        private System.Windows.Forms.Label label_CrossCouplingToAdjust;
        private System.Windows.Forms.Label label_EnableCouplingToAdjust;
        private System.Windows.Forms.Panel panel_Expert;
        private Nova.Control.CrystalButton crystalButton_Test;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingTwoTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationOne;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayCompensationTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayCompensationTwo;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayTransverseStriationImprove2;
        private System.Windows.Forms.Label label_GradualTransitionOptimization2;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayCompensation3R;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensationTimeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensationTimeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensationTimeB;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label_LowgrayBrightCompensationTime;
        private System.Windows.Forms.CheckBox checkBox_LowgrayBrightCompensationTimeB;
        private System.Windows.Forms.CheckBox checkBox_LowgrayBrightCompensationTimeG;
        private System.Windows.Forms.CheckBox checkBox_LowgrayBrightCompensationTimeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowgrayBrightCompensation1R;
        private System.Windows.Forms.Label label_LowGrayBrightComps1;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageB;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageG;
        private System.Windows.Forms.NumericUpDown numericUpDown_KneeVoltageR;
        private System.Windows.Forms.Label label_InflectionPointVoltage;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CurrentGearR;
        private System.Windows.Forms.Label label_CurrentGear;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_CouplingOptimizationModeR;
        private System.Windows.Forms.Label label_CouplingOptimizationEnModel;
        private System.Windows.Forms.CheckBox checkBox_MGEn;
        private System.Windows.Forms.NumericUpDown numericUpDown_MG;
        private System.Windows.Forms.Label label_MG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove1;
        private System.Windows.Forms.Label label_GradualTransitionOptimization1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayTransverseStriationImprove3R;
        private System.Windows.Forms.Label label_GradualTransitionOptimization3;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageB;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageG;
        private System.Windows.Forms.ComboBox comboBox_OpenDetectionVoltageR;
        private System.Windows.Forms.Label label_OpenCircuitCheckVoltageLevel;
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentCheck;
        private System.Windows.Forms.NumericUpDown numericUpDown_TestGrade;
        private System.Windows.Forms.Label label_TestGrade;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BitShift;
        private System.Windows.Forms.Label label_BitShift;
        private System.Windows.Forms.NumericUpDown numericUpDown_MaxPAM;
        private System.Windows.Forms.Label label_MaxPAM;
        private System.Windows.Forms.NumericUpDown numericUpDown_MinPAM;
        private System.Windows.Forms.Label label_MinPAM;
        private System.Windows.Forms.NumericUpDown numericUpDown_BitBase;
        private System.Windows.Forms.Label label_BitBase;
        private System.Windows.Forms.NumericUpDown numericUpDown_PAMBitWidth;
        private System.Windows.Forms.Label label_PAMBitWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_PWMBitWidth;
        private System.Windows.Forms.Label label_PWMBitWidth;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private Nova.Control.ComboBoxWithTooltip comboBox_ScreenEnergySaving;
        private System.Windows.Forms.Label label_EnergySaving;
    }
}
