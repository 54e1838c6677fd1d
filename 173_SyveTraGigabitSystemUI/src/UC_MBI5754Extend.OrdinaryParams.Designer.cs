using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5754Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MBI5754Extend));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label_AdvancedLowAshColorCastCompensation3 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3 = new System.Windows.Forms.NumericUpDown();
            this.label_AdvancedLowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_AdvancedLowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_RLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowAshColorCastCompensation = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label_GradientCompensationOne = new System.Windows.Forms.Label();
            this.label_GradientCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_RGradientCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGradientCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BGradientCompensation = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDown_BGradientCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GGradientCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RGradientCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label_DarkBlockCompensationThree = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationTwo = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationOne = new System.Windows.Forms.Label();
            this.numericUpDown_RTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BTextGhostElimination = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDown_BFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RFirstSweepBiasElimination = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCrossCouplingOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HGradualTransitionOptimization = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_HBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDown_LBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LGradualTransitionOptimization = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.checkBox_GradualTransitionOptimization = new System.Windows.Forms.CheckBox();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_blueFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redFirstSweepDimFirst = new System.Windows.Forms.NumericUpDown();
            this.checkBox_BGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.label_grade2 = new System.Windows.Forms.Label();
            this.checkBox_GGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.checkBox_RGrayHorizontalStripesEliminateLow = new System.Windows.Forms.CheckBox();
            this.label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.numericUpDown_RUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.comboBox_redFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.comboBox_blueFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.numericUpDown_GUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BUnderEliminateGhost = new System.Windows.Forms.NumericUpDown();
            this.comboBox_greenFirstSweepDimFirst = new System.Windows.Forms.ComboBox();
            this.label_grade1 = new System.Windows.Forms.Label();
            this.label_FirstSweepDimElimination = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_BLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.checkBox_GLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.checkBox_RLowAshEnhanceUniformity = new System.Windows.Forms.CheckBox();
            this.checkBox_BUnderEliminateGhostingEnhancedMode = new System.Windows.Forms.CheckBox();
            this.label_LowAshEnhanceUniformity = new System.Windows.Forms.Label();
            this.checkBox_GradualTransitionOptimizationSwitch = new System.Windows.Forms.CheckBox();
            this.checkBox_GUnderEliminateGhostingEnhancedMode = new System.Windows.Forms.CheckBox();
            this.checkBox_MutiRate = new System.Windows.Forms.CheckBox();
            this.checkBox_EnDoubleRefresh = new System.Windows.Forms.CheckBox();
            this.checkBox_RUnderEliminateGhostingEnhancedMode = new System.Windows.Forms.CheckBox();
            this.crystalButton_SetTime = new Nova.Control.CrystalButton();
            this.label_UnderEliminateGhostingEnhancedMode = new System.Windows.Forms.Label();
            this.label_reduceHigh = new System.Windows.Forms.Label();
            this.popButton_AType = new Nova.Control.Button.PopButton();
            this.popButton_BType = new Nova.Control.Button.PopButton();
            this.popButton_CType = new Nova.Control.Button.PopButton();
            this.popButton_DType = new Nova.Control.Button.PopButton();
            this.popButton_ManuallySet = new Nova.Control.Button.PopButton();
            this.label_GammaAdjust = new System.Windows.Forms.Label();
            this.label_BlankingTime = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.checkBox_Gain = new System.Windows.Forms.CheckBox();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.numericUpDown_RDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.numericUpDown_BDislodgeBadPointsGrade = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.crystalButton_expert = new Nova.Control.CrystalButton();
            this.checkBox_AutoRester = new System.Windows.Forms.CheckBox();
            this.crystalButton_AutoResterSet = new Nova.Control.CrystalButton();
            this.crystalButton_Rester = new Nova.Control.CrystalButton();
            this.panel_expert = new System.Windows.Forms.Panel();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGradientCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGradientCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGradientCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGradientCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGradientCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGradientCompensationOne)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HGradualTransitionOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LGradualTransitionOptimization)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstSweepDimFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.groupBox_SerCong.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).BeginInit();
            this.panel_expert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox7);
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Controls.Add(this.numericUpDown_HGradualTransitionOptimization);
            this.panel1.Controls.Add(this.numericUpDown_HBlankingTime);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.numericUpDown_LBlankingTime);
            this.panel1.Controls.Add(this.numericUpDown_LGradualTransitionOptimization);
            this.panel1.Controls.Add(this.label_GradualTransitionOptimization);
            this.panel1.Controls.Add(this.checkBox_GradualTransitionOptimization);
            this.panel1.Controls.Add(this.label_redChip);
            this.panel1.Controls.Add(this.label_greenChip);
            this.panel1.Controls.Add(this.label_blueChip);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.popButton_AType);
            this.panel1.Controls.Add(this.popButton_BType);
            this.panel1.Controls.Add(this.popButton_CType);
            this.panel1.Controls.Add(this.popButton_DType);
            this.panel1.Controls.Add(this.popButton_ManuallySet);
            this.panel1.Controls.Add(this.label_GammaAdjust);
            this.panel1.Controls.Add(this.label_BlankingTime);
            this.panel1.Location = new System.Drawing.Point(7, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(703, 478);
            this.panel1.TabIndex = 0;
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
            this.groupBox4.Location = new System.Drawing.Point(27, 237);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(657, 127);
            this.groupBox4.TabIndex = 201;
            this.groupBox4.TabStop = false;
            //
            // label_AdvancedLowAshColorCastCompensation3
            //
            this.label_AdvancedLowAshColorCastCompensation3.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation3.Location = new System.Drawing.Point(15, 101);
            this.label_AdvancedLowAshColorCastCompensation3.Name = "label_AdvancedLowAshColorCastCompensation3";
            this.label_AdvancedLowAshColorCastCompensation3.Size = new System.Drawing.Size(139, 23);
            this.label_AdvancedLowAshColorCastCompensation3.TabIndex = 203;
            this.label_AdvancedLowAshColorCastCompensation3.Text = "进阶低灰偏色补偿3：";
            //
            // label27
            //
            this.label27.AutoEllipsis = true;
            this.label27.Location = new System.Drawing.Point(532, 102);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 23);
            this.label27.TabIndex = 204;
            this.label27.Text = "(0-31)";
            //
            // numericUpDown_BAdvancedRLowAshColorCastCompensation3
            //
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(446, 98);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.TabIndex = 205;
            //
            // numericUpDown_GAdvancedRLowAshColorCastCompensation3
            //
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(326, 98);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.TabIndex = 206;
            //
            // numericUpDown_RAdvancedRLowAshColorCastCompensation3
            //
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(197, 98);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation3";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.TabIndex = 207;
            //
            // label_AdvancedLowAshColorCastCompensation2
            //
            this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(15, 72);
            this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
            this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(139, 23);
            this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 197;
            this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2：";
            //
            // label_AdvancedLowAshColorCastCompensation1
            //
            this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(14, 44);
            this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
            this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(139, 23);
            this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 197;
            this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1：";
            //
            // label_LowAshColorCastCompensation
            //
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(13, 18);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(139, 23);
            this.label_LowAshColorCastCompensation.TabIndex = 196;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿：";
            //
            // numericUpDown_RLowAshColorCastCompensation
            //
            this.numericUpDown_RLowAshColorCastCompensation.Location = new System.Drawing.Point(195, 13);
            this.numericUpDown_RLowAshColorCastCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RLowAshColorCastCompensation.Name = "numericUpDown_RLowAshColorCastCompensation";
            this.numericUpDown_RLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RLowAshColorCastCompensation.TabIndex = 202;
            //
            // numericUpDown_GLowAshColorCastCompensation
            //
            this.numericUpDown_GLowAshColorCastCompensation.Location = new System.Drawing.Point(324, 14);
            this.numericUpDown_GLowAshColorCastCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GLowAshColorCastCompensation.Name = "numericUpDown_GLowAshColorCastCompensation";
            this.numericUpDown_GLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GLowAshColorCastCompensation.TabIndex = 202;
            //
            // numericUpDown_BLowAshColorCastCompensation
            //
            this.numericUpDown_BLowAshColorCastCompensation.Location = new System.Drawing.Point(445, 13);
            this.numericUpDown_BLowAshColorCastCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BLowAshColorCastCompensation.Name = "numericUpDown_BLowAshColorCastCompensation";
            this.numericUpDown_BLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BLowAshColorCastCompensation.TabIndex = 202;
            //
            // label21
            //
            this.label21.AutoEllipsis = true;
            this.label21.Location = new System.Drawing.Point(531, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 23);
            this.label21.TabIndex = 198;
            this.label21.Text = "(0-15)";
            //
            // label26
            //
            this.label26.AutoEllipsis = true;
            this.label26.Location = new System.Drawing.Point(531, 45);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 23);
            this.label26.TabIndex = 198;
            this.label26.Text = "(0-31)";
            //
            // label28
            //
            this.label28.AutoEllipsis = true;
            this.label28.Location = new System.Drawing.Point(532, 73);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 23);
            this.label28.TabIndex = 198;
            this.label28.Text = "(0-7)";
            //
            // numericUpDown_BAdvancedRLowAshColorCastCompensation2
            //
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(446, 69);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            //
            // numericUpDown_BAdvancedRLowAshColorCastCompensation1
            //
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(445, 42);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // numericUpDown_GAdvancedRLowAshColorCastCompensation1
            //
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(325, 42);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // numericUpDown_GAdvancedRLowAshColorCastCompensation2
            //
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(326, 69);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            //
            // numericUpDown_RAdvancedRLowAshColorCastCompensation2
            //
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(197, 69);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation2";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.TabIndex = 202;
            //
            // numericUpDown_RAdvancedRLowAshColorCastCompensation1
            //
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(196, 42);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation1";
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
            this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.label_GradientCompensationOne);
            this.groupBox7.Controls.Add(this.label_GradientCompensation);
            this.groupBox7.Controls.Add(this.numericUpDown_RGradientCompensation);
            this.groupBox7.Controls.Add(this.numericUpDown_GGradientCompensation);
            this.groupBox7.Controls.Add(this.numericUpDown_BGradientCompensation);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.numericUpDown_BGradientCompensationOne);
            this.groupBox7.Controls.Add(this.numericUpDown_GGradientCompensationOne);
            this.groupBox7.Controls.Add(this.numericUpDown_RGradientCompensationOne);
            this.groupBox7.Location = new System.Drawing.Point(26, 370);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(657, 71);
            this.groupBox7.TabIndex = 203;
            this.groupBox7.TabStop = false;
            //
            // label_GradientCompensationOne
            //
            this.label_GradientCompensationOne.AutoEllipsis = true;
            this.label_GradientCompensationOne.Location = new System.Drawing.Point(14, 44);
            this.label_GradientCompensationOne.Name = "label_GradientCompensationOne";
            this.label_GradientCompensationOne.Size = new System.Drawing.Size(139, 23);
            this.label_GradientCompensationOne.TabIndex = 197;
            this.label_GradientCompensationOne.Text = "渐变补偿1：";
            //
            // label_GradientCompensation
            //
            this.label_GradientCompensation.AutoEllipsis = true;
            this.label_GradientCompensation.Location = new System.Drawing.Point(13, 18);
            this.label_GradientCompensation.Name = "label_GradientCompensation";
            this.label_GradientCompensation.Size = new System.Drawing.Size(139, 23);
            this.label_GradientCompensation.TabIndex = 196;
            this.label_GradientCompensation.Text = "渐变补偿：";
            //
            // numericUpDown_RGradientCompensation
            //
            this.numericUpDown_RGradientCompensation.Location = new System.Drawing.Point(195, 13);
            this.numericUpDown_RGradientCompensation.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RGradientCompensation.Name = "numericUpDown_RGradientCompensation";
            this.numericUpDown_RGradientCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RGradientCompensation.TabIndex = 202;
            //
            // numericUpDown_GGradientCompensation
            //
            this.numericUpDown_GGradientCompensation.Location = new System.Drawing.Point(324, 14);
            this.numericUpDown_GGradientCompensation.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GGradientCompensation.Name = "numericUpDown_GGradientCompensation";
            this.numericUpDown_GGradientCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GGradientCompensation.TabIndex = 202;
            //
            // numericUpDown_BGradientCompensation
            //
            this.numericUpDown_BGradientCompensation.Location = new System.Drawing.Point(445, 13);
            this.numericUpDown_BGradientCompensation.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BGradientCompensation.Name = "numericUpDown_BGradientCompensation";
            this.numericUpDown_BGradientCompensation.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BGradientCompensation.TabIndex = 202;
            //
            // label23
            //
            this.label23.AutoEllipsis = true;
            this.label23.Location = new System.Drawing.Point(531, 17);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 23);
            this.label23.TabIndex = 198;
            this.label23.Text = "(0-3)";
            //
            // label24
            //
            this.label24.AutoEllipsis = true;
            this.label24.Location = new System.Drawing.Point(531, 45);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 23);
            this.label24.TabIndex = 198;
            this.label24.Text = "(0-15)";
            //
            // numericUpDown_BGradientCompensationOne
            //
            this.numericUpDown_BGradientCompensationOne.Location = new System.Drawing.Point(445, 42);
            this.numericUpDown_BGradientCompensationOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BGradientCompensationOne.Name = "numericUpDown_BGradientCompensationOne";
            this.numericUpDown_BGradientCompensationOne.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BGradientCompensationOne.TabIndex = 202;
            this.numericUpDown_BGradientCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // numericUpDown_GGradientCompensationOne
            //
            this.numericUpDown_GGradientCompensationOne.Location = new System.Drawing.Point(325, 42);
            this.numericUpDown_GGradientCompensationOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GGradientCompensationOne.Name = "numericUpDown_GGradientCompensationOne";
            this.numericUpDown_GGradientCompensationOne.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GGradientCompensationOne.TabIndex = 202;
            this.numericUpDown_GGradientCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // numericUpDown_RGradientCompensationOne
            //
            this.numericUpDown_RGradientCompensationOne.Location = new System.Drawing.Point(196, 42);
            this.numericUpDown_RGradientCompensationOne.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RGradientCompensationOne.Name = "numericUpDown_RGradientCompensationOne";
            this.numericUpDown_RGradientCompensationOne.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RGradientCompensationOne.TabIndex = 202;
            this.numericUpDown_RGradientCompensationOne.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.label_DarkBlockCompensationThree);
            this.groupBox6.Controls.Add(this.label_DarkBlockCompensationTwo);
            this.groupBox6.Controls.Add(this.label_DarkBlockCompensationOne);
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
            this.groupBox6.Location = new System.Drawing.Point(29, 22);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(657, 105);
            this.groupBox6.TabIndex = 202;
            this.groupBox6.TabStop = false;
            //
            // label_DarkBlockCompensationThree
            //
            this.label_DarkBlockCompensationThree.AutoEllipsis = true;
            this.label_DarkBlockCompensationThree.Location = new System.Drawing.Point(15, 72);
            this.label_DarkBlockCompensationThree.Name = "label_DarkBlockCompensationThree";
            this.label_DarkBlockCompensationThree.Size = new System.Drawing.Size(123, 23);
            this.label_DarkBlockCompensationThree.TabIndex = 197;
            this.label_DarkBlockCompensationThree.Text = "暗块补偿3：";
            //
            // label_DarkBlockCompensationTwo
            //
            this.label_DarkBlockCompensationTwo.AutoEllipsis = true;
            this.label_DarkBlockCompensationTwo.Location = new System.Drawing.Point(14, 44);
            this.label_DarkBlockCompensationTwo.Name = "label_DarkBlockCompensationTwo";
            this.label_DarkBlockCompensationTwo.Size = new System.Drawing.Size(139, 23);
            this.label_DarkBlockCompensationTwo.TabIndex = 197;
            this.label_DarkBlockCompensationTwo.Text = "暗块补偿2：";
            //
            // label_DarkBlockCompensationOne
            //
            this.label_DarkBlockCompensationOne.AutoEllipsis = true;
            this.label_DarkBlockCompensationOne.Location = new System.Drawing.Point(13, 18);
            this.label_DarkBlockCompensationOne.Name = "label_DarkBlockCompensationOne";
            this.label_DarkBlockCompensationOne.Size = new System.Drawing.Size(139, 23);
            this.label_DarkBlockCompensationOne.TabIndex = 196;
            this.label_DarkBlockCompensationOne.Text = "暗块补偿1：";
            //
            // numericUpDown_RTextGhostElimination
            //
            this.numericUpDown_RTextGhostElimination.Location = new System.Drawing.Point(195, 13);
            this.numericUpDown_RTextGhostElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RTextGhostElimination.Name = "numericUpDown_RTextGhostElimination";
            this.numericUpDown_RTextGhostElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RTextGhostElimination.TabIndex = 202;
            //
            // numericUpDown_GTextGhostElimination
            //
            this.numericUpDown_GTextGhostElimination.Location = new System.Drawing.Point(324, 14);
            this.numericUpDown_GTextGhostElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GTextGhostElimination.Name = "numericUpDown_GTextGhostElimination";
            this.numericUpDown_GTextGhostElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GTextGhostElimination.TabIndex = 202;
            //
            // numericUpDown_BTextGhostElimination
            //
            this.numericUpDown_BTextGhostElimination.Location = new System.Drawing.Point(445, 13);
            this.numericUpDown_BTextGhostElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BTextGhostElimination.Name = "numericUpDown_BTextGhostElimination";
            this.numericUpDown_BTextGhostElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BTextGhostElimination.TabIndex = 202;
            //
            // label25
            //
            this.label25.AutoEllipsis = true;
            this.label25.Location = new System.Drawing.Point(531, 17);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 23);
            this.label25.TabIndex = 198;
            this.label25.Text = "(0-31)";
            //
            // label30
            //
            this.label30.AutoEllipsis = true;
            this.label30.Location = new System.Drawing.Point(531, 45);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(77, 23);
            this.label30.TabIndex = 198;
            this.label30.Text = "(0-31)";
            //
            // label35
            //
            this.label35.AutoEllipsis = true;
            this.label35.Location = new System.Drawing.Point(532, 73);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(77, 23);
            this.label35.TabIndex = 198;
            this.label35.Text = "(0-31)";
            //
            // numericUpDown_BFirstSweepBiasElimination
            //
            this.numericUpDown_BFirstSweepBiasElimination.Location = new System.Drawing.Point(446, 69);
            this.numericUpDown_BFirstSweepBiasElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BFirstSweepBiasElimination.Name = "numericUpDown_BFirstSweepBiasElimination";
            this.numericUpDown_BFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BFirstSweepBiasElimination.TabIndex = 202;
            //
            // numericUpDown_BCrossCouplingOptimization
            //
            this.numericUpDown_BCrossCouplingOptimization.Location = new System.Drawing.Point(445, 42);
            this.numericUpDown_BCrossCouplingOptimization.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BCrossCouplingOptimization.Name = "numericUpDown_BCrossCouplingOptimization";
            this.numericUpDown_BCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BCrossCouplingOptimization.TabIndex = 202;
            this.numericUpDown_BCrossCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // numericUpDown_GCrossCouplingOptimization
            //
            this.numericUpDown_GCrossCouplingOptimization.Location = new System.Drawing.Point(325, 42);
            this.numericUpDown_GCrossCouplingOptimization.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GCrossCouplingOptimization.Name = "numericUpDown_GCrossCouplingOptimization";
            this.numericUpDown_GCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GCrossCouplingOptimization.TabIndex = 202;
            this.numericUpDown_GCrossCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // numericUpDown_GFirstSweepBiasElimination
            //
            this.numericUpDown_GFirstSweepBiasElimination.Location = new System.Drawing.Point(326, 69);
            this.numericUpDown_GFirstSweepBiasElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GFirstSweepBiasElimination.Name = "numericUpDown_GFirstSweepBiasElimination";
            this.numericUpDown_GFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GFirstSweepBiasElimination.TabIndex = 202;
            //
            // numericUpDown_RFirstSweepBiasElimination
            //
            this.numericUpDown_RFirstSweepBiasElimination.Location = new System.Drawing.Point(197, 69);
            this.numericUpDown_RFirstSweepBiasElimination.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RFirstSweepBiasElimination.Name = "numericUpDown_RFirstSweepBiasElimination";
            this.numericUpDown_RFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RFirstSweepBiasElimination.TabIndex = 202;
            //
            // numericUpDown_RCrossCouplingOptimization
            //
            this.numericUpDown_RCrossCouplingOptimization.Location = new System.Drawing.Point(196, 42);
            this.numericUpDown_RCrossCouplingOptimization.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RCrossCouplingOptimization.Name = "numericUpDown_RCrossCouplingOptimization";
            this.numericUpDown_RCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RCrossCouplingOptimization.TabIndex = 202;
            this.numericUpDown_RCrossCouplingOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // numericUpDown_HGradualTransitionOptimization
            //
            this.numericUpDown_HGradualTransitionOptimization.Location = new System.Drawing.Point(276, 282);
            this.numericUpDown_HGradualTransitionOptimization.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_HGradualTransitionOptimization.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_HGradualTransitionOptimization.Name = "numericUpDown_HGradualTransitionOptimization";
            this.numericUpDown_HGradualTransitionOptimization.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_HGradualTransitionOptimization.TabIndex = 202;
            this.numericUpDown_HGradualTransitionOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_HGradualTransitionOptimization.Visible = false;
            //
            // numericUpDown_HBlankingTime
            //
            this.numericUpDown_HBlankingTime.Location = new System.Drawing.Point(276, 316);
            this.numericUpDown_HBlankingTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_HBlankingTime.Name = "numericUpDown_HBlankingTime";
            this.numericUpDown_HBlankingTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_HBlankingTime.TabIndex = 202;
            this.numericUpDown_HBlankingTime.Visible = false;
            //
            // label34
            //
            this.label34.AutoEllipsis = true;
            this.label34.Location = new System.Drawing.Point(193, 318);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 23);
            this.label34.TabIndex = 203;
            this.label34.Text = "时间（H）：";
            this.label34.Visible = false;
            //
            // label31
            //
            this.label31.AutoEllipsis = true;
            this.label31.Location = new System.Drawing.Point(193, 284);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 23);
            this.label31.TabIndex = 203;
            this.label31.Text = "时间（H）：";
            this.label31.Visible = false;
            //
            // label29
            //
            this.label29.AutoEllipsis = true;
            this.label29.Location = new System.Drawing.Point(407, 284);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 23);
            this.label29.TabIndex = 203;
            this.label29.Text = "（L）：";
            this.label29.Visible = false;
            //
            // label33
            //
            this.label33.AutoEllipsis = true;
            this.label33.Location = new System.Drawing.Point(407, 318);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 23);
            this.label33.TabIndex = 203;
            this.label33.Text = "（L）：";
            this.label33.Visible = false;
            //
            // label3
            //
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(550, 286);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 23);
            this.label3.TabIndex = 186;
            this.label3.Text = "(1-255级)";
            this.label3.Visible = false;
            //
            // label32
            //
            this.label32.AutoEllipsis = true;
            this.label32.Location = new System.Drawing.Point(550, 320);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(75, 23);
            this.label32.TabIndex = 186;
            this.label32.Text = "(1-255级)";
            this.label32.Visible = false;
            //
            // numericUpDown_LBlankingTime
            //
            this.numericUpDown_LBlankingTime.Location = new System.Drawing.Point(463, 317);
            this.numericUpDown_LBlankingTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LBlankingTime.Name = "numericUpDown_LBlankingTime";
            this.numericUpDown_LBlankingTime.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_LBlankingTime.TabIndex = 202;
            this.numericUpDown_LBlankingTime.Visible = false;
            //
            // numericUpDown_LGradualTransitionOptimization
            //
            this.numericUpDown_LGradualTransitionOptimization.Location = new System.Drawing.Point(463, 283);
            this.numericUpDown_LGradualTransitionOptimization.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_LGradualTransitionOptimization.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LGradualTransitionOptimization.Name = "numericUpDown_LGradualTransitionOptimization";
            this.numericUpDown_LGradualTransitionOptimization.Size = new System.Drawing.Size(78, 21);
            this.numericUpDown_LGradualTransitionOptimization.TabIndex = 202;
            this.numericUpDown_LGradualTransitionOptimization.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_LGradualTransitionOptimization.Visible = false;
            //
            // label_GradualTransitionOptimization
            //
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(63, 285);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(101, 23);
            this.label_GradualTransitionOptimization.TabIndex = 204;
            this.label_GradualTransitionOptimization.Text = "渐变过度优化：";
            this.label_GradualTransitionOptimization.Visible = false;
            //
            // checkBox_GradualTransitionOptimization
            //
            this.checkBox_GradualTransitionOptimization.AutoSize = true;
            this.checkBox_GradualTransitionOptimization.Checked = true;
            this.checkBox_GradualTransitionOptimization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GradualTransitionOptimization.Location = new System.Drawing.Point(46, 284);
            this.checkBox_GradualTransitionOptimization.Name = "checkBox_GradualTransitionOptimization";
            this.checkBox_GradualTransitionOptimization.Size = new System.Drawing.Size(78, 16);
            this.checkBox_GradualTransitionOptimization.TabIndex = 206;
            this.checkBox_GradualTransitionOptimization.Text = "checkBox1";
            this.checkBox_GradualTransitionOptimization.UseVisualStyleBackColor = true;
            this.checkBox_GradualTransitionOptimization.Visible = false;
            this.checkBox_GradualTransitionOptimization.CheckedChanged += new System.EventHandler(this.checkBox_IsOpenLowAshCompensation_CheckedChanged);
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
            this.groupBox2.Controls.Add(this.numericUpDown_blueFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.numericUpDown_greenFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.numericUpDown_redFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.checkBox_BGrayHorizontalStripesEliminateLow);
            this.groupBox2.Controls.Add(this.label_grade2);
            this.groupBox2.Controls.Add(this.checkBox_GGrayHorizontalStripesEliminateLow);
            this.groupBox2.Controls.Add(this.checkBox_RGrayHorizontalStripesEliminateLow);
            this.groupBox2.Controls.Add(this.label_GrayHorizontalStripesEliminateLow);
            this.groupBox2.Controls.Add(this.label_UnderEliminateGhosting);
            this.groupBox2.Controls.Add(this.numericUpDown_RUnderEliminateGhost);
            this.groupBox2.Controls.Add(this.comboBox_redFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.comboBox_blueFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.numericUpDown_GUnderEliminateGhost);
            this.groupBox2.Controls.Add(this.numericUpDown_BUnderEliminateGhost);
            this.groupBox2.Controls.Add(this.comboBox_greenFirstSweepDimFirst);
            this.groupBox2.Controls.Add(this.label_grade1);
            this.groupBox2.Controls.Add(this.label_FirstSweepDimElimination);
            this.groupBox2.Location = new System.Drawing.Point(29, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(657, 103);
            this.groupBox2.TabIndex = 197;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " ";
            //
            // numericUpDown_blueFirstSweepDimFirst
            //
            this.numericUpDown_blueFirstSweepDimFirst.Location = new System.Drawing.Point(444, 14);
            this.numericUpDown_blueFirstSweepDimFirst.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_blueFirstSweepDimFirst.Name = "numericUpDown_blueFirstSweepDimFirst";
            this.numericUpDown_blueFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_blueFirstSweepDimFirst.TabIndex = 203;
            //
            // numericUpDown_greenFirstSweepDimFirst
            //
            this.numericUpDown_greenFirstSweepDimFirst.Location = new System.Drawing.Point(326, 15);
            this.numericUpDown_greenFirstSweepDimFirst.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_greenFirstSweepDimFirst.Name = "numericUpDown_greenFirstSweepDimFirst";
            this.numericUpDown_greenFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_greenFirstSweepDimFirst.TabIndex = 204;
            //
            // numericUpDown_redFirstSweepDimFirst
            //
            this.numericUpDown_redFirstSweepDimFirst.Location = new System.Drawing.Point(196, 15);
            this.numericUpDown_redFirstSweepDimFirst.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_redFirstSweepDimFirst.Name = "numericUpDown_redFirstSweepDimFirst";
            this.numericUpDown_redFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_redFirstSweepDimFirst.TabIndex = 205;
            //
            // checkBox_BGrayHorizontalStripesEliminateLow
            //
            this.checkBox_BGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(445, 71);
            this.checkBox_BGrayHorizontalStripesEliminateLow.Name = "checkBox_BGrayHorizontalStripesEliminateLow";
            this.checkBox_BGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_BGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_BGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_BGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            //
            // label_grade2
            //
            this.label_grade2.AutoEllipsis = true;
            this.label_grade2.Location = new System.Drawing.Point(532, 48);
            this.label_grade2.Name = "label_grade2";
            this.label_grade2.Size = new System.Drawing.Size(77, 23);
            this.label_grade2.TabIndex = 198;
            this.label_grade2.Text = "(0-31)";
            //
            // checkBox_GGrayHorizontalStripesEliminateLow
            //
            this.checkBox_GGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(326, 71);
            this.checkBox_GGrayHorizontalStripesEliminateLow.Name = "checkBox_GGrayHorizontalStripesEliminateLow";
            this.checkBox_GGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_GGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_GGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_GGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            //
            // checkBox_RGrayHorizontalStripesEliminateLow
            //
            this.checkBox_RGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(196, 71);
            this.checkBox_RGrayHorizontalStripesEliminateLow.Name = "checkBox_RGrayHorizontalStripesEliminateLow";
            this.checkBox_RGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
            this.checkBox_RGrayHorizontalStripesEliminateLow.TabIndex = 198;
            this.checkBox_RGrayHorizontalStripesEliminateLow.Text = "开启";
            this.checkBox_RGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;
            //
            // label_GrayHorizontalStripesEliminateLow
            //
            this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(16, 71);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(139, 23);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 197;
            this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除：";
            //
            // label_UnderEliminateGhosting
            //
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(14, 43);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(139, 23);
            this.label_UnderEliminateGhosting.TabIndex = 196;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            //
            // numericUpDown_RUnderEliminateGhost
            //
            this.numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(196, 43);
            this.numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
            this.numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RUnderEliminateGhost.TabIndex = 202;
            this.numericUpDown_RUnderEliminateGhost.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // comboBox_redFirstSweepDimFirst
            //
            this.comboBox_redFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_redFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_redFirstSweepDimFirst.Location = new System.Drawing.Point(196, 16);
            this.comboBox_redFirstSweepDimFirst.Name = "comboBox_redFirstSweepDimFirst";
            this.comboBox_redFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_redFirstSweepDimFirst.TabIndex = 175;
            this.comboBox_redFirstSweepDimFirst.Visible = false;
            //
            // comboBox_blueFirstSweepDimFirst
            //
            this.comboBox_blueFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_blueFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_blueFirstSweepDimFirst.Location = new System.Drawing.Point(444, 14);
            this.comboBox_blueFirstSweepDimFirst.Name = "comboBox_blueFirstSweepDimFirst";
            this.comboBox_blueFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_blueFirstSweepDimFirst.TabIndex = 177;
            this.comboBox_blueFirstSweepDimFirst.Visible = false;
            //
            // numericUpDown_GUnderEliminateGhost
            //
            this.numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(325, 42);
            this.numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
            this.numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GUnderEliminateGhost.TabIndex = 202;
            //
            // numericUpDown_BUnderEliminateGhost
            //
            this.numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(445, 42);
            this.numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
            this.numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BUnderEliminateGhost.TabIndex = 202;
            //
            // comboBox_greenFirstSweepDimFirst
            //
            this.comboBox_greenFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_greenFirstSweepDimFirst.FormattingEnabled = true;
            this.comboBox_greenFirstSweepDimFirst.Location = new System.Drawing.Point(326, 16);
            this.comboBox_greenFirstSweepDimFirst.Name = "comboBox_greenFirstSweepDimFirst";
            this.comboBox_greenFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
            this.comboBox_greenFirstSweepDimFirst.TabIndex = 176;
            this.comboBox_greenFirstSweepDimFirst.Visible = false;
            //
            // label_grade1
            //
            this.label_grade1.AutoEllipsis = true;
            this.label_grade1.Location = new System.Drawing.Point(530, 17);
            this.label_grade1.Name = "label_grade1";
            this.label_grade1.Size = new System.Drawing.Size(77, 23);
            this.label_grade1.TabIndex = 198;
            this.label_grade1.Text = "(0-31)";
            //
            // label_FirstSweepDimElimination
            //
            this.label_FirstSweepDimElimination.AutoEllipsis = true;
            this.label_FirstSweepDimElimination.Location = new System.Drawing.Point(14, 17);
            this.label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
            this.label_FirstSweepDimElimination.Size = new System.Drawing.Size(162, 23);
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
            this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_AType.FlatAppearance.BorderSize = 0;
            this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_AType.Location = new System.Drawing.Point(145, 447);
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
            this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_BType.FlatAppearance.BorderSize = 0;
            this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_BType.Location = new System.Drawing.Point(254, 447);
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
            this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_CType.FlatAppearance.BorderSize = 0;
            this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_CType.Location = new System.Drawing.Point(363, 447);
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
            this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_DType.FlatAppearance.BorderSize = 0;
            this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_DType.Location = new System.Drawing.Point(472, 447);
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
            this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Flat;
            this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
            this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
            this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
            this.popButton_ManuallySet.Location = new System.Drawing.Point(581, 447);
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
            this.label_GammaAdjust.Location = new System.Drawing.Point(31, 452);
            this.label_GammaAdjust.Name = "label_GammaAdjust";
            this.label_GammaAdjust.Size = new System.Drawing.Size(108, 23);
            this.label_GammaAdjust.TabIndex = 174;
            this.label_GammaAdjust.Text = "伽马曲线修正";
            //
            // label_BlankingTime
            //
            this.label_BlankingTime.AutoEllipsis = true;
            this.label_BlankingTime.Location = new System.Drawing.Point(44, 315);
            this.label_BlankingTime.Name = "label_BlankingTime";
            this.label_BlankingTime.Size = new System.Drawing.Size(85, 23);
            this.label_BlankingTime.TabIndex = 204;
            this.label_BlankingTime.Text = "消影时间：";
            this.label_BlankingTime.Visible = false;
            //
            // groupBox_Gain
            //
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(14, 514);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(681, 139);
            this.groupBox_Gain.TabIndex = 102;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            this.groupBox_Gain.Visible = false;
            //
            // checkBox_GainSynchronous
            //
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            //
            // crystalButton_DefaultCurrent
            //
            this.crystalButton_DefaultCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(587, 105);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 37;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            //
            // label_BGainUnit
            //
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(661, 81);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            //
            // label_GGainUnit
            //
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(661, 53);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            //
            // label_RGainUnit
            //
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(661, 21);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            //
            // floatNumberTextbox_BlueGain
            //
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(611, 76);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            //
            // floatNumberTextbox_GreenGain
            //
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(610, 47);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            //
            // floatNumberTextbox_RedGain
            //
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(611, 19);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            //
            // label_BGain
            //
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label_GGain
            //
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 47);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label_RGain
            //
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 17);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // hScrollBar_BGain
            //
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 63;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(568, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            //
            // hScrollBar_GGain
            //
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 63;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(568, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            //
            // hScrollBar_RGain
            //
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(39, 17);
            this.hScrollBar_RGain.Maximum = 63;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(569, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            //
            // checkBox_Gain
            //
            this.checkBox_Gain.AutoSize = true;
            this.checkBox_Gain.Location = new System.Drawing.Point(15, 492);
            this.checkBox_Gain.Name = "checkBox_Gain";
            this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Gain.TabIndex = 104;
            this.checkBox_Gain.Text = "电流增益调节";
            this.checkBox_Gain.UseVisualStyleBackColor = true;
            this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);
            //
            // groupBox_SerCong
            //
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.groupBox5);
            this.groupBox_SerCong.Location = new System.Drawing.Point(15, 514);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(686, 139);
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
            this.label_Prompt.Size = new System.Drawing.Size(296, 20);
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
            this.checkBox_SetConfig.CheckedChanged += new System.EventHandler(this.checkBox_SetConfig_CheckedChanged);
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
            this.groupBox5.Size = new System.Drawing.Size(667, 74);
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
            this.numericUpDown_RDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RDislodgeBadPointsGrade.Name = "numericUpDown_RDislodgeBadPointsGrade";
            this.numericUpDown_RDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_RDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // numericUpDown_GDislodgeBadPointsGrade
            //
            this.numericUpDown_GDislodgeBadPointsGrade.Location = new System.Drawing.Point(341, 40);
            this.numericUpDown_GDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_GDislodgeBadPointsGrade.Name = "numericUpDown_GDislodgeBadPointsGrade";
            this.numericUpDown_GDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_GDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.numericUpDown_BDislodgeBadPointsGrade.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_BDislodgeBadPointsGrade.Name = "numericUpDown_BDislodgeBadPointsGrade";
            this.numericUpDown_BDislodgeBadPointsGrade.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BDislodgeBadPointsGrade.TabIndex = 202;
            this.numericUpDown_BDislodgeBadPointsGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(605, 660);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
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
            this.crystalButton_expert.Location = new System.Drawing.Point(14, 657);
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
            this.checkBox_AutoRester.Location = new System.Drawing.Point(229, 663);
            this.checkBox_AutoRester.Name = "checkBox_AutoRester";
            this.checkBox_AutoRester.Size = new System.Drawing.Size(96, 22);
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
            this.crystalButton_AutoResterSet.Location = new System.Drawing.Point(352, 660);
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
            this.crystalButton_Rester.Location = new System.Drawing.Point(443, 660);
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
            this.panel_expert.Location = new System.Drawing.Point(5, 6);
            this.panel_expert.Name = "panel_expert";
            this.panel_expert.Size = new System.Drawing.Size(703, 648);
            this.panel_expert.TabIndex = 184;
            //
            // dataGridView_RegistorList
            //
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(6, 2);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(692, 633);
            this.dataGridView_RegistorList.TabIndex = 2;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            //
            // UC_MBI5754Extend
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_expert);
            this.Controls.Add(this.checkBox_AutoRester);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.crystalButton_AutoResterSet);
            this.Controls.Add(this.crystalButton_Rester);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.crystalButton_expert);
            this.Controls.Add(this.checkBox_Gain);
            this.Controls.Add(this.groupBox_SerCong);
            this.Controls.Add(this.panel1);
            this.Name = "UC_MBI5754Extend";
            this.Size = new System.Drawing.Size(713, 702);
            this.Load += new System.EventHandler(this.UC_MBI5754Extend_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGradientCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGradientCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGradientCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BGradientCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GGradientCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RGradientCompensationOne)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HGradualTransitionOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LGradualTransitionOptimization)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstSweepDimFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox_SerCong.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).EndInit();
            this.panel_expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

#if UC_MBI5754EXTEND_FIELD_COPY // UC_MBI5754Extend.cs declares the same 139 controls again (and components, with the PopButtons typed Nova.Control.Button); its copy is built
        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.ComboBox comboBox_greenFirstSweepDimFirst;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;

        private System.Windows.Forms.Label label_grade1;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.ComboBox comboBox_redFirstSweepDimFirst;
        private System.Windows.Forms.ComboBox comboBox_blueFirstSweepDimFirst;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowAshColorCastCompensation;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numericUpDown_RUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_GUnderEliminateGhost;
        private System.Windows.Forms.NumericUpDown numericUpDown_BUnderEliminateGhost;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDown_BFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCrossCouplingOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RFirstSweepBiasElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCrossCouplingOptimization;
        private System.Windows.Forms.Label label28;

        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.Label label_reduceHigh;
        private System.Windows.Forms.CheckBox checkBox_GUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_RUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.Label label_UnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_BUnderEliminateGhostingEnhancedMode;
        private System.Windows.Forms.CheckBox checkBox_MutiRate;
        private System.Windows.Forms.CheckBox checkBox_EnDoubleRefresh;
        private System.Windows.Forms.Label label_LowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_BLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_GLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_RLowAshEnhanceUniformity;
        private System.Windows.Forms.CheckBox checkBox_GradualTransitionOptimizationSwitch;
        private Nova.Control.CrystalButton crystalButton_SetTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_HGradualTransitionOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_HBlankingTime;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numericUpDown_LBlankingTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_LGradualTransitionOptimization;
        private System.Windows.Forms.Label label_GradualTransitionOptimization;
        private System.Windows.Forms.CheckBox checkBox_GradualTransitionOptimization;
        private System.Windows.Forms.CheckBox checkBox_BGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_grade2;
        private System.Windows.Forms.NumericUpDown numericUpDown_blueFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_greenFirstSweepDimFirst;
        private System.Windows.Forms.NumericUpDown numericUpDown_redFirstSweepDimFirst;
        private System.Windows.Forms.CheckBox checkBox_GGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_RGrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation3;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_BAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation2;
        private System.Windows.Forms.NumericUpDown numericUpDown_RAdvancedRLowAshColorCastCompensation1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label_GradientCompensationOne;
        private System.Windows.Forms.Label label_GradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradientCompensation;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDown_BGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GGradientCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RGradientCompensationOne;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTextGhostElimination;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTextGhostElimination;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_BlankingTime;
        private System.Windows.Forms.Label label37;

        private Label label_Prompt;

        private Panel panel_expert;
        private DataGridView dataGridView_RegistorList;
        private Label label_GammaAdjust;
        private Control.Button.PopButton popButton_ManuallySet;
        private Control.Button.PopButton popButton_DType;
        private Control.Button.PopButton popButton_CType;
        private Control.Button.PopButton popButton_BType;
        private Control.Button.PopButton popButton_AType;
        private GroupBox groupBox_Gain;
        private Label label_BGainUnit;
        private Label label_GGainUnit;
        private Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private CheckBox checkBox_Gain;
        private GroupBox groupBox_SerCong;
        private CheckBox checkBox_SetConfig;
        private NumericUpDown numericUpDown_RDislodgeBadPointsGrade;
        private NumericUpDown numericUpDown_GDislodgeBadPointsGrade;
        private NumericUpDown numericUpDown_BDislodgeBadPointsGrade;
        private Label label_SwapErrorPoint;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private Label label_chainRed;
        private Label label_chainGreen;
        private Label label_chainBue;
        private GroupBox groupBox5;
        private CheckBox checkBox_GainSynchronous;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private Nova.Control.CrystalButton crystalButton_expert;
        private CheckBox checkBox_AutoRester;
        private Nova.Control.CrystalButton crystalButton_AutoResterSet;
        private Nova.Control.CrystalButton crystalButton_Rester;
#endif

    }
}
