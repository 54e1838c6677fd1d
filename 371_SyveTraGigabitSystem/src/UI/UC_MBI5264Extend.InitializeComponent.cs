/*
 * Builds the control's layout: a left panel of per-color red, green and blue chip settings, and a
 * right panel holding a register grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5264Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// Layout is suspended and numeric boxes begin init first, so their values and maximums are
        /// applied together at EndInit and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {

            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_MBI5264Extend));
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            panel_Normal = new System.Windows.Forms.Panel();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label_AdvancedLowAshColorCastCompensation3 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            numericUpDown_BAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            label_AdvancedLowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            label_AdvancedLowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            numericUpDown_RLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            numericUpDown_BLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            label21 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            numericUpDown_BAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_BAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            groupBox7 = new System.Windows.Forms.GroupBox();
            label_LowAshUniformityImproved2 = new System.Windows.Forms.Label();
            label_LowAshUniformityImproved1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            numericUpDown_bLowAshUniformityImproved2 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_bLowAshUniformityImproved1 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_gLowAshUniformityImproved1 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_gLowAshUniformityImproved2 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_rLowAshUniformityImproved2 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_rLowAshUniformityImproved1 = new System.Windows.Forms.NumericUpDown();
            checkBox_bLowGrayColorOptimizationEn = new System.Windows.Forms.CheckBox();
            checkBox_gLowGrayColorOptimizationEn = new System.Windows.Forms.CheckBox();
            checkBox_rLowGrayColorOptimizationEn = new System.Windows.Forms.CheckBox();
            checkBox_BGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            label_GradientCompensation = new System.Windows.Forms.Label();
            checkBox_GGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            checkBox_RGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            groupBox6 = new System.Windows.Forms.GroupBox();
            checkBox_bCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            checkBox_gCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            checkBox_rCoupledEnhancementModeEn = new System.Windows.Forms.CheckBox();
            label_FirstBrightLineEliminated = new System.Windows.Forms.Label();
            label_CrossCouplingOptimization = new System.Windows.Forms.Label();
            label_DarkBlockCouplingOptimization = new System.Windows.Forms.Label();
            numericUpDown_RTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            numericUpDown_BTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            label25 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            numericUpDown_BFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            numericUpDown_BCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            numericUpDown_RCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            groupBox_SerCong = new System.Windows.Forms.GroupBox();
            crystalButton_SetConfig = new Nova.Control.CrystalButton();
            label_Prompt = new System.Windows.Forms.Label();
            checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label_chainRed = new System.Windows.Forms.Label();
            label_SwapErrorPoint = new System.Windows.Forms.Label();
            numericUpDown_RDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            label_chainGreen = new System.Windows.Forms.Label();
            numericUpDown_BDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            label37 = new System.Windows.Forms.Label();
            label_chainBue = new System.Windows.Forms.Label();
            checkBox_Gain = new System.Windows.Forms.CheckBox();
            label_redChip = new System.Windows.Forms.Label();
            label_greenChip = new System.Windows.Forms.Label();
            label_blueChip = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            checkBox_bIsFirstLineSlantsDark = new System.Windows.Forms.CheckBox();
            checkBox_gIsFirstLineSlantsDark = new System.Windows.Forms.CheckBox();
            checkBox_rIsFirstLineSlantsDark = new System.Windows.Forms.CheckBox();
            numericUpDown_blueFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            numericUpDown_greenFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            numericUpDown_redFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            label_grade2 = new System.Windows.Forms.Label();
            label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            numericUpDown_RUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            numericUpDown_GUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            numericUpDown_BUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            label_grade1 = new System.Windows.Forms.Label();
            label_FirstSweepDimElimination = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            checkBox_BLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            checkBox_GLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            checkBox_RLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            checkBox_BUnderEliminateGhostingEnhancedMode = new System.Windows.Forms.CheckBox();
            label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            checkBox_GradualTransitionOptimizationSwitch = new System.Windows.Forms.CheckBox();
            checkBox_GUnderEliminateGhostingEnhancedMode = new System.Windows.Forms.CheckBox();
            checkBox_MutiRate = new System.Windows.Forms.CheckBox();
            checkBox_EnDoubleRefresh = new System.Windows.Forms.CheckBox();
            checkBox_RUnderEliminateGhostingEnhancedMode = new System.Windows.Forms.CheckBox();
            crystalButton_SetTime = new Nova.Control.CrystalButton();
            label_UnderEliminateGhostingEnhancedMode = new System.Windows.Forms.Label();
            label_reduceHigh = new System.Windows.Forms.Label();
            popButton_AType = new Nova.Control.Button.PopButton();
            popButton_BType = new Nova.Control.Button.PopButton();
            popButton_CType = new Nova.Control.Button.PopButton();
            popButton_DType = new Nova.Control.Button.PopButton();
            popButton_ManuallySet = new Nova.Control.Button.PopButton();
            label_GammaAdjust = new System.Windows.Forms.Label();
            crystalButton_SewndData = new Nova.Control.CrystalButton();
            crystalButton_expert = new Nova.Control.CrystalButton();
            checkBox_AutoRester = new System.Windows.Forms.CheckBox();
            crystalButton_AutoResterSet = new Nova.Control.CrystalButton();
            crystalButton_Rester = new Nova.Control.CrystalButton();
            panel_expert = new System.Windows.Forms.Panel();
            dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            popButton_DefaultValue1 = new Nova.Control.Button.PopButton();
            popButton_DefaultValue2 = new Nova.Control.Button.PopButton();
            popButton_DefaultValue3 = new Nova.Control.Button.PopButton();
            popButton_DefaultValue4 = new Nova.Control.Button.PopButton();
            label_RegisterrecommendedDefaultValue = new System.Windows.Forms.Label();
            popButton_DefaultValue5 = new Nova.Control.Button.PopButton();

            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.panel_Normal.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowAshUniformityImproved2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowAshUniformityImproved1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowAshUniformityImproved1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowAshUniformityImproved2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowAshUniformityImproved2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowAshUniformityImproved1)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTextGhostElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTextGhostElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTextGhostElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepBiasElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossCouplingOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepBiasElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepBiasElimination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossCouplingOptimization)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel_expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Normal
            // 
            this.panel_Normal.Controls.Add(this.groupBox4);
            this.panel_Normal.Controls.Add(this.groupBox7);
            this.panel_Normal.Controls.Add(this.groupBox6);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.checkBox_Gain);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.groupBox2);
            this.panel_Normal.Controls.Add(this.groupBox3);
            this.panel_Normal.Controls.Add(this.popButton_AType);
            this.panel_Normal.Controls.Add(this.popButton_BType);
            this.panel_Normal.Controls.Add(this.popButton_CType);
            this.panel_Normal.Controls.Add(this.popButton_DType);
            this.panel_Normal.Controls.Add(this.popButton_ManuallySet);
            this.panel_Normal.Controls.Add(this.label_GammaAdjust);
            this.panel_Normal.Location = new System.Drawing.Point(3, 3);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(722, 632);
            this.panel_Normal.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label_AdvancedLowAshColorCastCompensation3);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.numericUpDown_BAdvancedRLowAshColorCastCompensation3);
            this.groupBox4.Controls.Add(this.numericUpDown_GAdvancedRLowAshColorCastCompensation3);
            this.groupBox4.Controls.Add(this.numericUpDown_RAdvancedRLowAshColorCastCompensation3);
            this.groupBox4.Controls.Add(this.label_AdvancedLowAshColorCastCompensation2);
            this.groupBox4.Controls.Add(this.label_AdvancedLowAshColorCastCompensation1);
            this.groupBox4.Controls.Add(this.label_LowAshColorCastCompensation);
            this.groupBox4.Controls.Add(this.numericUpDown_RLowAshColorCastCompensation);
            this.groupBox4.Controls.Add(this.numericUpDown_GLowAshColorCastCompensation);
            this.groupBox4.Controls.Add(this.numericUpDown_BLowAshColorCastCompensation);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2);
            this.groupBox4.Controls.Add(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1);
            this.groupBox4.Controls.Add(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1);
            this.groupBox4.Controls.Add(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2);
            this.groupBox4.Controls.Add(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2);
            this.groupBox4.Controls.Add(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1);
            this.groupBox4.Location = new System.Drawing.Point(27, 186);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(676, 117);
            this.groupBox4.TabIndex = 201;
            this.groupBox4.TabStop = false;
            // 
            // label_AdvancedLowAshColorCastCompensation3
            // 
            this.label_AdvancedLowAshColorCastCompensation3.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation3.Location = new System.Drawing.Point(15, 92);
            this.label_AdvancedLowAshColorCastCompensation3.Name = "label_AdvancedLowAshColorCastCompensation3";
            this.label_AdvancedLowAshColorCastCompensation3.Size = new System.Drawing.Size(124, 18);
            this.label_AdvancedLowAshColorCastCompensation3.TabIndex = 203;
            this.label_AdvancedLowAshColorCastCompensation3.Text = "进阶低灰偏色补偿3：";
            // 
            // label27
            // 
            this.label27.AutoEllipsis = true;
            this.label27.Location = new System.Drawing.Point(598, 94);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(45, 16);
            this.label27.TabIndex = 204;
            this.label27.Text = "(0-31)";
            // 
            // numericUpDown_BAdvancedRLowAshColorCastCompensation3
            // 
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(520, 92);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.TabIndex = 205;
            // 
            // numericUpDown_GAdvancedRLowAshColorCastCompensation3
            // 
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(361, 92);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.TabIndex = 206;
            // 
            // numericUpDown_RAdvancedRLowAshColorCastCompensation3
            // 
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(210, 91);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.TabIndex = 207;
            // 
            // label_AdvancedLowAshColorCastCompensation2
            // 
            this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(15, 67);
            this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
            this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(124, 18);
            this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 197;
            this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2：";
            // 
            // label_AdvancedLowAshColorCastCompensation1
            // 
            this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(14, 42);
            this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
            this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(125, 18);
            this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 197;
            this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1：";
            // 
            // label_LowAshColorCastCompensation
            // 
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(13, 18);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(114, 17);
            this.label_LowAshColorCastCompensation.TabIndex = 196;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_RLowAshColorCastCompensation
            // 
            this.numericUpDown_RLowAshColorCastCompensation.Location = new System.Drawing.Point(209, 13);
            this.numericUpDown_RLowAshColorCastCompensation.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_RLowAshColorCastCompensation.Name = "numericUpDown_RLowAshColorCastCompensation";
            this.numericUpDown_RLowAshColorCastCompensation.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_RLowAshColorCastCompensation.TabIndex = 202;
            // 
            // numericUpDown_GLowAshColorCastCompensation
            // 
            this.numericUpDown_GLowAshColorCastCompensation.Location = new System.Drawing.Point(359, 14);
            this.numericUpDown_GLowAshColorCastCompensation.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_GLowAshColorCastCompensation.Name = "numericUpDown_GLowAshColorCastCompensation";
            this.numericUpDown_GLowAshColorCastCompensation.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_GLowAshColorCastCompensation.TabIndex = 202;
            // 
            // numericUpDown_BLowAshColorCastCompensation
            // 
            this.numericUpDown_BLowAshColorCastCompensation.Location = new System.Drawing.Point(519, 14);
            this.numericUpDown_BLowAshColorCastCompensation.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_BLowAshColorCastCompensation.Name = "numericUpDown_BLowAshColorCastCompensation";
            this.numericUpDown_BLowAshColorCastCompensation.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_BLowAshColorCastCompensation.TabIndex = 202;
            // 
            // label21
            // 
            this.label21.AutoEllipsis = true;
            this.label21.Location = new System.Drawing.Point(597, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 16);
            this.label21.TabIndex = 198;
            this.label21.Text = "(0-63)";
            // 
            // label26
            // 
            this.label26.AutoEllipsis = true;
            this.label26.Location = new System.Drawing.Point(597, 44);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(46, 17);
            this.label26.TabIndex = 198;
            this.label26.Text = "(0-31)";
            // 
            // label28
            // 
            this.label28.AutoEllipsis = true;
            this.label28.Location = new System.Drawing.Point(598, 69);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 16);
            this.label28.TabIndex = 198;
            this.label28.Text = "(0-7)";
            // 
            // numericUpDown_BAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(520, 66);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // numericUpDown_BAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(519, 40);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(360, 39);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(361, 65);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // numericUpDown_RAdvancedRLowAshColorCastCompensation2
            // 
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(210, 65);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            // 
            // numericUpDown_RAdvancedRLowAshColorCastCompensation1
            // 
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(209, 39);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label_LowAshUniformityImproved2);
            this.groupBox7.Controls.Add(this.label_LowAshUniformityImproved1);
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.numericUpDown_bLowAshUniformityImproved2);
            this.groupBox7.Controls.Add(this.numericUpDown_bLowAshUniformityImproved1);
            this.groupBox7.Controls.Add(this.numericUpDown_gLowAshUniformityImproved1);
            this.groupBox7.Controls.Add(this.numericUpDown_gLowAshUniformityImproved2);
            this.groupBox7.Controls.Add(this.numericUpDown_rLowAshUniformityImproved2);
            this.groupBox7.Controls.Add(this.numericUpDown_rLowAshUniformityImproved1);
            this.groupBox7.Controls.Add(this.checkBox_bLowGrayColorOptimizationEn);
            this.groupBox7.Controls.Add(this.checkBox_gLowGrayColorOptimizationEn);
            this.groupBox7.Controls.Add(this.checkBox_rLowGrayColorOptimizationEn);
            this.groupBox7.Controls.Add(this.checkBox_BGrayHorizontalStripesEliminateLow);
            this.groupBox7.Controls.Add(this.label_GradientCompensation);
            this.groupBox7.Controls.Add(this.checkBox_GGrayHorizontalStripesEliminateLow);
            this.groupBox7.Controls.Add(this.label_GrayHorizontalStripesEliminateLow);
            this.groupBox7.Controls.Add(this.checkBox_RGrayHorizontalStripesEliminateLow);
            this.groupBox7.Location = new System.Drawing.Point(26, 306);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(677, 117);
            this.groupBox7.TabIndex = 203;
            this.groupBox7.TabStop = false;
            // 
            // label_LowAshUniformityImproved2
            // 
            this.label_LowAshUniformityImproved2.AutoEllipsis = true;
            this.label_LowAshUniformityImproved2.Location = new System.Drawing.Point(14, 65);
            this.label_LowAshUniformityImproved2.Name = "label_LowAshUniformityImproved2";
            this.label_LowAshUniformityImproved2.Size = new System.Drawing.Size(139, 18);
            this.label_LowAshUniformityImproved2.TabIndex = 206;
            this.label_LowAshUniformityImproved2.Text = "低灰均匀性提升2：";
            // 
            // label_LowAshUniformityImproved1
            // 
            this.label_LowAshUniformityImproved1.AutoEllipsis = true;
            this.label_LowAshUniformityImproved1.Location = new System.Drawing.Point(13, 40);
            this.label_LowAshUniformityImproved1.Name = "label_LowAshUniformityImproved1";
            this.label_LowAshUniformityImproved1.Size = new System.Drawing.Size(139, 18);
            this.label_LowAshUniformityImproved1.TabIndex = 207;
            this.label_LowAshUniformityImproved1.Text = "低灰均匀性提升1：";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(595, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 17);
            this.label3.TabIndex = 208;
            this.label3.Text = "(0-3)";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(596, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 16);
            this.label4.TabIndex = 209;
            this.label4.Text = "(0-3)";
            // 
            // numericUpDown_bLowAshUniformityImproved2
            // 
            this.numericUpDown_bLowAshUniformityImproved2.Location = new System.Drawing.Point(519, 64);
            this.numericUpDown_bLowAshUniformityImproved2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_bLowAshUniformityImproved2.Name = "numericUpDown_bLowAshUniformityImproved2";
            this.numericUpDown_bLowAshUniformityImproved2.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_bLowAshUniformityImproved2.TabIndex = 210;
            // 
            // numericUpDown_bLowAshUniformityImproved1
            // 
            this.numericUpDown_bLowAshUniformityImproved1.Location = new System.Drawing.Point(518, 37);
            this.numericUpDown_bLowAshUniformityImproved1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_bLowAshUniformityImproved1.Name = "numericUpDown_bLowAshUniformityImproved1";
            this.numericUpDown_bLowAshUniformityImproved1.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_bLowAshUniformityImproved1.TabIndex = 211;
            this.numericUpDown_bLowAshUniformityImproved1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gLowAshUniformityImproved1
            // 
            this.numericUpDown_gLowAshUniformityImproved1.Location = new System.Drawing.Point(359, 36);
            this.numericUpDown_gLowAshUniformityImproved1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_gLowAshUniformityImproved1.Name = "numericUpDown_gLowAshUniformityImproved1";
            this.numericUpDown_gLowAshUniformityImproved1.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_gLowAshUniformityImproved1.TabIndex = 212;
            this.numericUpDown_gLowAshUniformityImproved1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_gLowAshUniformityImproved2
            // 
            this.numericUpDown_gLowAshUniformityImproved2.Location = new System.Drawing.Point(360, 64);
            this.numericUpDown_gLowAshUniformityImproved2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_gLowAshUniformityImproved2.Name = "numericUpDown_gLowAshUniformityImproved2";
            this.numericUpDown_gLowAshUniformityImproved2.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_gLowAshUniformityImproved2.TabIndex = 213;
            // 
            // numericUpDown_rLowAshUniformityImproved2
            // 
            this.numericUpDown_rLowAshUniformityImproved2.Location = new System.Drawing.Point(209, 63);
            this.numericUpDown_rLowAshUniformityImproved2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_rLowAshUniformityImproved2.Name = "numericUpDown_rLowAshUniformityImproved2";
            this.numericUpDown_rLowAshUniformityImproved2.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_rLowAshUniformityImproved2.TabIndex = 214;
            // 
            // numericUpDown_rLowAshUniformityImproved1
            // 
            this.numericUpDown_rLowAshUniformityImproved1.Location = new System.Drawing.Point(208, 35);
            this.numericUpDown_rLowAshUniformityImproved1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_rLowAshUniformityImproved1.Name = "numericUpDown_rLowAshUniformityImproved1";
            this.numericUpDown_rLowAshUniformityImproved1.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_rLowAshUniformityImproved1.TabIndex = 215;
            this.numericUpDown_rLowAshUniformityImproved1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_bLowGrayColorOptimizationEn
            // 
            this.checkBox_bLowGrayColorOptimizationEn.AutoEllipsis = true;
            this.checkBox_bLowGrayColorOptimizationEn.Location = new System.Drawing.Point(518, 12);
            this.checkBox_bLowGrayColorOptimizationEn.Name = "checkBox_bLowGrayColorOptimizationEn";
            this.checkBox_bLowGrayColorOptimizationEn.Size = new System.Drawing.Size(84, 23);
            this.checkBox_bLowGrayColorOptimizationEn.TabIndex = 203;
            this.checkBox_bLowGrayColorOptimizationEn.Text = "开启";
            this.checkBox_bLowGrayColorOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_gLowGrayColorOptimizationEn
            // 
            this.checkBox_gLowGrayColorOptimizationEn.AutoEllipsis = true;
            this.checkBox_gLowGrayColorOptimizationEn.Location = new System.Drawing.Point(362, 12);
            this.checkBox_gLowGrayColorOptimizationEn.Name = "checkBox_gLowGrayColorOptimizationEn";
            this.checkBox_gLowGrayColorOptimizationEn.Size = new System.Drawing.Size(84, 23);
            this.checkBox_gLowGrayColorOptimizationEn.TabIndex = 204;
            this.checkBox_gLowGrayColorOptimizationEn.Text = "开启";
            this.checkBox_gLowGrayColorOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_rLowGrayColorOptimizationEn
            // 
            this.checkBox_rLowGrayColorOptimizationEn.AutoEllipsis = true;
            this.checkBox_rLowGrayColorOptimizationEn.Location = new System.Drawing.Point(209, 12);
            this.checkBox_rLowGrayColorOptimizationEn.Name = "checkBox_rLowGrayColorOptimizationEn";
            this.checkBox_rLowGrayColorOptimizationEn.Size = new System.Drawing.Size(84, 23);
            this.checkBox_rLowGrayColorOptimizationEn.TabIndex = 205;
            this.checkBox_rLowGrayColorOptimizationEn.Text = "开启";
            this.checkBox_rLowGrayColorOptimizationEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_BGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_BGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(520, 89);
            this.checkBox_BGrayHorizontalStripesEliminateLow.Name = "checkBox_BGrayHorizontalStripesEliminateLow";
            this.checkBox_BGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_BGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_BGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // label_GradientCompensation
            // 
            this.label_GradientCompensation.AutoEllipsis = true;
            this.label_GradientCompensation.Location = new System.Drawing.Point(17, 15);
            this.label_GradientCompensation.Name = "label_GradientCompensation";
            this.label_GradientCompensation.Size = new System.Drawing.Size(139, 19);
            this.label_GradientCompensation.TabIndex = 196;
            this.label_GradientCompensation.Text = "渐变补偿：";
            // 
            // checkBox_GGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_GGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(359, 90);
            this.checkBox_GGrayHorizontalStripesEliminateLow.Name = "checkBox_GGrayHorizontalStripesEliminateLow";
            this.checkBox_GGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_GGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_GGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // label_GrayHorizontalStripesEliminateLow
            // 
            this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(13, 92);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(139, 21);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 197;
            this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除：";
            // 
            // checkBox_RGrayHorizontalStripesEliminateLow
            // 
            this.checkBox_RGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(208, 90);
            this.checkBox_RGrayHorizontalStripesEliminateLow.Name = "checkBox_RGrayHorizontalStripesEliminateLow";
            this.checkBox_RGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_RGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_RGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBox_bCoupledEnhancementModeEn);
            this.groupBox6.Controls.Add(this.checkBox_gCoupledEnhancementModeEn);
            this.groupBox6.Controls.Add(this.checkBox_rCoupledEnhancementModeEn);
            this.groupBox6.Controls.Add(this.label_FirstBrightLineEliminated);
            this.groupBox6.Controls.Add(this.label_CrossCouplingOptimization);
            this.groupBox6.Controls.Add(this.label_DarkBlockCouplingOptimization);
            this.groupBox6.Controls.Add(this.numericUpDown_RTextGhostElimination);
            this.groupBox6.Controls.Add(this.numericUpDown_GTextGhostElimination);
            this.groupBox6.Controls.Add(this.numericUpDown_BTextGhostElimination);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.numericUpDown_BFirstSweepBiasElimination);
            this.groupBox6.Controls.Add(this.numericUpDown_BCrossCouplingOptimization);
            this.groupBox6.Controls.Add(this.numericUpDown_GCrossCouplingOptimization);
            this.groupBox6.Controls.Add(this.numericUpDown_GFirstSweepBiasElimination);
            this.groupBox6.Controls.Add(this.numericUpDown_RFirstSweepBiasElimination);
            this.groupBox6.Controls.Add(this.numericUpDown_RCrossCouplingOptimization);
            this.groupBox6.Location = new System.Drawing.Point(29, 93);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(674, 90);
            this.groupBox6.TabIndex = 202;
            this.groupBox6.TabStop = false;
            // 
            // checkBox_bCoupledEnhancementModeEn
            // 
            this.checkBox_bCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_bCoupledEnhancementModeEn.Location = new System.Drawing.Point(459, 13);
            this.checkBox_bCoupledEnhancementModeEn.Name = "checkBox_bCoupledEnhancementModeEn";
            this.checkBox_bCoupledEnhancementModeEn.Size = new System.Drawing.Size(53, 20);
            this.checkBox_bCoupledEnhancementModeEn.TabIndex = 212;
            this.checkBox_bCoupledEnhancementModeEn.Text = "开启";
            this.checkBox_bCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_gCoupledEnhancementModeEn
            // 
            this.checkBox_gCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_gCoupledEnhancementModeEn.Location = new System.Drawing.Point(304, 14);
            this.checkBox_gCoupledEnhancementModeEn.Name = "checkBox_gCoupledEnhancementModeEn";
            this.checkBox_gCoupledEnhancementModeEn.Size = new System.Drawing.Size(53, 20);
            this.checkBox_gCoupledEnhancementModeEn.TabIndex = 211;
            this.checkBox_gCoupledEnhancementModeEn.Text = "开启";
            this.checkBox_gCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_rCoupledEnhancementModeEn
            // 
            this.checkBox_rCoupledEnhancementModeEn.AutoEllipsis = true;
            this.checkBox_rCoupledEnhancementModeEn.Location = new System.Drawing.Point(149, 15);
            this.checkBox_rCoupledEnhancementModeEn.Name = "checkBox_rCoupledEnhancementModeEn";
            this.checkBox_rCoupledEnhancementModeEn.Size = new System.Drawing.Size(53, 20);
            this.checkBox_rCoupledEnhancementModeEn.TabIndex = 210;
            this.checkBox_rCoupledEnhancementModeEn.Text = "开启";
            this.checkBox_rCoupledEnhancementModeEn.UseVisualStyleBackColor = true;
            // 
            // label_FirstBrightLineEliminated
            // 
            this.label_FirstBrightLineEliminated.AutoEllipsis = true;
            this.label_FirstBrightLineEliminated.Location = new System.Drawing.Point(15, 67);
            this.label_FirstBrightLineEliminated.Name = "label_FirstBrightLineEliminated";
            this.label_FirstBrightLineEliminated.Size = new System.Drawing.Size(110, 19);
            this.label_FirstBrightLineEliminated.TabIndex = 197;
            this.label_FirstBrightLineEliminated.Text = "首行亮线消除：";
            // 
            // label_CrossCouplingOptimization
            // 
            this.label_CrossCouplingOptimization.AutoEllipsis = true;
            this.label_CrossCouplingOptimization.Location = new System.Drawing.Point(14, 41);
            this.label_CrossCouplingOptimization.Name = "label_CrossCouplingOptimization";
            this.label_CrossCouplingOptimization.Size = new System.Drawing.Size(111, 18);
            this.label_CrossCouplingOptimization.TabIndex = 197;
            this.label_CrossCouplingOptimization.Text = "跨版耦合优化：";
            // 
            // label_DarkBlockCouplingOptimization
            // 
            this.label_DarkBlockCouplingOptimization.AutoEllipsis = true;
            this.label_DarkBlockCouplingOptimization.Location = new System.Drawing.Point(13, 18);
            this.label_DarkBlockCouplingOptimization.Name = "label_DarkBlockCouplingOptimization";
            this.label_DarkBlockCouplingOptimization.Size = new System.Drawing.Size(112, 18);
            this.label_DarkBlockCouplingOptimization.TabIndex = 196;
            this.label_DarkBlockCouplingOptimization.Text = "暗块耦合优化：";
            // 
            // numericUpDown_RTextGhostElimination
            // 
            this.numericUpDown_RTextGhostElimination.Location = new System.Drawing.Point(208, 13);
            this.numericUpDown_RTextGhostElimination.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RTextGhostElimination.Name = "numericUpDown_RTextGhostElimination";
            this.numericUpDown_RTextGhostElimination.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_RTextGhostElimination.TabIndex = 202;
            // 
            // numericUpDown_GTextGhostElimination
            // 
            this.numericUpDown_GTextGhostElimination.Location = new System.Drawing.Point(359, 14);
            this.numericUpDown_GTextGhostElimination.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GTextGhostElimination.Name = "numericUpDown_GTextGhostElimination";
            this.numericUpDown_GTextGhostElimination.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GTextGhostElimination.TabIndex = 202;
            // 
            // numericUpDown_BTextGhostElimination
            // 
            this.numericUpDown_BTextGhostElimination.Location = new System.Drawing.Point(517, 13);
            this.numericUpDown_BTextGhostElimination.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BTextGhostElimination.Name = "numericUpDown_BTextGhostElimination";
            this.numericUpDown_BTextGhostElimination.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_BTextGhostElimination.TabIndex = 202;
            // 
            // label25
            // 
            this.label25.AutoEllipsis = true;
            this.label25.Location = new System.Drawing.Point(595, 17);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 15);
            this.label25.TabIndex = 198;
            this.label25.Text = "(0-31)";
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.Location = new System.Drawing.Point(595, 42);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 18);
            this.label30.TabIndex = 198;
            this.label30.Text = "(0-31)";
            // 
            // label35
            // 
            this.label35.AutoEllipsis = true;
            this.label35.Location = new System.Drawing.Point(596, 67);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(55, 17);
            this.label35.TabIndex = 198;
            this.label35.Text = "(0-31)";
            // 
            // numericUpDown_BFirstSweepBiasElimination
            // 
            this.numericUpDown_BFirstSweepBiasElimination.Location = new System.Drawing.Point(517, 65);
            this.numericUpDown_BFirstSweepBiasElimination.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BFirstSweepBiasElimination.Name = "numericUpDown_BFirstSweepBiasElimination";
            this.numericUpDown_BFirstSweepBiasElimination.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_BFirstSweepBiasElimination.TabIndex = 202;
            // 
            // numericUpDown_BCrossCouplingOptimization
            // 
            this.numericUpDown_BCrossCouplingOptimization.Location = new System.Drawing.Point(517, 39);
            this.numericUpDown_BCrossCouplingOptimization.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BCrossCouplingOptimization.Name = "numericUpDown_BCrossCouplingOptimization";
            this.numericUpDown_BCrossCouplingOptimization.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_BCrossCouplingOptimization.TabIndex = 202;
            this.numericUpDown_BCrossCouplingOptimization.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            // 
            // numericUpDown_GCrossCouplingOptimization
            // 
            this.numericUpDown_GCrossCouplingOptimization.Location = new System.Drawing.Point(359, 39);
            this.numericUpDown_GCrossCouplingOptimization.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GCrossCouplingOptimization.Name = "numericUpDown_GCrossCouplingOptimization";
            this.numericUpDown_GCrossCouplingOptimization.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GCrossCouplingOptimization.TabIndex = 202;
            this.numericUpDown_GCrossCouplingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GFirstSweepBiasElimination
            // 
            this.numericUpDown_GFirstSweepBiasElimination.Location = new System.Drawing.Point(359, 65);
            this.numericUpDown_GFirstSweepBiasElimination.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GFirstSweepBiasElimination.Name = "numericUpDown_GFirstSweepBiasElimination";
            this.numericUpDown_GFirstSweepBiasElimination.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GFirstSweepBiasElimination.TabIndex = 202;
            // 
            // numericUpDown_RFirstSweepBiasElimination
            // 
            this.numericUpDown_RFirstSweepBiasElimination.Location = new System.Drawing.Point(208, 64);
            this.numericUpDown_RFirstSweepBiasElimination.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RFirstSweepBiasElimination.Name = "numericUpDown_RFirstSweepBiasElimination";
            this.numericUpDown_RFirstSweepBiasElimination.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_RFirstSweepBiasElimination.TabIndex = 202;
            // 
            // numericUpDown_RCrossCouplingOptimization
            // 
            this.numericUpDown_RCrossCouplingOptimization.Location = new System.Drawing.Point(208, 38);
            this.numericUpDown_RCrossCouplingOptimization.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RCrossCouplingOptimization.Name = "numericUpDown_RCrossCouplingOptimization";
            this.numericUpDown_RCrossCouplingOptimization.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_RCrossCouplingOptimization.TabIndex = 202;
            this.numericUpDown_RCrossCouplingOptimization.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.uC_ChipCurrentGain1);
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.groupBox5);
            this.groupBox_SerCong.Location = new System.Drawing.Point(17, 480);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(669, 139);
            this.groupBox_SerCong.TabIndex = 103;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(224, 26);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "十字架消除";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(380, 31);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(287, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(21, 30);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 0;
            this.checkBox_SetConfig.Text = "启用十字架消除";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            this.checkBox_SetConfig.Click += new System.EventHandler(this.checkBox_SetConfig_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_chainRed);
            this.groupBox5.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox5.Controls.Add(this.numericUpDown_RDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.numericUpDown_GDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.label_chainGreen);
            this.groupBox5.Controls.Add(this.numericUpDown_BDislodgeBadPointsGrade);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.label_chainBue);
            this.groupBox5.Location = new System.Drawing.Point(15, 56);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(652, 74);

            this.groupBox5.TabIndex = 62;
            this.groupBox5.TabStop = false;

            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(212, 15);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(93, 20);
            this.label_chainRed.TabIndex = 206;
            this.label_chainRed.Text = "红芯片";
            this.label_chainRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(13, 38);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(162, 23);
            this.label_SwapErrorPoint.TabIndex = 174;
            this.label_SwapErrorPoint.Text = "十字架消除等级：";
            // 
            // numericUpDown_RDislodgeBadPointsGrade
            // 
            this.numericUpDown_RDislodgeBadPointsGrade.Location = new System.Drawing.Point(211, 40);
            this.numericUpDown_RDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RDislodgeBadPointsGrade.Name = "numericUpDown_RDislodgeBadPointsGrade";
            this.numericUpDown_RDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);

            this.numericUpDown_RDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_RDislodgeBadPointsGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GDislodgeBadPointsGrade
            // 
            this.numericUpDown_GDislodgeBadPointsGrade.Location = new System.Drawing.Point(341, 40);
            this.numericUpDown_GDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GDislodgeBadPointsGrade.Name = "numericUpDown_GDislodgeBadPointsGrade";
            this.numericUpDown_GDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);

            this.numericUpDown_GDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_GDislodgeBadPointsGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(326, 15);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(93, 20);
            this.label_chainGreen.TabIndex = 207;
            this.label_chainGreen.Text = "绿芯片";
            this.label_chainGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_BDislodgeBadPointsGrade
            // 
            this.numericUpDown_BDislodgeBadPointsGrade.Location = new System.Drawing.Point(461, 38);
            this.numericUpDown_BDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BDislodgeBadPointsGrade.Name = "numericUpDown_BDislodgeBadPointsGrade";
            this.numericUpDown_BDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);

            this.numericUpDown_BDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_BDislodgeBadPointsGrade.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.Location = new System.Drawing.Point(553, 42);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 23);
            this.label37.TabIndex = 198;
            this.label37.Text = "(0-7)";
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(458, 15);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(93, 20);
            this.label_chainBue.TabIndex = 208;
            this.label_chainBue.Text = "蓝芯片";
            this.label_chainBue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBox_Gain
            // 
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(15, 455);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 104;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(225, 2);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 146;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(339, 2);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 147;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(471, 2);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 148;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_bIsFirstLineSlantsDark);
            this.groupBox2.Controls.Add(this.checkBox_gIsFirstLineSlantsDark);
            this.groupBox2.Controls.Add(this.checkBox_rIsFirstLineSlantsDark);
            this.groupBox2.Controls.Add(this.numericUpDown_blueFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.numericUpDown_greenFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.numericUpDown_redFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.label_grade2);
            this.groupBox2.Controls.Add(this.label_UnderEliminateGhosting);
            this.groupBox2.Controls.Add(this.numericUpDown_RUnderEliminateGhost);
            this.groupBox2.Controls.Add(this.numericUpDown_GUnderEliminateGhost);
            this.groupBox2.Controls.Add(this.numericUpDown_BUnderEliminateGhost);
            this.groupBox2.Controls.Add(this.label_grade1);
            this.groupBox2.Controls.Add(this.label_FirstSweepDimElimination);
            this.groupBox2.Location = new System.Drawing.Point(29, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(674, 68);
            this.groupBox2.TabIndex = 197;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " ";
            // 
            // checkBox_bIsFirstLineSlantsDark
            // 
            this.checkBox_bIsFirstLineSlantsDark.AutoEllipsis = true;
            this.checkBox_bIsFirstLineSlantsDark.Location = new System.Drawing.Point(459, 11);
            this.checkBox_bIsFirstLineSlantsDark.Name = "checkBox_bIsFirstLineSlantsDark";
            this.checkBox_bIsFirstLineSlantsDark.Size = new System.Drawing.Size(53, 20);
            this.checkBox_bIsFirstLineSlantsDark.TabIndex = 209;
            this.checkBox_bIsFirstLineSlantsDark.Text = "开启";
            this.checkBox_bIsFirstLineSlantsDark.UseVisualStyleBackColor = true;
            // 
            // checkBox_gIsFirstLineSlantsDark
            // 
            this.checkBox_gIsFirstLineSlantsDark.AutoEllipsis = true;
            this.checkBox_gIsFirstLineSlantsDark.Location = new System.Drawing.Point(304, 12);
            this.checkBox_gIsFirstLineSlantsDark.Name = "checkBox_gIsFirstLineSlantsDark";
            this.checkBox_gIsFirstLineSlantsDark.Size = new System.Drawing.Size(53, 20);
            this.checkBox_gIsFirstLineSlantsDark.TabIndex = 208;
            this.checkBox_gIsFirstLineSlantsDark.Text = "开启";
            this.checkBox_gIsFirstLineSlantsDark.UseVisualStyleBackColor = true;
            // 
            // checkBox_rIsFirstLineSlantsDark
            // 
            this.checkBox_rIsFirstLineSlantsDark.AutoEllipsis = true;
            this.checkBox_rIsFirstLineSlantsDark.Location = new System.Drawing.Point(150, 13);
            this.checkBox_rIsFirstLineSlantsDark.Name = "checkBox_rIsFirstLineSlantsDark";
            this.checkBox_rIsFirstLineSlantsDark.Size = new System.Drawing.Size(53, 20);
            this.checkBox_rIsFirstLineSlantsDark.TabIndex = 207;
            this.checkBox_rIsFirstLineSlantsDark.Text = "开启";
            this.checkBox_rIsFirstLineSlantsDark.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_blueFirstSweepDimFirst
            // 
            this.numericUpDown_blueFirstSweepDimFirst.Location = new System.Drawing.Point(517, 11);
            this.numericUpDown_blueFirstSweepDimFirst.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_blueFirstSweepDimFirst.Name = "numericUpDown_blueFirstSweepDimFirst";
            this.numericUpDown_blueFirstSweepDimFirst.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_blueFirstSweepDimFirst.TabIndex = 203;
            // 
            // numericUpDown_greenFirstSweepDimFirst
            // 
            this.numericUpDown_greenFirstSweepDimFirst.Location = new System.Drawing.Point(359, 12);
            this.numericUpDown_greenFirstSweepDimFirst.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_greenFirstSweepDimFirst.Name = "numericUpDown_greenFirstSweepDimFirst";
            this.numericUpDown_greenFirstSweepDimFirst.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_greenFirstSweepDimFirst.TabIndex = 204;
            // 
            // numericUpDown_redFirstSweepDimFirst
            // 
            this.numericUpDown_redFirstSweepDimFirst.Location = new System.Drawing.Point(208, 11);
            this.numericUpDown_redFirstSweepDimFirst.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_redFirstSweepDimFirst.Name = "numericUpDown_redFirstSweepDimFirst";
            this.numericUpDown_redFirstSweepDimFirst.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_redFirstSweepDimFirst.TabIndex = 205;
            // 
            // label_grade2
            // 
            this.label_grade2.AutoEllipsis = true;
            this.label_grade2.Location = new System.Drawing.Point(598, 44);
            this.label_grade2.Name = "label_grade2";
            this.label_grade2.Size = new System.Drawing.Size(51, 16);
            this.label_grade2.TabIndex = 198;
            this.label_grade2.Text = "(0-31)";
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(14, 41);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(111, 19);
            this.label_UnderEliminateGhosting.TabIndex = 196;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            // 
            // numericUpDown_RUnderEliminateGhost
            // 
            this.numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(208, 39);
            this.numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
            this.numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_RUnderEliminateGhost.TabIndex = 202;
            this.numericUpDown_RUnderEliminateGhost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_GUnderEliminateGhost
            // 
            this.numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(359, 37);
            this.numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
            this.numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GUnderEliminateGhost.TabIndex = 202;
            // 
            // numericUpDown_BUnderEliminateGhost
            // 
            this.numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(517, 37);
            this.numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
            this.numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_BUnderEliminateGhost.TabIndex = 202;
            // 
            // label_grade1
            // 
            this.label_grade1.AutoEllipsis = true;
            this.label_grade1.Location = new System.Drawing.Point(598, 14);
            this.label_grade1.Name = "label_grade1";
            this.label_grade1.Size = new System.Drawing.Size(59, 17);
            this.label_grade1.TabIndex = 198;
            this.label_grade1.Text = "(0-31)";
            // 
            // label_FirstSweepDimElimination
            // 
            this.label_FirstSweepDimElimination.AutoEllipsis = true;
            this.label_FirstSweepDimElimination.Location = new System.Drawing.Point(14, 17);
            this.label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
            this.label_FirstSweepDimElimination.Size = new System.Drawing.Size(111, 18);
            this.label_FirstSweepDimElimination.TabIndex = 174;
            this.label_FirstSweepDimElimination.Text = "第一扫偏暗等级：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_BLowAshEnhanceUniformity);
            this.groupBox3.Controls.Add(this.checkBox_GLowAshEnhanceUniformity);
            this.groupBox3.Controls.Add(this.checkBox_RLowAshEnhanceUniformity);
            this.groupBox3.Controls.Add(this.checkBox_BUnderEliminateGhostingEnhancedMode);
            this.groupBox3.Controls.Add(this.label_LowAshEnhanceUniformity);
            this.groupBox3.Controls.Add(this.checkBox_GradualTransitionOptimizationSwitch);
            this.groupBox3.Controls.Add(this.checkBox_GUnderEliminateGhostingEnhancedMode);
            this.groupBox3.Controls.Add(this.checkBox_MutiRate);
            this.groupBox3.Controls.Add(this.checkBox_EnDoubleRefresh);
            this.groupBox3.Controls.Add(this.checkBox_RUnderEliminateGhostingEnhancedMode);
            this.groupBox3.Controls.Add(this.crystalButton_SetTime);
            this.groupBox3.Controls.Add(this.label_UnderEliminateGhostingEnhancedMode);
            this.groupBox3.Controls.Add(this.label_reduceHigh);
            this.groupBox3.Location = new System.Drawing.Point(27, 132);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(657, 10);
            this.groupBox3.TabIndex = 201;
            this.groupBox3.TabStop = false;
            // 
            // checkBox_BLowAshEnhanceUniformity
            // 
            this.checkBox_BLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_BLowAshEnhanceUniformity.Checked = true;
            this.checkBox_BLowAshEnhanceUniformity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BLowAshEnhanceUniformity.Location = new System.Drawing.Point(441, 35);
            this.checkBox_BLowAshEnhanceUniformity.Name = "checkBox_BLowAshEnhanceUniformity";
            this.checkBox_BLowAshEnhanceUniformity.Size = new System.Drawing.Size(84, 23);
            this.checkBox_BLowAshEnhanceUniformity.TabIndex = 199;
            this.checkBox_BLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_BLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            this.checkBox_BLowAshEnhanceUniformity.Visible = false;
            // 
            // checkBox_GLowAshEnhanceUniformity
            // 
            this.checkBox_GLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_GLowAshEnhanceUniformity.Checked = true;
            this.checkBox_GLowAshEnhanceUniformity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GLowAshEnhanceUniformity.Location = new System.Drawing.Point(325, 13);
            this.checkBox_GLowAshEnhanceUniformity.Name = "checkBox_GLowAshEnhanceUniformity";
            this.checkBox_GLowAshEnhanceUniformity.Size = new System.Drawing.Size(84, 23);
            this.checkBox_GLowAshEnhanceUniformity.TabIndex = 200;
            this.checkBox_GLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_GLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            this.checkBox_GLowAshEnhanceUniformity.Visible = false;
            // 
            // checkBox_RLowAshEnhanceUniformity
            // 
            this.checkBox_RLowAshEnhanceUniformity.AutoEllipsis = true;
            this.checkBox_RLowAshEnhanceUniformity.Checked = true;
            this.checkBox_RLowAshEnhanceUniformity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RLowAshEnhanceUniformity.Location = new System.Drawing.Point(195, 15);
            this.checkBox_RLowAshEnhanceUniformity.Name = "checkBox_RLowAshEnhanceUniformity";
            this.checkBox_RLowAshEnhanceUniformity.Size = new System.Drawing.Size(84, 23);
            this.checkBox_RLowAshEnhanceUniformity.TabIndex = 201;
            this.checkBox_RLowAshEnhanceUniformity.Text = "开启";
            this.checkBox_RLowAshEnhanceUniformity.UseVisualStyleBackColor = true;
            this.checkBox_RLowAshEnhanceUniformity.Visible = false;
            // 
            // checkBox_BUnderEliminateGhostingEnhancedMode
            // 
            this.checkBox_BUnderEliminateGhostingEnhancedMode.AutoEllipsis = true;
            this.checkBox_BUnderEliminateGhostingEnhancedMode.Checked = true;
            this.checkBox_BUnderEliminateGhostingEnhancedMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_BUnderEliminateGhostingEnhancedMode.Location = new System.Drawing.Point(430, 11);
            this.checkBox_BUnderEliminateGhostingEnhancedMode.Name = "checkBox_BUnderEliminateGhostingEnhancedMode";
            this.checkBox_BUnderEliminateGhostingEnhancedMode.Size = new System.Drawing.Size(84, 23);
            this.checkBox_BUnderEliminateGhostingEnhancedMode.TabIndex = 198;
            this.checkBox_BUnderEliminateGhostingEnhancedMode.Text = "开启";
            this.checkBox_BUnderEliminateGhostingEnhancedMode.UseVisualStyleBackColor = true;
            this.checkBox_BUnderEliminateGhostingEnhancedMode.Visible = false;
            // 
            // label_LowAshEnhanceUniformity
            // 
            this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
            this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(22, 13);
            this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
            this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(139, 23);
            this.label_LowAshEnhanceUniformity.TabIndex = 196;
            this.label_LowAshEnhanceUniformity.Text = "低灰均匀提升：";
            this.label_LowAshEnhanceUniformity.Visible = false;
            // 
            // checkBox_GradualTransitionOptimizationSwitch
            // 
            this.checkBox_GradualTransitionOptimizationSwitch.AutoSize = true;
            this.checkBox_GradualTransitionOptimizationSwitch.Location = new System.Drawing.Point(547, 48);
            this.checkBox_GradualTransitionOptimizationSwitch.Name = "checkBox_GradualTransitionOptimizationSwitch";
            this.checkBox_GradualTransitionOptimizationSwitch.Size = new System.Drawing.Size(120, 16);
            this.checkBox_GradualTransitionOptimizationSwitch.TabIndex = 195;
            this.checkBox_GradualTransitionOptimizationSwitch.Text = "渐变过度优化开关";
            this.checkBox_GradualTransitionOptimizationSwitch.UseVisualStyleBackColor = true;
            this.checkBox_GradualTransitionOptimizationSwitch.Visible = false;
            // 
            // checkBox_GUnderEliminateGhostingEnhancedMode
            // 
            this.checkBox_GUnderEliminateGhostingEnhancedMode.AutoEllipsis = true;
            this.checkBox_GUnderEliminateGhostingEnhancedMode.Checked = true;
            this.checkBox_GUnderEliminateGhostingEnhancedMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GUnderEliminateGhostingEnhancedMode.Location = new System.Drawing.Point(324, 35);
            this.checkBox_GUnderEliminateGhostingEnhancedMode.Name = "checkBox_GUnderEliminateGhostingEnhancedMode";
            this.checkBox_GUnderEliminateGhostingEnhancedMode.Size = new System.Drawing.Size(84, 23);
            this.checkBox_GUnderEliminateGhostingEnhancedMode.TabIndex = 198;
            this.checkBox_GUnderEliminateGhostingEnhancedMode.Text = "开启";
            this.checkBox_GUnderEliminateGhostingEnhancedMode.UseVisualStyleBackColor = true;
            this.checkBox_GUnderEliminateGhostingEnhancedMode.Visible = false;
            // 
            // checkBox_MutiRate
            // 
            this.checkBox_MutiRate.AutoEllipsis = true;
            this.checkBox_MutiRate.Location = new System.Drawing.Point(547, 44);
            this.checkBox_MutiRate.Name = "checkBox_MutiRate";
            this.checkBox_MutiRate.Size = new System.Drawing.Size(84, 23);
            this.checkBox_MutiRate.TabIndex = 194;
            this.checkBox_MutiRate.Text = "倍频";
            this.checkBox_MutiRate.UseVisualStyleBackColor = true;
            this.checkBox_MutiRate.Visible = false;
            // 
            // checkBox_EnDoubleRefresh
            // 
            this.checkBox_EnDoubleRefresh.AutoEllipsis = true;
            this.checkBox_EnDoubleRefresh.Location = new System.Drawing.Point(547, 43);
            this.checkBox_EnDoubleRefresh.Name = "checkBox_EnDoubleRefresh";
            this.checkBox_EnDoubleRefresh.Size = new System.Drawing.Size(84, 23);
            this.checkBox_EnDoubleRefresh.TabIndex = 182;
            this.checkBox_EnDoubleRefresh.Text = "双倍刷新率";
            this.checkBox_EnDoubleRefresh.UseVisualStyleBackColor = true;
            this.checkBox_EnDoubleRefresh.Visible = false;
            // 
            // checkBox_RUnderEliminateGhostingEnhancedMode
            // 
            this.checkBox_RUnderEliminateGhostingEnhancedMode.AutoEllipsis = true;
            this.checkBox_RUnderEliminateGhostingEnhancedMode.Checked = true;
            this.checkBox_RUnderEliminateGhostingEnhancedMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RUnderEliminateGhostingEnhancedMode.Location = new System.Drawing.Point(194, 35);
            this.checkBox_RUnderEliminateGhostingEnhancedMode.Name = "checkBox_RUnderEliminateGhostingEnhancedMode";
            this.checkBox_RUnderEliminateGhostingEnhancedMode.Size = new System.Drawing.Size(84, 23);
            this.checkBox_RUnderEliminateGhostingEnhancedMode.TabIndex = 198;
            this.checkBox_RUnderEliminateGhostingEnhancedMode.Text = "开启";
            this.checkBox_RUnderEliminateGhostingEnhancedMode.UseVisualStyleBackColor = true;
            this.checkBox_RUnderEliminateGhostingEnhancedMode.Visible = false;
            // 
            // crystalButton_SetTime
            // 
            this.crystalButton_SetTime.AutoEllipsis = true;
            this.crystalButton_SetTime.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SetTime.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTime.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTime.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetTime.ButtonCornorRadius = 5;
            this.crystalButton_SetTime.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTime.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTime.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetTime.IsButtonFoucs = false;
            this.crystalButton_SetTime.Location = new System.Drawing.Point(538, 18);
            this.crystalButton_SetTime.Name = "crystalButton_SetTime";
            this.crystalButton_SetTime.Size = new System.Drawing.Size(138, 28);
            this.crystalButton_SetTime.TabIndex = 145;
            this.crystalButton_SetTime.Text = "下消影时间设置";
            this.crystalButton_SetTime.Transparency = 50;
            this.crystalButton_SetTime.UseVisualStyleBackColor = false;
            this.crystalButton_SetTime.Visible = false;
            this.crystalButton_SetTime.Click += new System.EventHandler(this.crystalButton_SetTime_Click);
            // 
            // label_UnderEliminateGhostingEnhancedMode
            // 
            this.label_UnderEliminateGhostingEnhancedMode.AutoEllipsis = true;
            this.label_UnderEliminateGhostingEnhancedMode.Location = new System.Drawing.Point(22, 32);
            this.label_UnderEliminateGhostingEnhancedMode.Name = "label_UnderEliminateGhostingEnhancedMode";
            this.label_UnderEliminateGhostingEnhancedMode.Size = new System.Drawing.Size(139, 23);
            this.label_UnderEliminateGhostingEnhancedMode.TabIndex = 197;
            this.label_UnderEliminateGhostingEnhancedMode.Text = "下鬼影消除增强模式：";
            this.label_UnderEliminateGhostingEnhancedMode.Visible = false;
            // 
            // label_reduceHigh
            // 
            this.label_reduceHigh.AutoEllipsis = true;
            this.label_reduceHigh.Location = new System.Drawing.Point(545, 44);
            this.label_reduceHigh.Name = "label_reduceHigh";
            this.label_reduceHigh.Size = new System.Drawing.Size(106, 23);
            this.label_reduceHigh.TabIndex = 184;
            this.label_reduceHigh.Text = "降低高对比干扰强度";
            this.label_reduceHigh.Visible = false;
            // 
            // popButton_AType
            // 
            this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
            this.popButton_AType.BorderLineWidth = 4;
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(129, 427);
            this.popButton_AType.Name = "popButton_AType";
            this.popButton_AType.Size = new System.Drawing.Size(103, 28);
            this.popButton_AType.TabIndex = 205;
            this.popButton_AType.TabStop = false;
            this.popButton_AType.Text = "预设A";
            this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_AType.UseVisualStyleBackColor = true;
            this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);
            // 
            // popButton_BType
            // 
            this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
            this.popButton_BType.BorderLineWidth = 4;
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(238, 427);
            this.popButton_BType.Name = "popButton_BType";
            this.popButton_BType.Size = new System.Drawing.Size(103, 28);
            this.popButton_BType.TabIndex = 205;
            this.popButton_BType.TabStop = false;
            this.popButton_BType.Text = "预设A";
            this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_BType.UseVisualStyleBackColor = true;
            this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);
            // 
            // popButton_CType
            // 
            this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
            this.popButton_CType.BorderLineWidth = 4;
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(347, 427);
            this.popButton_CType.Name = "popButton_CType";
            this.popButton_CType.Size = new System.Drawing.Size(103, 28);
            this.popButton_CType.TabIndex = 205;
            this.popButton_CType.TabStop = false;
            this.popButton_CType.Text = "预设A";
            this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_CType.UseVisualStyleBackColor = true;
            this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);
            // 
            // popButton_DType
            // 
            this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
            this.popButton_DType.BorderLineWidth = 4;
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(456, 427);
            this.popButton_DType.Name = "popButton_DType";
            this.popButton_DType.Size = new System.Drawing.Size(103, 28);
            this.popButton_DType.TabIndex = 205;
            this.popButton_DType.TabStop = false;
            this.popButton_DType.Text = "预设A";
            this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DType.UseVisualStyleBackColor = true;
            this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);
            // 
            // popButton_ManuallySet
            // 
            this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
            this.popButton_ManuallySet.BorderLineWidth = 4;
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(565, 427);
            this.popButton_ManuallySet.Name = "popButton_ManuallySet";
            this.popButton_ManuallySet.Size = new System.Drawing.Size(103, 28);
            this.popButton_ManuallySet.TabIndex = 205;
            this.popButton_ManuallySet.TabStop = false;
            this.popButton_ManuallySet.Text = "手动设置";
            this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_ManuallySet.UseVisualStyleBackColor = true;
            this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
            // 
            // label_GammaAdjust
            // 
            this.label_GammaAdjust.AutoEllipsis = true;
            this.label_GammaAdjust.Location = new System.Drawing.Point(15, 430);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(108, 23);
            this.label_GammaAdjust.TabIndex = 174;
            this.label_GammaAdjust.Text = "伽马曲线修正";
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(588, 671);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(95, 28);
            this.crystalButton_SewndData.TabIndex = 98;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // crystalButton_expert
            // 
            this.crystalButton_expert.AutoEllipsis = true;
            this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_expert.ButtonCornorRadius = 5;
            this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_expert.IsButtonFoucs = false;
            this.crystalButton_expert.Location = new System.Drawing.Point(18, 672);
            this.crystalButton_expert.Name = "crystalButton_expert";
            this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_expert.TabIndex = 97;
            this.crystalButton_expert.Text = "高级模式";
            this.crystalButton_expert.Transparency = 50;
            this.crystalButton_expert.UseVisualStyleBackColor = false;
            this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);
            // 
            // checkBox_AutoRester
            // 
            this.checkBox_AutoRester.AutoEllipsis = true;
            this.checkBox_AutoRester.Location = new System.Drawing.Point(168, 677);
            this.checkBox_AutoRester.Name = "checkBox_AutoRester";
            this.checkBox_AutoRester.Size = new System.Drawing.Size(88, 22);
            this.checkBox_AutoRester.TabIndex = 183;
            this.checkBox_AutoRester.Text = "自动复位";
            this.checkBox_AutoRester.UseVisualStyleBackColor = true;
            this.checkBox_AutoRester.CheckedChanged += new System.EventHandler(this.checkBox_AutoRester_CheckedChanged);
            // 
            // crystalButton_AutoResterSet
            // 
            this.crystalButton_AutoResterSet.AutoEllipsis = true;
            this.crystalButton_AutoResterSet.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_AutoResterSet.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoResterSet.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoResterSet.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AutoResterSet.ButtonCornorRadius = 5;
            this.crystalButton_AutoResterSet.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoResterSet.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoResterSet.Enabled = false;
            this.crystalButton_AutoResterSet.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AutoResterSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AutoResterSet.IsButtonFoucs = false;
            this.crystalButton_AutoResterSet.Location = new System.Drawing.Point(271, 673);
            this.crystalButton_AutoResterSet.Name = "crystalButton_AutoResterSet";
            this.crystalButton_AutoResterSet.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_AutoResterSet.TabIndex = 182;
            this.crystalButton_AutoResterSet.Text = "自动复位设置";
            this.crystalButton_AutoResterSet.Transparency = 50;
            this.crystalButton_AutoResterSet.UseVisualStyleBackColor = false;
            this.crystalButton_AutoResterSet.Click += new System.EventHandler(this.crystalButton_AutoResterSet_Click);
            // 
            // crystalButton_Rester
            // 
            this.crystalButton_Rester.AutoEllipsis = true;
            this.crystalButton_Rester.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_Rester.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Rester.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Rester.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Rester.ButtonCornorRadius = 5;
            this.crystalButton_Rester.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Rester.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Rester.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Rester.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Rester.IsButtonFoucs = false;
            this.crystalButton_Rester.Location = new System.Drawing.Point(374, 673);
            this.crystalButton_Rester.Name = "crystalButton_Rester";
            this.crystalButton_Rester.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Rester.TabIndex = 181;
            this.crystalButton_Rester.Text = "复位 ";
            this.crystalButton_Rester.Transparency = 50;
            this.crystalButton_Rester.UseVisualStyleBackColor = false;
            this.crystalButton_Rester.Click += new System.EventHandler(this.crystalButton_Rester_Click);
            // 
            // panel_expert
            // 
            this.panel_expert.AutoScroll = true;
            this.panel_expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_expert.Location = new System.Drawing.Point(728, 1);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(722, 634);
            this.panel_expert.TabIndex = 184;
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
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(722, 634);
            this.dataGridView_RegistorList.TabIndex = 2;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(473, 675);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(101, 28);
            this.crystalButton_DefalutValue.TabIndex = 200;
            this.crystalButton_DefalutValue.Text = "恢复寄存器默认值";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Visible = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // popButton_DefaultValue1
            // 
            this.popButton_DefaultValue1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DefaultValue1.BackgroundImage")));
            this.popButton_DefaultValue1.BorderLineWidth = 4;
            this.popButton_DefaultValue1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_DefaultValue1.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue1.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DefaultValue1.FlatAppearance.BorderSize = 0;
            this.popButton_DefaultValue1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DefaultValue1.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue1.Location = new System.Drawing.Point(128, 640);
            this.popButton_DefaultValue1.Name = "popButton_DefaultValue1";
            this.popButton_DefaultValue1.Size = new System.Drawing.Size(103, 28);
            this.popButton_DefaultValue1.TabIndex = 207;
            this.popButton_DefaultValue1.TabStop = false;
            this.popButton_DefaultValue1.Text = "推荐参数1";
            this.popButton_DefaultValue1.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DefaultValue1.UseVisualStyleBackColor = true;
            this.popButton_DefaultValue1.Click += new System.EventHandler(this.popButton_DefaultValue1_Click);
            // 
            // popButton_DefaultValue2
            // 
            this.popButton_DefaultValue2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DefaultValue2.BackgroundImage")));
            this.popButton_DefaultValue2.BorderLineWidth = 4;
            this.popButton_DefaultValue2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_DefaultValue2.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue2.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DefaultValue2.FlatAppearance.BorderSize = 0;
            this.popButton_DefaultValue2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DefaultValue2.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue2.Location = new System.Drawing.Point(241, 641);
            this.popButton_DefaultValue2.Name = "popButton_DefaultValue2";
            this.popButton_DefaultValue2.Size = new System.Drawing.Size(103, 28);
            this.popButton_DefaultValue2.TabIndex = 208;
            this.popButton_DefaultValue2.TabStop = false;
            this.popButton_DefaultValue2.Text = "推荐参数2";
            this.popButton_DefaultValue2.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DefaultValue2.UseVisualStyleBackColor = true;
            this.popButton_DefaultValue2.Click += new System.EventHandler(this.popButton_DefaultValue2_Click);
            // 
            // popButton_DefaultValue3
            // 
            this.popButton_DefaultValue3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DefaultValue3.BackgroundImage")));
            this.popButton_DefaultValue3.BorderLineWidth = 4;
            this.popButton_DefaultValue3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_DefaultValue3.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue3.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DefaultValue3.FlatAppearance.BorderSize = 0;
            this.popButton_DefaultValue3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DefaultValue3.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue3.Location = new System.Drawing.Point(354, 641);
            this.popButton_DefaultValue3.Name = "popButton_DefaultValue3";
            this.popButton_DefaultValue3.Size = new System.Drawing.Size(103, 28);
            this.popButton_DefaultValue3.TabIndex = 209;
            this.popButton_DefaultValue3.TabStop = false;
            this.popButton_DefaultValue3.Text = "推荐参数3";
            this.popButton_DefaultValue3.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DefaultValue3.UseVisualStyleBackColor = true;
            this.popButton_DefaultValue3.Click += new System.EventHandler(this.popButton_DefaultValue3_Click);
            // 
            // popButton_DefaultValue4
            // 
            this.popButton_DefaultValue4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DefaultValue4.BackgroundImage")));
            this.popButton_DefaultValue4.BorderLineWidth = 4;
            this.popButton_DefaultValue4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_DefaultValue4.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue4.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DefaultValue4.FlatAppearance.BorderSize = 0;
            this.popButton_DefaultValue4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DefaultValue4.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue4.Location = new System.Drawing.Point(471, 641);
            this.popButton_DefaultValue4.Name = "popButton_DefaultValue4";
            this.popButton_DefaultValue4.Size = new System.Drawing.Size(103, 28);
            this.popButton_DefaultValue4.TabIndex = 210;
            this.popButton_DefaultValue4.TabStop = false;
            this.popButton_DefaultValue4.Text = "推荐参数4";
            this.popButton_DefaultValue4.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DefaultValue4.UseVisualStyleBackColor = true;
            this.popButton_DefaultValue4.Click += new System.EventHandler(this.popButton_DefaultValue4_Click);
            // 
            // label_RegisterrecommendedDefaultValue
            // 
            this.label_RegisterrecommendedDefaultValue.AutoEllipsis = true;
            this.label_RegisterrecommendedDefaultValue.Location = new System.Drawing.Point(18, 647);
            this.label_RegisterrecommendedDefaultValue.Name = "label_RegisterrecommendedDefaultValue";
            this.label_RegisterrecommendedDefaultValue.Size = new System.Drawing.Size(108, 19);
            this.label_RegisterrecommendedDefaultValue.TabIndex = 206;
            this.label_RegisterrecommendedDefaultValue.Text = "推荐寄存器默认值";
            // 
            // popButton_DefaultValue5
            // 
            this.popButton_DefaultValue5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DefaultValue5.BackgroundImage")));
            this.popButton_DefaultValue5.BorderLineWidth = 4;
            this.popButton_DefaultValue5.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.PixelCount;
            this.popButton_DefaultValue5.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue5.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DefaultValue5.FlatAppearance.BorderSize = 0;
            this.popButton_DefaultValue5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DefaultValue5.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DefaultValue5.Location = new System.Drawing.Point(584, 639);
            this.popButton_DefaultValue5.Name = "popButton_DefaultValue5";
            this.popButton_DefaultValue5.Size = new System.Drawing.Size(103, 28);
            this.popButton_DefaultValue5.TabIndex = 211;
            this.popButton_DefaultValue5.TabStop = false;
            this.popButton_DefaultValue5.Text = "推荐参数5";
            this.popButton_DefaultValue5.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
            this.popButton_DefaultValue5.UseVisualStyleBackColor = true;
            this.popButton_DefaultValue5.Click += new System.EventHandler(this.popButton_DefaultValue5_Click);
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(-2, -5);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(685, 145);
            this.uC_ChipCurrentGain1.TabIndex = 207;
            // 
            // UC_MBI5264Extend
            // 
            

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.popButton_DefaultValue5);
            this.Controls.Add(this.popButton_DefaultValue1);
            this.Controls.Add(this.popButton_DefaultValue2);
            this.Controls.Add(this.popButton_DefaultValue3);
            this.Controls.Add(this.popButton_DefaultValue4);
            this.Controls.Add(this.label_RegisterrecommendedDefaultValue);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.checkBox_AutoRester);
            this.Controls.Add(this.crystalButton_AutoResterSet);
            this.Controls.Add(this.crystalButton_Rester);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_MBI5264Extend";
            this.Size = new System.Drawing.Size(1455, 704);
            this.Load += new System.EventHandler(this.UC_MBI5254Extend_Load);
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowAshColorCastCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BAdvancedRLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RAdvancedRLowAshColorCastCompensation1)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowAshUniformityImproved2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bLowAshUniformityImproved1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowAshUniformityImproved1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_gLowAshUniformityImproved2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowAshUniformityImproved2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rLowAshUniformityImproved1)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTextGhostElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTextGhostElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTextGhostElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BFirstSweepBiasElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCrossCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCrossCouplingOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GFirstSweepBiasElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RFirstSweepBiasElimination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCrossCouplingOptimization)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel_expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
