namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
  public partial class UC_MBI5253BExtend:System.Windows.Forms.UserControl
  {
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MBI5253BExtend));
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
      this.panel_expert = new System.Windows.Forms.Panel();
      this.label18 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label16 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.textBox_GsevenhightByte = new System.Windows.Forms.TextBox();
      this.textBox_BsevenlowByte = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.textBox_GsevenlowByte = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.textBox_RsevenhightByte = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.textBox_RsevenlowByte = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.textBox_BsevenhightByte = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox_FourReg = new System.Windows.Forms.GroupBox();
      this.label_FourBlue = new System.Windows.Forms.Label();
      this.label_FourGreen = new System.Windows.Forms.Label();
      this.label_FortyTwoRed = new System.Windows.Forms.Label();
      this.textBox_SecondGroupHigh = new System.Windows.Forms.TextBox();
      this.textBox_ThirdGroupLow = new System.Windows.Forms.TextBox();
      this.label_GlowBytes = new System.Windows.Forms.Label();
      this.textBox_SecondGroupLow = new System.Windows.Forms.TextBox();
      this.label_GhightBytes = new System.Windows.Forms.Label();
      this.textBox_FirstGroupHigh = new System.Windows.Forms.TextBox();
      this.label_ThirdGroup = new System.Windows.Forms.Label();
      this.textBox_FirstGroupLow = new System.Windows.Forms.TextBox();
      this.label_SecondGroup = new System.Windows.Forms.Label();
      this.label_FirstGroup = new System.Windows.Forms.Label();
      this.textBox_ThirdGroupHigh = new System.Windows.Forms.TextBox();
      this.numericUpDown_LowAshCompensationTwo = new System.Windows.Forms.NumericUpDown();
      this.groupBox_Six = new System.Windows.Forms.GroupBox();
      this.textBox_GsixhightByte = new System.Windows.Forms.TextBox();
      this.textBox_BsixlowByte = new System.Windows.Forms.TextBox();
      this.label_sixlowByte = new System.Windows.Forms.Label();
      this.textBox_GsixlowByte = new System.Windows.Forms.TextBox();
      this.label_sixhightByte = new System.Windows.Forms.Label();
      this.textBox_RsixhightByte = new System.Windows.Forms.TextBox();
      this.label_blueBlue = new System.Windows.Forms.Label();
      this.textBox_RsixlowByte = new System.Windows.Forms.TextBox();
      this.label_sixGreen = new System.Windows.Forms.Label();
      this.label_sixRed = new System.Windows.Forms.Label();
      this.textBox_BsixhightByte = new System.Windows.Forms.TextBox();
      this.label_LowAshCompensationTwo = new System.Windows.Forms.Label();
      this.checkBox_IsOpenLowAshCompensation = new System.Windows.Forms.CheckBox();
      this.groupBox_third = new System.Windows.Forms.GroupBox();
      this.textBox_GthirdhightByte = new System.Windows.Forms.TextBox();
      this.textBox_BthirdLowByte = new System.Windows.Forms.TextBox();
      this.label_thirdlowByte = new System.Windows.Forms.Label();
      this.textBox_GthirdLowByte = new System.Windows.Forms.TextBox();
      this.label_thirdhightByte = new System.Windows.Forms.Label();
      this.textBox_RthirdhightByte = new System.Windows.Forms.TextBox();
      this.label_thirdBlue = new System.Windows.Forms.Label();
      this.textBox_RthirdlowByte = new System.Windows.Forms.TextBox();
      this.label_thirdGreen = new System.Windows.Forms.Label();
      this.label_thirdRed = new System.Windows.Forms.Label();
      this.textBox_BthirdhightByte = new System.Windows.Forms.TextBox();
      this.groupBox_Five = new System.Windows.Forms.GroupBox();
      this.textBox_GfivehightByte = new System.Windows.Forms.TextBox();
      this.textBox_BfivelowByte = new System.Windows.Forms.TextBox();
      this.label_fivelowByte = new System.Windows.Forms.Label();
      this.textBox_GfivelowByte = new System.Windows.Forms.TextBox();
      this.label_fivehightByte = new System.Windows.Forms.Label();
      this.textBox_RfivehightByte = new System.Windows.Forms.TextBox();
      this.label_fiveBlue = new System.Windows.Forms.Label();
      this.textBox_RfivelowByte = new System.Windows.Forms.TextBox();
      this.label_fiveGreen = new System.Windows.Forms.Label();
      this.label_fiveRed = new System.Windows.Forms.Label();
      this.textBox_BfivehightByte = new System.Windows.Forms.TextBox();
      this.numericUpDown_LowAshCompensationTwo5253 = new System.Windows.Forms.NumericUpDown();
      this.label_LowAshCompensationOne = new System.Windows.Forms.Label();
      this.groupBox_Second = new System.Windows.Forms.GroupBox();
      this.textBox_greenHighRegs = new System.Windows.Forms.TextBox();
      this.textBox_blueLowRegs = new System.Windows.Forms.TextBox();
      this.label_lowBytes = new System.Windows.Forms.Label();
      this.textBox_greenLowRegs = new System.Windows.Forms.TextBox();
      this.label_hightBytes = new System.Windows.Forms.Label();
      this.textBox_redHighRegs = new System.Windows.Forms.TextBox();
      this.label_blues = new System.Windows.Forms.Label();
      this.textBox_redLowRegs = new System.Windows.Forms.TextBox();
      this.label_greens = new System.Windows.Forms.Label();
      this.label_reds = new System.Windows.Forms.Label();
      this.textBox_blueHighRegs = new System.Windows.Forms.TextBox();
      this.numericUpDown_LowAshCompensationOne = new System.Windows.Forms.NumericUpDown();
      this.groupBox_first = new System.Windows.Forms.GroupBox();
      this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
      this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
      this.label_lowByte = new System.Windows.Forms.Label();
      this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
      this.label_hightByte = new System.Windows.Forms.Label();
      this.textBox_redHighReg = new System.Windows.Forms.TextBox();
      this.label_blue = new System.Windows.Forms.Label();
      this.textBox_redLowReg = new System.Windows.Forms.TextBox();
      this.label_green = new System.Windows.Forms.Label();
      this.label_red = new System.Windows.Forms.Label();
      this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.numericUpDown_LowAshCompensationOne5253 = new System.Windows.Forms.NumericUpDown();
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
      this.crystalButton_SewndData = new Nova.Control.CrystalButton();
      this.crystalButton_expert = new Nova.Control.CrystalButton();
      this.checkBox_AutoRester = new System.Windows.Forms.CheckBox();
      this.crystalButton_AutoResterSet = new Nova.Control.CrystalButton();
      this.crystalButton_Rester = new Nova.Control.CrystalButton();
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
      this.groupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstSweepDimFirst)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstSweepDimFirst)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstSweepDimFirst)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RUnderEliminateGhost)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GUnderEliminateGhost)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BUnderEliminateGhost)).BeginInit();
      this.groupBox3.SuspendLayout();
      this.panel_expert.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBox_FourReg.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).BeginInit();
      this.groupBox_Six.SuspendLayout();
      this.groupBox_third.SuspendLayout();
      this.groupBox_Five.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).BeginInit();
      this.groupBox_Second.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).BeginInit();
      this.groupBox_first.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).BeginInit();
      this.groupBox_SerCong.SuspendLayout();
      this.groupBox5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).BeginInit();
      this.groupBox_Gain.SuspendLayout();
      this.SuspendLayout();

      this.panel1.Controls.Add(this.groupBox4);
      this.panel1.Controls.Add(this.groupBox7);
      this.panel1.Controls.Add(this.groupBox6);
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
      this.panel1.Location = new System.Drawing.Point(7, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(703, 441);
      this.panel1.TabIndex = 0;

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
      this.groupBox4.Location = new System.Drawing.Point(29, 212);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(657, 114);
      this.groupBox4.TabIndex = 201;
      this.groupBox4.TabStop = false;

      this.label_AdvancedLowAshColorCastCompensation3.AutoEllipsis = true;
      this.label_AdvancedLowAshColorCastCompensation3.Location = new System.Drawing.Point(15, 92);
      this.label_AdvancedLowAshColorCastCompensation3.Name = "label_AdvancedLowAshColorCastCompensation3";
      this.label_AdvancedLowAshColorCastCompensation3.Size = new System.Drawing.Size(139, 18);
      this.label_AdvancedLowAshColorCastCompensation3.TabIndex = 203;
      this.label_AdvancedLowAshColorCastCompensation3.Text = "进阶低灰偏色补偿3：";

      this.label27.AutoEllipsis = true;
      this.label27.Location = new System.Drawing.Point(532, 96);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(77, 23);
      this.label27.TabIndex = 204;
      this.label27.Text = "(0-31)";

      this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(446, 91);
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation3";
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation3.TabIndex = 205;

      this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(326, 91);
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation3";
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation3.TabIndex = 206;

      this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Location = new System.Drawing.Point(197, 91);
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation3";
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation3.TabIndex = 207;

      this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
      this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(15, 68);
      this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
      this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(139, 15);
      this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 197;
      this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2：";

      this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
      this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(14, 42);
      this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
      this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(139, 18);
      this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 197;
      this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1：";

      this.label_LowAshColorCastCompensation.AutoEllipsis = true;
      this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(16, 17);
      this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
      this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(139, 23);
      this.label_LowAshColorCastCompensation.TabIndex = 196;
      this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿：";

      this.numericUpDown_RLowAshColorCastCompensation.Location = new System.Drawing.Point(195, 13);
      this.numericUpDown_RLowAshColorCastCompensation.Maximum = new decimal(new int[] {
      15,
      0,
      0,
      0});
      this.numericUpDown_RLowAshColorCastCompensation.Name = "numericUpDown_RLowAshColorCastCompensation";
      this.numericUpDown_RLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RLowAshColorCastCompensation.TabIndex = 202;

      this.numericUpDown_GLowAshColorCastCompensation.Location = new System.Drawing.Point(324, 14);
      this.numericUpDown_GLowAshColorCastCompensation.Maximum = new decimal(new int[] {
      15,
      0,
      0,
      0});
      this.numericUpDown_GLowAshColorCastCompensation.Name = "numericUpDown_GLowAshColorCastCompensation";
      this.numericUpDown_GLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GLowAshColorCastCompensation.TabIndex = 202;

      this.numericUpDown_BLowAshColorCastCompensation.Location = new System.Drawing.Point(445, 13);
      this.numericUpDown_BLowAshColorCastCompensation.Maximum = new decimal(new int[] {
      15,
      0,
      0,
      0});
      this.numericUpDown_BLowAshColorCastCompensation.Name = "numericUpDown_BLowAshColorCastCompensation";
      this.numericUpDown_BLowAshColorCastCompensation.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BLowAshColorCastCompensation.TabIndex = 202;

      this.label21.AutoEllipsis = true;
      this.label21.Location = new System.Drawing.Point(531, 17);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(77, 18);
      this.label21.TabIndex = 198;
      this.label21.Text = "(0-15)";

      this.label26.AutoEllipsis = true;
      this.label26.Location = new System.Drawing.Point(531, 42);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(77, 23);
      this.label26.TabIndex = 198;
      this.label26.Text = "(0-31)";

      this.label28.AutoEllipsis = true;
      this.label28.Location = new System.Drawing.Point(532, 70);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(77, 23);
      this.label28.TabIndex = 198;
      this.label28.Text = "(0-7)";

      this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(446, 66);
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
      7,
      0,
      0,
      0});
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation2";
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation2.TabIndex = 202;

      this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(445, 39);
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_BAdvancedRLowAshColorCastCompensation1";
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
      this.numericUpDown_BAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

      this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(325, 39);
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation1";
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

      this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(326, 66);
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
      7,
      0,
      0,
      0});
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_GAdvancedRLowAshColorCastCompensation2";
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GAdvancedRLowAshColorCastCompensation2.TabIndex = 202;

      this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Location = new System.Drawing.Point(197, 66);
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Maximum = new decimal(new int[] {
      7,
      0,
      0,
      0});
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation2";
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation2.TabIndex = 202;

      this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Location = new System.Drawing.Point(196, 39);
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Name = "numericUpDown_RAdvancedRLowAshColorCastCompensation1";
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.TabIndex = 202;
      this.numericUpDown_RAdvancedRLowAshColorCastCompensation1.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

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
      this.groupBox7.Location = new System.Drawing.Point(27, 327);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.Size = new System.Drawing.Size(657, 71);
      this.groupBox7.TabIndex = 203;
      this.groupBox7.TabStop = false;

      this.label_GradientCompensationOne.AutoEllipsis = true;
      this.label_GradientCompensationOne.Location = new System.Drawing.Point(19, 42);
      this.label_GradientCompensationOne.Name = "label_GradientCompensationOne";
      this.label_GradientCompensationOne.Size = new System.Drawing.Size(139, 20);
      this.label_GradientCompensationOne.TabIndex = 197;
      this.label_GradientCompensationOne.Text = "渐变补偿1：";

      this.label_GradientCompensation.AutoEllipsis = true;
      this.label_GradientCompensation.Location = new System.Drawing.Point(18, 17);
      this.label_GradientCompensation.Name = "label_GradientCompensation";
      this.label_GradientCompensation.Size = new System.Drawing.Size(139, 19);
      this.label_GradientCompensation.TabIndex = 196;
      this.label_GradientCompensation.Text = "渐变补偿：";

      this.numericUpDown_RGradientCompensation.Location = new System.Drawing.Point(195, 13);
      this.numericUpDown_RGradientCompensation.Maximum = new decimal(new int[] {
      3,
      0,
      0,
      0});
      this.numericUpDown_RGradientCompensation.Name = "numericUpDown_RGradientCompensation";
      this.numericUpDown_RGradientCompensation.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RGradientCompensation.TabIndex = 202;

      this.numericUpDown_GGradientCompensation.Location = new System.Drawing.Point(324, 14);
      this.numericUpDown_GGradientCompensation.Maximum = new decimal(new int[] {
      3,
      0,
      0,
      0});
      this.numericUpDown_GGradientCompensation.Name = "numericUpDown_GGradientCompensation";
      this.numericUpDown_GGradientCompensation.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GGradientCompensation.TabIndex = 202;

      this.numericUpDown_BGradientCompensation.Location = new System.Drawing.Point(445, 13);
      this.numericUpDown_BGradientCompensation.Maximum = new decimal(new int[] {
      3,
      0,
      0,
      0});
      this.numericUpDown_BGradientCompensation.Name = "numericUpDown_BGradientCompensation";
      this.numericUpDown_BGradientCompensation.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BGradientCompensation.TabIndex = 202;

      this.label23.AutoEllipsis = true;
      this.label23.Location = new System.Drawing.Point(531, 17);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(77, 23);
      this.label23.TabIndex = 198;
      this.label23.Text = "(0-3)";

      this.label24.AutoEllipsis = true;
      this.label24.Location = new System.Drawing.Point(531, 45);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(77, 23);
      this.label24.TabIndex = 198;
      this.label24.Text = "(0-15)";

      this.numericUpDown_BGradientCompensationOne.Location = new System.Drawing.Point(445, 42);
      this.numericUpDown_BGradientCompensationOne.Maximum = new decimal(new int[] {
      15,
      0,
      0,
      0});
      this.numericUpDown_BGradientCompensationOne.Name = "numericUpDown_BGradientCompensationOne";
      this.numericUpDown_BGradientCompensationOne.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BGradientCompensationOne.TabIndex = 202;
      this.numericUpDown_BGradientCompensationOne.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

      this.numericUpDown_GGradientCompensationOne.Location = new System.Drawing.Point(325, 42);
      this.numericUpDown_GGradientCompensationOne.Maximum = new decimal(new int[] {
      15,
      0,
      0,
      0});
      this.numericUpDown_GGradientCompensationOne.Name = "numericUpDown_GGradientCompensationOne";
      this.numericUpDown_GGradientCompensationOne.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GGradientCompensationOne.TabIndex = 202;
      this.numericUpDown_GGradientCompensationOne.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

      this.numericUpDown_RGradientCompensationOne.Location = new System.Drawing.Point(196, 42);
      this.numericUpDown_RGradientCompensationOne.Maximum = new decimal(new int[] {
      15,
      0,
      0,
      0});
      this.numericUpDown_RGradientCompensationOne.Name = "numericUpDown_RGradientCompensationOne";
      this.numericUpDown_RGradientCompensationOne.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RGradientCompensationOne.TabIndex = 202;
      this.numericUpDown_RGradientCompensationOne.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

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
      this.groupBox6.Location = new System.Drawing.Point(27, 21);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new System.Drawing.Size(659, 89);
      this.groupBox6.TabIndex = 202;
      this.groupBox6.TabStop = false;

      this.label_DarkBlockCompensationThree.AutoEllipsis = true;
      this.label_DarkBlockCompensationThree.Location = new System.Drawing.Point(21, 63);
      this.label_DarkBlockCompensationThree.Name = "label_DarkBlockCompensationThree";
      this.label_DarkBlockCompensationThree.Size = new System.Drawing.Size(123, 19);
      this.label_DarkBlockCompensationThree.TabIndex = 197;
      this.label_DarkBlockCompensationThree.Text = "暗块补偿3：";

      this.label_DarkBlockCompensationTwo.AutoEllipsis = true;
      this.label_DarkBlockCompensationTwo.Location = new System.Drawing.Point(20, 41);
      this.label_DarkBlockCompensationTwo.Name = "label_DarkBlockCompensationTwo";
      this.label_DarkBlockCompensationTwo.Size = new System.Drawing.Size(139, 23);
      this.label_DarkBlockCompensationTwo.TabIndex = 197;
      this.label_DarkBlockCompensationTwo.Text = "暗块补偿2：";

      this.label_DarkBlockCompensationOne.AutoEllipsis = true;
      this.label_DarkBlockCompensationOne.Location = new System.Drawing.Point(19, 17);
      this.label_DarkBlockCompensationOne.Name = "label_DarkBlockCompensationOne";
      this.label_DarkBlockCompensationOne.Size = new System.Drawing.Size(139, 15);
      this.label_DarkBlockCompensationOne.TabIndex = 196;
      this.label_DarkBlockCompensationOne.Text = "暗块补偿1：";

      this.numericUpDown_RTextGhostElimination.Location = new System.Drawing.Point(195, 12);
      this.numericUpDown_RTextGhostElimination.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_RTextGhostElimination.Name = "numericUpDown_RTextGhostElimination";
      this.numericUpDown_RTextGhostElimination.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RTextGhostElimination.TabIndex = 202;

      this.numericUpDown_GTextGhostElimination.Location = new System.Drawing.Point(324, 12);
      this.numericUpDown_GTextGhostElimination.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_GTextGhostElimination.Name = "numericUpDown_GTextGhostElimination";
      this.numericUpDown_GTextGhostElimination.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GTextGhostElimination.TabIndex = 202;

      this.numericUpDown_BTextGhostElimination.Location = new System.Drawing.Point(445, 11);
      this.numericUpDown_BTextGhostElimination.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_BTextGhostElimination.Name = "numericUpDown_BTextGhostElimination";
      this.numericUpDown_BTextGhostElimination.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BTextGhostElimination.TabIndex = 202;

      this.label25.AutoEllipsis = true;
      this.label25.Location = new System.Drawing.Point(531, 17);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(77, 23);
      this.label25.TabIndex = 198;
      this.label25.Text = "(0-31)";

      this.label30.AutoEllipsis = true;
      this.label30.Location = new System.Drawing.Point(531, 40);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(77, 19);
      this.label30.TabIndex = 198;
      this.label30.Text = "(0-31)";

      this.label35.AutoEllipsis = true;
      this.label35.Location = new System.Drawing.Point(532, 65);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(77, 20);
      this.label35.TabIndex = 198;
      this.label35.Text = "(0-31)";

      this.numericUpDown_BFirstSweepBiasElimination.Location = new System.Drawing.Point(446, 64);
      this.numericUpDown_BFirstSweepBiasElimination.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_BFirstSweepBiasElimination.Name = "numericUpDown_BFirstSweepBiasElimination";
      this.numericUpDown_BFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BFirstSweepBiasElimination.TabIndex = 202;

      this.numericUpDown_BCrossCouplingOptimization.Location = new System.Drawing.Point(445, 37);
      this.numericUpDown_BCrossCouplingOptimization.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_BCrossCouplingOptimization.Name = "numericUpDown_BCrossCouplingOptimization";
      this.numericUpDown_BCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BCrossCouplingOptimization.TabIndex = 202;
      this.numericUpDown_BCrossCouplingOptimization.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

      this.numericUpDown_GCrossCouplingOptimization.Location = new System.Drawing.Point(325, 38);
      this.numericUpDown_GCrossCouplingOptimization.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_GCrossCouplingOptimization.Name = "numericUpDown_GCrossCouplingOptimization";
      this.numericUpDown_GCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GCrossCouplingOptimization.TabIndex = 202;
      this.numericUpDown_GCrossCouplingOptimization.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

      this.numericUpDown_GFirstSweepBiasElimination.Location = new System.Drawing.Point(326, 64);
      this.numericUpDown_GFirstSweepBiasElimination.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_GFirstSweepBiasElimination.Name = "numericUpDown_GFirstSweepBiasElimination";
      this.numericUpDown_GFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GFirstSweepBiasElimination.TabIndex = 202;

      this.numericUpDown_RFirstSweepBiasElimination.Location = new System.Drawing.Point(197, 64);
      this.numericUpDown_RFirstSweepBiasElimination.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_RFirstSweepBiasElimination.Name = "numericUpDown_RFirstSweepBiasElimination";
      this.numericUpDown_RFirstSweepBiasElimination.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RFirstSweepBiasElimination.TabIndex = 202;

      this.numericUpDown_RCrossCouplingOptimization.Location = new System.Drawing.Point(196, 38);
      this.numericUpDown_RCrossCouplingOptimization.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_RCrossCouplingOptimization.Name = "numericUpDown_RCrossCouplingOptimization";
      this.numericUpDown_RCrossCouplingOptimization.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RCrossCouplingOptimization.TabIndex = 202;
      this.numericUpDown_RCrossCouplingOptimization.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

      this.label_redChip.AutoEllipsis = true;
      this.label_redChip.Location = new System.Drawing.Point(225, 2);
      this.label_redChip.Name = "label_redChip";
      this.label_redChip.Size = new System.Drawing.Size(93, 20);
      this.label_redChip.TabIndex = 146;
      this.label_redChip.Text = "红芯片";
      this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label_greenChip.AutoEllipsis = true;
      this.label_greenChip.Location = new System.Drawing.Point(339, 2);
      this.label_greenChip.Name = "label_greenChip";
      this.label_greenChip.Size = new System.Drawing.Size(93, 20);
      this.label_greenChip.TabIndex = 147;
      this.label_greenChip.Text = "绿芯片";
      this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label_blueChip.AutoEllipsis = true;
      this.label_blueChip.Location = new System.Drawing.Point(471, 2);
      this.label_blueChip.Name = "label_blueChip";
      this.label_blueChip.Size = new System.Drawing.Size(93, 20);
      this.label_blueChip.TabIndex = 148;
      this.label_blueChip.Text = "蓝芯片";
      this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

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
      this.groupBox2.Location = new System.Drawing.Point(29, 112);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(657, 95);
      this.groupBox2.TabIndex = 197;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = " ";

      this.numericUpDown_blueFirstSweepDimFirst.Location = new System.Drawing.Point(444, 15);
      this.numericUpDown_blueFirstSweepDimFirst.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_blueFirstSweepDimFirst.Name = "numericUpDown_blueFirstSweepDimFirst";
      this.numericUpDown_blueFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_blueFirstSweepDimFirst.TabIndex = 203;

      this.numericUpDown_greenFirstSweepDimFirst.Location = new System.Drawing.Point(325, 15);
      this.numericUpDown_greenFirstSweepDimFirst.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_greenFirstSweepDimFirst.Name = "numericUpDown_greenFirstSweepDimFirst";
      this.numericUpDown_greenFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_greenFirstSweepDimFirst.TabIndex = 204;

      this.numericUpDown_redFirstSweepDimFirst.Location = new System.Drawing.Point(196, 13);
      this.numericUpDown_redFirstSweepDimFirst.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_redFirstSweepDimFirst.Name = "numericUpDown_redFirstSweepDimFirst";
      this.numericUpDown_redFirstSweepDimFirst.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_redFirstSweepDimFirst.TabIndex = 205;

      this.checkBox_BGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
      this.checkBox_BGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(445, 66);
      this.checkBox_BGrayHorizontalStripesEliminateLow.Name = "checkBox_BGrayHorizontalStripesEliminateLow";
      this.checkBox_BGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
      this.checkBox_BGrayHorizontalStripesEliminateLow.TabIndex = 198;
      this.checkBox_BGrayHorizontalStripesEliminateLow.Text = "开启";
      this.checkBox_BGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;

      this.label_grade2.AutoEllipsis = true;
      this.label_grade2.Location = new System.Drawing.Point(532, 48);
      this.label_grade2.Name = "label_grade2";
      this.label_grade2.Size = new System.Drawing.Size(77, 23);
      this.label_grade2.TabIndex = 198;
      this.label_grade2.Text = "(0-31)";

      this.checkBox_GGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
      this.checkBox_GGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(326, 68);
      this.checkBox_GGrayHorizontalStripesEliminateLow.Name = "checkBox_GGrayHorizontalStripesEliminateLow";
      this.checkBox_GGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 23);
      this.checkBox_GGrayHorizontalStripesEliminateLow.TabIndex = 198;
      this.checkBox_GGrayHorizontalStripesEliminateLow.Text = "开启";
      this.checkBox_GGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;

      this.checkBox_RGrayHorizontalStripesEliminateLow.AutoEllipsis = true;
      this.checkBox_RGrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(196, 67);
      this.checkBox_RGrayHorizontalStripesEliminateLow.Name = "checkBox_RGrayHorizontalStripesEliminateLow";
      this.checkBox_RGrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(84, 20);
      this.checkBox_RGrayHorizontalStripesEliminateLow.TabIndex = 198;
      this.checkBox_RGrayHorizontalStripesEliminateLow.Text = "开启";
      this.checkBox_RGrayHorizontalStripesEliminateLow.UseVisualStyleBackColor = true;

      this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
      this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(18, 67);
      this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
      this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(139, 20);
      this.label_GrayHorizontalStripesEliminateLow.TabIndex = 197;
      this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除：";

      this.label_UnderEliminateGhosting.AutoEllipsis = true;
      this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(16, 43);
      this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
      this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(139, 16);
      this.label_UnderEliminateGhosting.TabIndex = 196;
      this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";

      this.numericUpDown_RUnderEliminateGhost.Location = new System.Drawing.Point(196, 41);
      this.numericUpDown_RUnderEliminateGhost.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_RUnderEliminateGhost.Name = "numericUpDown_RUnderEliminateGhost";
      this.numericUpDown_RUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_RUnderEliminateGhost.TabIndex = 202;
      this.numericUpDown_RUnderEliminateGhost.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});

      this.comboBox_redFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_redFirstSweepDimFirst.FormattingEnabled = true;
      this.comboBox_redFirstSweepDimFirst.Location = new System.Drawing.Point(196, 16);
      this.comboBox_redFirstSweepDimFirst.Name = "comboBox_redFirstSweepDimFirst";
      this.comboBox_redFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
      this.comboBox_redFirstSweepDimFirst.TabIndex = 175;
      this.comboBox_redFirstSweepDimFirst.Visible = false;

      this.comboBox_blueFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_blueFirstSweepDimFirst.FormattingEnabled = true;
      this.comboBox_blueFirstSweepDimFirst.Location = new System.Drawing.Point(444, 14);
      this.comboBox_blueFirstSweepDimFirst.Name = "comboBox_blueFirstSweepDimFirst";
      this.comboBox_blueFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
      this.comboBox_blueFirstSweepDimFirst.TabIndex = 177;
      this.comboBox_blueFirstSweepDimFirst.Visible = false;

      this.numericUpDown_GUnderEliminateGhost.Location = new System.Drawing.Point(325, 42);
      this.numericUpDown_GUnderEliminateGhost.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_GUnderEliminateGhost.Name = "numericUpDown_GUnderEliminateGhost";
      this.numericUpDown_GUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_GUnderEliminateGhost.TabIndex = 202;

      this.numericUpDown_BUnderEliminateGhost.Location = new System.Drawing.Point(445, 42);
      this.numericUpDown_BUnderEliminateGhost.Maximum = new decimal(new int[] {
      31,
      0,
      0,
      0});
      this.numericUpDown_BUnderEliminateGhost.Name = "numericUpDown_BUnderEliminateGhost";
      this.numericUpDown_BUnderEliminateGhost.Size = new System.Drawing.Size(79, 21);
      this.numericUpDown_BUnderEliminateGhost.TabIndex = 202;

      this.comboBox_greenFirstSweepDimFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_greenFirstSweepDimFirst.FormattingEnabled = true;
      this.comboBox_greenFirstSweepDimFirst.Location = new System.Drawing.Point(326, 16);
      this.comboBox_greenFirstSweepDimFirst.Name = "comboBox_greenFirstSweepDimFirst";
      this.comboBox_greenFirstSweepDimFirst.Size = new System.Drawing.Size(79, 20);
      this.comboBox_greenFirstSweepDimFirst.TabIndex = 176;
      this.comboBox_greenFirstSweepDimFirst.Visible = false;

      this.label_grade1.AutoEllipsis = true;
      this.label_grade1.Location = new System.Drawing.Point(530, 17);
      this.label_grade1.Name = "label_grade1";
      this.label_grade1.Size = new System.Drawing.Size(77, 23);
      this.label_grade1.TabIndex = 198;
      this.label_grade1.Text = "(0-31)";

      this.label_FirstSweepDimElimination.AutoEllipsis = true;
      this.label_FirstSweepDimElimination.Location = new System.Drawing.Point(16, 17);
      this.label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
      this.label_FirstSweepDimElimination.Size = new System.Drawing.Size(162, 19);
      this.label_FirstSweepDimElimination.TabIndex = 174;
      this.label_FirstSweepDimElimination.Text = "第一扫偏暗等级：";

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

      this.label_LowAshEnhanceUniformity.AutoEllipsis = true;
      this.label_LowAshEnhanceUniformity.Location = new System.Drawing.Point(22, 13);
      this.label_LowAshEnhanceUniformity.Name = "label_LowAshEnhanceUniformity";
      this.label_LowAshEnhanceUniformity.Size = new System.Drawing.Size(139, 23);
      this.label_LowAshEnhanceUniformity.TabIndex = 196;
      this.label_LowAshEnhanceUniformity.Text = "低灰均匀提升：";
      this.label_LowAshEnhanceUniformity.Visible = false;

      this.checkBox_GradualTransitionOptimizationSwitch.AutoSize = true;
      this.checkBox_GradualTransitionOptimizationSwitch.Location = new System.Drawing.Point(547, 48);
      this.checkBox_GradualTransitionOptimizationSwitch.Name = "checkBox_GradualTransitionOptimizationSwitch";
      this.checkBox_GradualTransitionOptimizationSwitch.Size = new System.Drawing.Size(120, 16);
      this.checkBox_GradualTransitionOptimizationSwitch.TabIndex = 195;
      this.checkBox_GradualTransitionOptimizationSwitch.Text = "渐变过度优化开关";
      this.checkBox_GradualTransitionOptimizationSwitch.UseVisualStyleBackColor = true;
      this.checkBox_GradualTransitionOptimizationSwitch.Visible = false;
      this.checkBox_GradualTransitionOptimizationSwitch.CheckedChanged += new System.EventHandler(this.checkBox_ShadeTransitOptimize_CheckedChanged);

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

      this.checkBox_MutiRate.AutoEllipsis = true;
      this.checkBox_MutiRate.Location = new System.Drawing.Point(547, 44);
      this.checkBox_MutiRate.Name = "checkBox_MutiRate";
      this.checkBox_MutiRate.Size = new System.Drawing.Size(84, 23);
      this.checkBox_MutiRate.TabIndex = 194;
      this.checkBox_MutiRate.Text = "倍频";
      this.checkBox_MutiRate.UseVisualStyleBackColor = true;
      this.checkBox_MutiRate.Visible = false;
      this.checkBox_MutiRate.CheckedChanged += new System.EventHandler(this.checkBox_MutiRate_CheckedChanged);

      this.checkBox_EnDoubleRefresh.AutoEllipsis = true;
      this.checkBox_EnDoubleRefresh.Location = new System.Drawing.Point(547, 43);
      this.checkBox_EnDoubleRefresh.Name = "checkBox_EnDoubleRefresh";
      this.checkBox_EnDoubleRefresh.Size = new System.Drawing.Size(84, 23);
      this.checkBox_EnDoubleRefresh.TabIndex = 182;
      this.checkBox_EnDoubleRefresh.Text = "双倍刷新率";
      this.checkBox_EnDoubleRefresh.UseVisualStyleBackColor = true;
      this.checkBox_EnDoubleRefresh.Visible = false;
      this.checkBox_EnDoubleRefresh.CheckedChanged += new System.EventHandler(this.checkBox_EnDoubleRefresh_CheckedChanged);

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
      this.crystalButton_SetTime.Transparency = ((byte)(50));
      this.crystalButton_SetTime.UseVisualStyleBackColor = false;
      this.crystalButton_SetTime.Visible = false;
      this.crystalButton_SetTime.Click += new System.EventHandler(this.crystalButton_SetTime_Click);

      this.label_UnderEliminateGhostingEnhancedMode.AutoEllipsis = true;
      this.label_UnderEliminateGhostingEnhancedMode.Location = new System.Drawing.Point(22, 32);
      this.label_UnderEliminateGhostingEnhancedMode.Name = "label_UnderEliminateGhostingEnhancedMode";
      this.label_UnderEliminateGhostingEnhancedMode.Size = new System.Drawing.Size(139, 23);
      this.label_UnderEliminateGhostingEnhancedMode.TabIndex = 197;
      this.label_UnderEliminateGhostingEnhancedMode.Text = "下鬼影消除增强模式：";
      this.label_UnderEliminateGhostingEnhancedMode.Visible = false;

      this.label_reduceHigh.AutoEllipsis = true;
      this.label_reduceHigh.Location = new System.Drawing.Point(545, 44);
      this.label_reduceHigh.Name = "label_reduceHigh";
      this.label_reduceHigh.Size = new System.Drawing.Size(106, 23);
      this.label_reduceHigh.TabIndex = 184;
      this.label_reduceHigh.Text = "降低高对比干扰强度";
      this.label_reduceHigh.Visible = false;

      this.popButton_AType.AutoEllipsis = true;
      this.popButton_AType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_AType.BackgroundImage")));
      this.popButton_AType.BorderLineWidth = 4;
      this.popButton_AType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
      this.popButton_AType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_AType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
      this.popButton_AType.FlatAppearance.BorderSize = 0;
      this.popButton_AType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.popButton_AType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_AType.Location = new System.Drawing.Point(145, 404);
      this.popButton_AType.Name = "popButton_AType";
      this.popButton_AType.Size = new System.Drawing.Size(103, 28);
      this.popButton_AType.TabIndex = 205;
      this.popButton_AType.TabStop = false;
      this.popButton_AType.Text = "预设A";
      this.popButton_AType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
      this.popButton_AType.UseVisualStyleBackColor = true;
      this.popButton_AType.Click += new System.EventHandler(this.popButton_AType_Click);

      this.popButton_BType.AutoEllipsis = true;
      this.popButton_BType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_BType.BackgroundImage")));
      this.popButton_BType.BorderLineWidth = 4;
      this.popButton_BType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
      this.popButton_BType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_BType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
      this.popButton_BType.FlatAppearance.BorderSize = 0;
      this.popButton_BType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.popButton_BType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_BType.Location = new System.Drawing.Point(254, 403);
      this.popButton_BType.Name = "popButton_BType";
      this.popButton_BType.Size = new System.Drawing.Size(103, 28);
      this.popButton_BType.TabIndex = 205;
      this.popButton_BType.TabStop = false;
      this.popButton_BType.Text = "预设A";
      this.popButton_BType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
      this.popButton_BType.UseVisualStyleBackColor = true;
      this.popButton_BType.Click += new System.EventHandler(this.popButton_BType_Click);

      this.popButton_CType.AutoEllipsis = true;
      this.popButton_CType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_CType.BackgroundImage")));
      this.popButton_CType.BorderLineWidth = 4;
      this.popButton_CType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
      this.popButton_CType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_CType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
      this.popButton_CType.FlatAppearance.BorderSize = 0;
      this.popButton_CType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.popButton_CType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_CType.Location = new System.Drawing.Point(363, 403);
      this.popButton_CType.Name = "popButton_CType";
      this.popButton_CType.Size = new System.Drawing.Size(103, 28);
      this.popButton_CType.TabIndex = 205;
      this.popButton_CType.TabStop = false;
      this.popButton_CType.Text = "预设A";
      this.popButton_CType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
      this.popButton_CType.UseVisualStyleBackColor = true;
      this.popButton_CType.Click += new System.EventHandler(this.popButton_CType_Click);

      this.popButton_DType.AutoEllipsis = true;
      this.popButton_DType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_DType.BackgroundImage")));
      this.popButton_DType.BorderLineWidth = 4;
      this.popButton_DType.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
      this.popButton_DType.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_DType.DownStyleBackColor = System.Drawing.Color.ForestGreen;
      this.popButton_DType.FlatAppearance.BorderSize = 0;
      this.popButton_DType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.popButton_DType.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_DType.Location = new System.Drawing.Point(472, 403);
      this.popButton_DType.Name = "popButton_DType";
      this.popButton_DType.Size = new System.Drawing.Size(103, 28);
      this.popButton_DType.TabIndex = 205;
      this.popButton_DType.TabStop = false;
      this.popButton_DType.Text = "预设A";
      this.popButton_DType.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
      this.popButton_DType.UseVisualStyleBackColor = true;
      this.popButton_DType.Click += new System.EventHandler(this.popButton_DType_Click);

      this.popButton_ManuallySet.AutoEllipsis = true;
      this.popButton_ManuallySet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popButton_ManuallySet.BackgroundImage")));
      this.popButton_ManuallySet.BorderLineWidth = 4;
      this.popButton_ManuallySet.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Raise;
      this.popButton_ManuallySet.DarkShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_ManuallySet.DownStyleBackColor = System.Drawing.Color.ForestGreen;
      this.popButton_ManuallySet.FlatAppearance.BorderSize = 0;
      this.popButton_ManuallySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.popButton_ManuallySet.LightShadowColor = System.Drawing.SystemColors.ActiveCaption;
      this.popButton_ManuallySet.Location = new System.Drawing.Point(581, 403);
      this.popButton_ManuallySet.Name = "popButton_ManuallySet";
      this.popButton_ManuallySet.Size = new System.Drawing.Size(103, 28);
      this.popButton_ManuallySet.TabIndex = 205;
      this.popButton_ManuallySet.TabStop = false;
      this.popButton_ManuallySet.Text = "手动设置";
      this.popButton_ManuallySet.UpStyleBackColor = System.Drawing.Color.DodgerBlue;
      this.popButton_ManuallySet.UseVisualStyleBackColor = true;
      this.popButton_ManuallySet.Click += new System.EventHandler(this.popButton_ManuallySet_Click);
      this.label_GammaAdjust.AutoEllipsis = true;
      this.label_GammaAdjust.Location = new System.Drawing.Point(31, 407);
      this.label_GammaAdjust.Name = "label_GammaAdjust";
      this.label_GammaAdjust.Size = new System.Drawing.Size(108, 23);
      this.label_GammaAdjust.TabIndex = 174;
      this.label_GammaAdjust.Text = "伽马曲线修正";

      this.panel_expert.Controls.Add(this.label18);
      this.panel_expert.Controls.Add(this.label17);
      this.panel_expert.Controls.Add(this.label10);
      this.panel_expert.Controls.Add(this.groupBox1);
      this.panel_expert.Controls.Add(this.label1);
      this.panel_expert.Controls.Add(this.groupBox_FourReg);
      this.panel_expert.Controls.Add(this.numericUpDown_LowAshCompensationTwo);
      this.panel_expert.Controls.Add(this.groupBox_Six);
      this.panel_expert.Controls.Add(this.label_LowAshCompensationTwo);
      this.panel_expert.Controls.Add(this.checkBox_IsOpenLowAshCompensation);
      this.panel_expert.Controls.Add(this.groupBox_third);
      this.panel_expert.Controls.Add(this.groupBox_Five);
      this.panel_expert.Controls.Add(this.numericUpDown_LowAshCompensationTwo5253);
      this.panel_expert.Controls.Add(this.label_LowAshCompensationOne);
      this.panel_expert.Controls.Add(this.groupBox_Second);
      this.panel_expert.Controls.Add(this.numericUpDown_LowAshCompensationOne);
      this.panel_expert.Controls.Add(this.groupBox_first);
      this.panel_expert.Controls.Add(this.label11);
      this.panel_expert.Controls.Add(this.label4);
      this.panel_expert.Controls.Add(this.label2);
      this.panel_expert.Controls.Add(this.label5);
      this.panel_expert.Controls.Add(this.numericUpDown_LowAshCompensationOne5253);
      this.panel_expert.Location = new System.Drawing.Point(4, 4);
      this.panel_expert.Name = "panel_expert";
      this.panel_expert.Size = new System.Drawing.Size(703, 439);
      this.panel_expert.TabIndex = 180;

      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(52, 340);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(77, 12);
      this.label18.TabIndex = 181;
      this.label18.Text = "渐变过渡优化";
      this.label18.Visible = false;

      this.label17.AutoEllipsis = true;
      this.label17.Location = new System.Drawing.Point(30, 367);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(85, 23);
      this.label17.TabIndex = 205;
      this.label17.Text = "消影时间：";
      this.label17.Visible = false;

      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(350, 369);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(35, 12);
      this.label10.TabIndex = 192;
      this.label10.Text = "1~255";
      this.label10.Visible = false;

      this.groupBox1.Controls.Add(this.label16);
      this.groupBox1.Controls.Add(this.label13);
      this.groupBox1.Controls.Add(this.label15);
      this.groupBox1.Controls.Add(this.label14);
      this.groupBox1.Controls.Add(this.textBox_GsevenhightByte);
      this.groupBox1.Controls.Add(this.textBox_BsevenlowByte);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.textBox_GsevenlowByte);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.textBox_RsevenhightByte);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.textBox_RsevenlowByte);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.label12);
      this.groupBox1.Controls.Add(this.textBox_BsevenhightByte);
      this.groupBox1.Location = new System.Drawing.Point(13, 403);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(677, 10);
      this.groupBox1.TabIndex = 10;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "第七组寄存器";
      this.groupBox1.Visible = false;

      this.label16.AutoEllipsis = true;
      this.label16.Location = new System.Drawing.Point(362, 16);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(77, 20);
      this.label16.TabIndex = 8;
      this.label16.Text = "低字节(Hex)";

      this.label13.AutoEllipsis = true;
      this.label13.Location = new System.Drawing.Point(568, 16);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(77, 20);
      this.label13.TabIndex = 8;
      this.label13.Text = "低字节(Hex)";

      this.label15.AutoEllipsis = true;
      this.label15.Location = new System.Drawing.Point(285, 16);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(77, 20);
      this.label15.TabIndex = 7;
      this.label15.Text = "高字节(Hex)";

      this.label14.AutoEllipsis = true;
      this.label14.Location = new System.Drawing.Point(491, 16);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(77, 20);
      this.label14.TabIndex = 7;
      this.label14.Text = "高字节(Hex)";

      this.textBox_GsevenhightByte.Location = new System.Drawing.Point(295, 36);
      this.textBox_GsevenhightByte.Name = "textBox_GsevenhightByte";
      this.textBox_GsevenhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_GsevenhightByte.TabIndex = 3;

      this.textBox_BsevenlowByte.Location = new System.Drawing.Point(580, 36);
      this.textBox_BsevenlowByte.Name = "textBox_BsevenlowByte";
      this.textBox_BsevenlowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_BsevenlowByte.TabIndex = 6;

      this.label6.AutoEllipsis = true;
      this.label6.Location = new System.Drawing.Point(156, 17);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(77, 20);
      this.label6.TabIndex = 5;
      this.label6.Text = "低字节(Hex)";

      this.textBox_GsevenlowByte.Location = new System.Drawing.Point(371, 36);
      this.textBox_GsevenlowByte.Name = "textBox_GsevenlowByte";
      this.textBox_GsevenlowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_GsevenlowByte.TabIndex = 4;

      this.label7.AutoEllipsis = true;
      this.label7.Location = new System.Drawing.Point(79, 17);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(77, 20);
      this.label7.TabIndex = 4;
      this.label7.Text = "高字节(Hex)";

      this.textBox_RsevenhightByte.Location = new System.Drawing.Point(85, 36);
      this.textBox_RsevenhightByte.Name = "textBox_RsevenhightByte";
      this.textBox_RsevenhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_RsevenhightByte.TabIndex = 1;

      this.label8.AutoEllipsis = true;
      this.label8.Location = new System.Drawing.Point(452, 36);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(55, 20);
      this.label8.TabIndex = 3;
      this.label8.Text = "蓝芯片：";

      this.textBox_RsevenlowByte.Location = new System.Drawing.Point(161, 36);
      this.textBox_RsevenlowByte.Name = "textBox_RsevenlowByte";
      this.textBox_RsevenlowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_RsevenlowByte.TabIndex = 2;

      this.label9.AutoEllipsis = true;
      this.label9.Location = new System.Drawing.Point(235, 36);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(55, 20);
      this.label9.TabIndex = 2;
      this.label9.Text = "绿芯片：";

      this.label12.AutoEllipsis = true;
      this.label12.Location = new System.Drawing.Point(33, 36);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(55, 20);
      this.label12.TabIndex = 1;
      this.label12.Text = "红芯片：";

      this.textBox_BsevenhightByte.Location = new System.Drawing.Point(504, 36);
      this.textBox_BsevenhightByte.Name = "textBox_BsevenhightByte";
      this.textBox_BsevenhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_BsevenhightByte.TabIndex = 5;

      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(349, 341);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(35, 12);
      this.label1.TabIndex = 199;
      this.label1.Text = "1~255";
      this.label1.Visible = false;

      this.groupBox_FourReg.Controls.Add(this.label_FourBlue);
      this.groupBox_FourReg.Controls.Add(this.label_FourGreen);
      this.groupBox_FourReg.Controls.Add(this.label_FortyTwoRed);
      this.groupBox_FourReg.Controls.Add(this.textBox_SecondGroupHigh);
      this.groupBox_FourReg.Controls.Add(this.textBox_ThirdGroupLow);
      this.groupBox_FourReg.Controls.Add(this.label_GlowBytes);
      this.groupBox_FourReg.Controls.Add(this.textBox_SecondGroupLow);
      this.groupBox_FourReg.Controls.Add(this.label_GhightBytes);
      this.groupBox_FourReg.Controls.Add(this.textBox_FirstGroupHigh);
      this.groupBox_FourReg.Controls.Add(this.label_ThirdGroup);
      this.groupBox_FourReg.Controls.Add(this.textBox_FirstGroupLow);
      this.groupBox_FourReg.Controls.Add(this.label_SecondGroup);
      this.groupBox_FourReg.Controls.Add(this.label_FirstGroup);
      this.groupBox_FourReg.Controls.Add(this.textBox_ThirdGroupHigh);
      this.groupBox_FourReg.Location = new System.Drawing.Point(14, 196);
      this.groupBox_FourReg.Name = "groupBox_FourReg";
      this.groupBox_FourReg.Size = new System.Drawing.Size(214, 159);
      this.groupBox_FourReg.TabIndex = 10;
      this.groupBox_FourReg.TabStop = false;
      this.groupBox_FourReg.Text = "第四组寄存器";

      this.label_FourBlue.AutoEllipsis = true;
      this.label_FourBlue.Location = new System.Drawing.Point(12, 133);
      this.label_FourBlue.Name = "label_FourBlue";
      this.label_FourBlue.Size = new System.Drawing.Size(53, 12);
      this.label_FourBlue.TabIndex = 9;
      this.label_FourBlue.Text = "蓝芯片：";

      this.label_FourGreen.AutoEllipsis = true;
      this.label_FourGreen.Location = new System.Drawing.Point(12, 90);
      this.label_FourGreen.Name = "label_FourGreen";
      this.label_FourGreen.Size = new System.Drawing.Size(53, 12);
      this.label_FourGreen.TabIndex = 8;
      this.label_FourGreen.Text = "绿芯片：";

      this.label_FortyTwoRed.AutoEllipsis = true;
      this.label_FortyTwoRed.Location = new System.Drawing.Point(12, 50);
      this.label_FortyTwoRed.Name = "label_FortyTwoRed";
      this.label_FortyTwoRed.Size = new System.Drawing.Size(53, 12);
      this.label_FortyTwoRed.TabIndex = 7;
      this.label_FortyTwoRed.Text = "红芯片：";

      this.textBox_SecondGroupHigh.Location = new System.Drawing.Point(74, 90);
      this.textBox_SecondGroupHigh.Name = "textBox_SecondGroupHigh";
      this.textBox_SecondGroupHigh.Size = new System.Drawing.Size(45, 21);
      this.textBox_SecondGroupHigh.TabIndex = 3;
      this.textBox_SecondGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.textBox_ThirdGroupLow.Location = new System.Drawing.Point(147, 133);
      this.textBox_ThirdGroupLow.Name = "textBox_ThirdGroupLow";
      this.textBox_ThirdGroupLow.Size = new System.Drawing.Size(45, 21);
      this.textBox_ThirdGroupLow.TabIndex = 6;
      this.textBox_ThirdGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_GlowBytes.AutoEllipsis = true;
      this.label_GlowBytes.Location = new System.Drawing.Point(135, 24);
      this.label_GlowBytes.Name = "label_GlowBytes";
      this.label_GlowBytes.Size = new System.Drawing.Size(77, 20);
      this.label_GlowBytes.TabIndex = 5;
      this.label_GlowBytes.Text = "低字节(Hex)";

      this.textBox_SecondGroupLow.Location = new System.Drawing.Point(146, 90);
      this.textBox_SecondGroupLow.Name = "textBox_SecondGroupLow";
      this.textBox_SecondGroupLow.Size = new System.Drawing.Size(45, 21);
      this.textBox_SecondGroupLow.TabIndex = 4;
      this.textBox_SecondGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_GhightBytes.AutoEllipsis = true;
      this.label_GhightBytes.Location = new System.Drawing.Point(64, 24);
      this.label_GhightBytes.Name = "label_GhightBytes";
      this.label_GhightBytes.Size = new System.Drawing.Size(77, 20);
      this.label_GhightBytes.TabIndex = 4;
      this.label_GhightBytes.Text = "高字节(Hex)";

      this.textBox_FirstGroupHigh.Location = new System.Drawing.Point(74, 49);
      this.textBox_FirstGroupHigh.Name = "textBox_FirstGroupHigh";
      this.textBox_FirstGroupHigh.Size = new System.Drawing.Size(45, 21);
      this.textBox_FirstGroupHigh.TabIndex = 1;
      this.textBox_FirstGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_ThirdGroup.AutoEllipsis = true;
      this.label_ThirdGroup.Location = new System.Drawing.Point(13, 133);
      this.label_ThirdGroup.Name = "label_ThirdGroup";
      this.label_ThirdGroup.Size = new System.Drawing.Size(55, 20);
      this.label_ThirdGroup.TabIndex = 3;
      this.label_ThirdGroup.Text = "蓝芯片：";

      this.textBox_FirstGroupLow.Location = new System.Drawing.Point(146, 49);
      this.textBox_FirstGroupLow.Name = "textBox_FirstGroupLow";
      this.textBox_FirstGroupLow.Size = new System.Drawing.Size(45, 21);
      this.textBox_FirstGroupLow.TabIndex = 2;
      this.textBox_FirstGroupLow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_SecondGroup.AutoEllipsis = true;
      this.label_SecondGroup.Location = new System.Drawing.Point(13, 90);
      this.label_SecondGroup.Name = "label_SecondGroup";
      this.label_SecondGroup.Size = new System.Drawing.Size(55, 20);
      this.label_SecondGroup.TabIndex = 2;
      this.label_SecondGroup.Text = "绿芯片：";

      this.label_FirstGroup.AutoEllipsis = true;
      this.label_FirstGroup.Location = new System.Drawing.Point(13, 50);
      this.label_FirstGroup.Name = "label_FirstGroup";
      this.label_FirstGroup.Size = new System.Drawing.Size(55, 20);
      this.label_FirstGroup.TabIndex = 1;
      this.label_FirstGroup.Text = "红芯片：";

      this.textBox_ThirdGroupHigh.Location = new System.Drawing.Point(75, 133);
      this.textBox_ThirdGroupHigh.Name = "textBox_ThirdGroupHigh";
      this.textBox_ThirdGroupHigh.Size = new System.Drawing.Size(45, 21);
      this.textBox_ThirdGroupHigh.TabIndex = 5;
      this.textBox_ThirdGroupHigh.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.numericUpDown_LowAshCompensationTwo.Location = new System.Drawing.Point(550, 366);
      this.numericUpDown_LowAshCompensationTwo.Maximum = new decimal(new int[] {
      255,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationTwo.Minimum = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationTwo.Name = "numericUpDown_LowAshCompensationTwo";
      this.numericUpDown_LowAshCompensationTwo.Size = new System.Drawing.Size(75, 21);
      this.numericUpDown_LowAshCompensationTwo.TabIndex = 191;
      this.numericUpDown_LowAshCompensationTwo.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationTwo.Visible = false;

      this.groupBox_Six.Controls.Add(this.textBox_GsixhightByte);
      this.groupBox_Six.Controls.Add(this.textBox_BsixlowByte);
      this.groupBox_Six.Controls.Add(this.label_sixlowByte);
      this.groupBox_Six.Controls.Add(this.textBox_GsixlowByte);
      this.groupBox_Six.Controls.Add(this.label_sixhightByte);
      this.groupBox_Six.Controls.Add(this.textBox_RsixhightByte);
      this.groupBox_Six.Controls.Add(this.label_blueBlue);
      this.groupBox_Six.Controls.Add(this.textBox_RsixlowByte);
      this.groupBox_Six.Controls.Add(this.label_sixGreen);
      this.groupBox_Six.Controls.Add(this.label_sixRed);
      this.groupBox_Six.Controls.Add(this.textBox_BsixhightByte);
      this.groupBox_Six.Location = new System.Drawing.Point(475, 196);
      this.groupBox_Six.Name = "groupBox_Six";
      this.groupBox_Six.Size = new System.Drawing.Size(214, 159);
      this.groupBox_Six.TabIndex = 9;
      this.groupBox_Six.TabStop = false;
      this.groupBox_Six.Text = "第六组寄存器";

      this.textBox_GsixhightByte.Location = new System.Drawing.Point(68, 86);
      this.textBox_GsixhightByte.Name = "textBox_GsixhightByte";
      this.textBox_GsixhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_GsixhightByte.TabIndex = 3;
      this.textBox_GsixhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.textBox_BsixlowByte.Location = new System.Drawing.Point(140, 125);
      this.textBox_BsixlowByte.Name = "textBox_BsixlowByte";
      this.textBox_BsixlowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_BsixlowByte.TabIndex = 6;
      this.textBox_BsixlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_sixlowByte.AutoEllipsis = true;
      this.label_sixlowByte.Location = new System.Drawing.Point(128, 17);
      this.label_sixlowByte.Name = "label_sixlowByte";
      this.label_sixlowByte.Size = new System.Drawing.Size(77, 20);
      this.label_sixlowByte.TabIndex = 5;
      this.label_sixlowByte.Text = "低字节(Hex)";

      this.textBox_GsixlowByte.Location = new System.Drawing.Point(140, 86);
      this.textBox_GsixlowByte.Name = "textBox_GsixlowByte";
      this.textBox_GsixlowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_GsixlowByte.TabIndex = 4;
      this.textBox_GsixlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_sixhightByte.AutoEllipsis = true;
      this.label_sixhightByte.Location = new System.Drawing.Point(49, 17);
      this.label_sixhightByte.Name = "label_sixhightByte";
      this.label_sixhightByte.Size = new System.Drawing.Size(77, 20);
      this.label_sixhightByte.TabIndex = 4;
      this.label_sixhightByte.Text = "高字节(Hex)";

      this.textBox_RsixhightByte.Location = new System.Drawing.Point(69, 49);
      this.textBox_RsixhightByte.Name = "textBox_RsixhightByte";
      this.textBox_RsixhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_RsixhightByte.TabIndex = 1;
      this.textBox_RsixhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_blueBlue.AutoEllipsis = true;
      this.label_blueBlue.Location = new System.Drawing.Point(10, 127);
      this.label_blueBlue.Name = "label_blueBlue";
      this.label_blueBlue.Size = new System.Drawing.Size(55, 20);
      this.label_blueBlue.TabIndex = 3;
      this.label_blueBlue.Text = "蓝芯片：";

      this.textBox_RsixlowByte.Location = new System.Drawing.Point(139, 50);
      this.textBox_RsixlowByte.Name = "textBox_RsixlowByte";
      this.textBox_RsixlowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_RsixlowByte.TabIndex = 2;
      this.textBox_RsixlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_sixGreen.AutoEllipsis = true;
      this.label_sixGreen.Location = new System.Drawing.Point(10, 86);
      this.label_sixGreen.Name = "label_sixGreen";
      this.label_sixGreen.Size = new System.Drawing.Size(55, 20);
      this.label_sixGreen.TabIndex = 2;
      this.label_sixGreen.Text = "绿芯片：";

      this.label_sixRed.AutoEllipsis = true;
      this.label_sixRed.Location = new System.Drawing.Point(10, 50);
      this.label_sixRed.Name = "label_sixRed";
      this.label_sixRed.Size = new System.Drawing.Size(55, 20);
      this.label_sixRed.TabIndex = 1;
      this.label_sixRed.Text = "红芯片：";

      this.textBox_BsixhightByte.Location = new System.Drawing.Point(69, 125);
      this.textBox_BsixhightByte.Name = "textBox_BsixhightByte";
      this.textBox_BsixhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_BsixhightByte.TabIndex = 5;
      this.textBox_BsixhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_LowAshCompensationTwo.AutoEllipsis = true;
      this.label_LowAshCompensationTwo.Location = new System.Drawing.Point(443, 368);
      this.label_LowAshCompensationTwo.Name = "label_LowAshCompensationTwo";
      this.label_LowAshCompensationTwo.Size = new System.Drawing.Size(84, 21);
      this.label_LowAshCompensationTwo.TabIndex = 190;
      this.label_LowAshCompensationTwo.Text = "消隐时间(L)：";
      this.label_LowAshCompensationTwo.Visible = false;

      this.checkBox_IsOpenLowAshCompensation.AutoEllipsis = true;
      this.checkBox_IsOpenLowAshCompensation.Checked = true;
      this.checkBox_IsOpenLowAshCompensation.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBox_IsOpenLowAshCompensation.Location = new System.Drawing.Point(32, 333);
      this.checkBox_IsOpenLowAshCompensation.Name = "checkBox_IsOpenLowAshCompensation";
      this.checkBox_IsOpenLowAshCompensation.Size = new System.Drawing.Size(155, 28);
      this.checkBox_IsOpenLowAshCompensation.TabIndex = 187;
      this.checkBox_IsOpenLowAshCompensation.Text = "渐变过渡优化";
      this.checkBox_IsOpenLowAshCompensation.UseVisualStyleBackColor = true;
      this.checkBox_IsOpenLowAshCompensation.Visible = false;
      this.checkBox_IsOpenLowAshCompensation.CheckedChanged += new System.EventHandler(this.checkBox_IsOpenLowAshCompensation_CheckedChanged);

      this.groupBox_third.Controls.Add(this.textBox_GthirdhightByte);
      this.groupBox_third.Controls.Add(this.textBox_BthirdLowByte);
      this.groupBox_third.Controls.Add(this.label_thirdlowByte);
      this.groupBox_third.Controls.Add(this.textBox_GthirdLowByte);
      this.groupBox_third.Controls.Add(this.label_thirdhightByte);
      this.groupBox_third.Controls.Add(this.textBox_RthirdhightByte);
      this.groupBox_third.Controls.Add(this.label_thirdBlue);
      this.groupBox_third.Controls.Add(this.textBox_RthirdlowByte);
      this.groupBox_third.Controls.Add(this.label_thirdGreen);
      this.groupBox_third.Controls.Add(this.label_thirdRed);
      this.groupBox_third.Controls.Add(this.textBox_BthirdhightByte);
      this.groupBox_third.Location = new System.Drawing.Point(476, 13);
      this.groupBox_third.Name = "groupBox_third";
      this.groupBox_third.Size = new System.Drawing.Size(214, 159);
      this.groupBox_third.TabIndex = 9;
      this.groupBox_third.TabStop = false;
      this.groupBox_third.Text = "第三组寄存器";

      this.textBox_GthirdhightByte.Location = new System.Drawing.Point(69, 86);
      this.textBox_GthirdhightByte.Name = "textBox_GthirdhightByte";
      this.textBox_GthirdhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_GthirdhightByte.TabIndex = 3;
      this.textBox_GthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.textBox_BthirdLowByte.Location = new System.Drawing.Point(140, 121);
      this.textBox_BthirdLowByte.Name = "textBox_BthirdLowByte";
      this.textBox_BthirdLowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_BthirdLowByte.TabIndex = 6;
      this.textBox_BthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_thirdlowByte.AutoEllipsis = true;
      this.label_thirdlowByte.Location = new System.Drawing.Point(128, 17);
      this.label_thirdlowByte.Name = "label_thirdlowByte";
      this.label_thirdlowByte.Size = new System.Drawing.Size(77, 20);
      this.label_thirdlowByte.TabIndex = 5;
      this.label_thirdlowByte.Text = "低字节(Hex)";

      this.textBox_GthirdLowByte.Location = new System.Drawing.Point(140, 86);
      this.textBox_GthirdLowByte.Name = "textBox_GthirdLowByte";
      this.textBox_GthirdLowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_GthirdLowByte.TabIndex = 4;
      this.textBox_GthirdLowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_thirdhightByte.AutoEllipsis = true;
      this.label_thirdhightByte.Location = new System.Drawing.Point(49, 17);
      this.label_thirdhightByte.Name = "label_thirdhightByte";
      this.label_thirdhightByte.Size = new System.Drawing.Size(77, 20);
      this.label_thirdhightByte.TabIndex = 4;
      this.label_thirdhightByte.Text = "高字节(Hex)";

      this.textBox_RthirdhightByte.Location = new System.Drawing.Point(69, 50);
      this.textBox_RthirdhightByte.Name = "textBox_RthirdhightByte";
      this.textBox_RthirdhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_RthirdhightByte.TabIndex = 1;
      this.textBox_RthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_thirdBlue.AutoEllipsis = true;
      this.label_thirdBlue.Location = new System.Drawing.Point(6, 127);
      this.label_thirdBlue.Name = "label_thirdBlue";
      this.label_thirdBlue.Size = new System.Drawing.Size(55, 20);
      this.label_thirdBlue.TabIndex = 3;
      this.label_thirdBlue.Text = "蓝芯片：";

      this.textBox_RthirdlowByte.Location = new System.Drawing.Point(140, 49);
      this.textBox_RthirdlowByte.Name = "textBox_RthirdlowByte";
      this.textBox_RthirdlowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_RthirdlowByte.TabIndex = 2;
      this.textBox_RthirdlowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_thirdGreen.AutoEllipsis = true;
      this.label_thirdGreen.Location = new System.Drawing.Point(6, 86);
      this.label_thirdGreen.Name = "label_thirdGreen";
      this.label_thirdGreen.Size = new System.Drawing.Size(55, 20);
      this.label_thirdGreen.TabIndex = 2;
      this.label_thirdGreen.Text = "绿芯片：";

      this.label_thirdRed.AutoEllipsis = true;
      this.label_thirdRed.Location = new System.Drawing.Point(6, 50);
      this.label_thirdRed.Name = "label_thirdRed";
      this.label_thirdRed.Size = new System.Drawing.Size(55, 20);
      this.label_thirdRed.TabIndex = 1;
      this.label_thirdRed.Text = "红芯片：";

      this.textBox_BthirdhightByte.Location = new System.Drawing.Point(68, 126);
      this.textBox_BthirdhightByte.Name = "textBox_BthirdhightByte";
      this.textBox_BthirdhightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_BthirdhightByte.TabIndex = 5;
      this.textBox_BthirdhightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.groupBox_Five.Controls.Add(this.textBox_GfivehightByte);
      this.groupBox_Five.Controls.Add(this.textBox_BfivelowByte);
      this.groupBox_Five.Controls.Add(this.label_fivelowByte);
      this.groupBox_Five.Controls.Add(this.textBox_GfivelowByte);
      this.groupBox_Five.Controls.Add(this.label_fivehightByte);
      this.groupBox_Five.Controls.Add(this.textBox_RfivehightByte);
      this.groupBox_Five.Controls.Add(this.label_fiveBlue);
      this.groupBox_Five.Controls.Add(this.textBox_RfivelowByte);
      this.groupBox_Five.Controls.Add(this.label_fiveGreen);
      this.groupBox_Five.Controls.Add(this.label_fiveRed);
      this.groupBox_Five.Controls.Add(this.textBox_BfivehightByte);
      this.groupBox_Five.Location = new System.Drawing.Point(245, 194);
      this.groupBox_Five.Name = "groupBox_Five";
      this.groupBox_Five.Size = new System.Drawing.Size(214, 159);
      this.groupBox_Five.TabIndex = 8;
      this.groupBox_Five.TabStop = false;
      this.groupBox_Five.Text = "第五组寄存器";

      this.textBox_GfivehightByte.Location = new System.Drawing.Point(63, 85);
      this.textBox_GfivehightByte.Name = "textBox_GfivehightByte";
      this.textBox_GfivehightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_GfivehightByte.TabIndex = 3;
      this.textBox_GfivehightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.textBox_BfivelowByte.Location = new System.Drawing.Point(132, 126);
      this.textBox_BfivelowByte.Name = "textBox_BfivelowByte";
      this.textBox_BfivelowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_BfivelowByte.TabIndex = 6;
      this.textBox_BfivelowByte.TextChanged += new System.EventHandler(this.textBox_BfivelowByte_TextChanged);
      this.textBox_BfivelowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_fivelowByte.AutoEllipsis = true;
      this.label_fivelowByte.Location = new System.Drawing.Point(130, 17);
      this.label_fivelowByte.Name = "label_fivelowByte";
      this.label_fivelowByte.Size = new System.Drawing.Size(77, 20);
      this.label_fivelowByte.TabIndex = 5;
      this.label_fivelowByte.Text = "低字节(Hex)";

      this.textBox_GfivelowByte.Location = new System.Drawing.Point(132, 87);
      this.textBox_GfivelowByte.Name = "textBox_GfivelowByte";
      this.textBox_GfivelowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_GfivelowByte.TabIndex = 4;
      this.textBox_GfivelowByte.TextChanged += new System.EventHandler(this.textBox_GfivelowByte_TextChanged);
      this.textBox_GfivelowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_fivehightByte.AutoEllipsis = true;
      this.label_fivehightByte.Location = new System.Drawing.Point(48, 17);
      this.label_fivehightByte.Name = "label_fivehightByte";
      this.label_fivehightByte.Size = new System.Drawing.Size(77, 20);
      this.label_fivehightByte.TabIndex = 4;
      this.label_fivehightByte.Text = "高字节(Hex)";

      this.textBox_RfivehightByte.Location = new System.Drawing.Point(64, 47);
      this.textBox_RfivehightByte.Name = "textBox_RfivehightByte";
      this.textBox_RfivehightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_RfivehightByte.TabIndex = 1;
      this.textBox_RfivehightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_fiveBlue.AutoEllipsis = true;
      this.label_fiveBlue.Location = new System.Drawing.Point(5, 127);
      this.label_fiveBlue.Name = "label_fiveBlue";
      this.label_fiveBlue.Size = new System.Drawing.Size(55, 20);
      this.label_fiveBlue.TabIndex = 3;
      this.label_fiveBlue.Text = "蓝芯片：";

      this.textBox_RfivelowByte.Location = new System.Drawing.Point(132, 49);
      this.textBox_RfivelowByte.Name = "textBox_RfivelowByte";
      this.textBox_RfivelowByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_RfivelowByte.TabIndex = 2;
      this.textBox_RfivelowByte.TextChanged += new System.EventHandler(this.textBox_RfivelowByte_TextChanged);
      this.textBox_RfivelowByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_fiveGreen.AutoEllipsis = true;
      this.label_fiveGreen.Location = new System.Drawing.Point(6, 86);
      this.label_fiveGreen.Name = "label_fiveGreen";
      this.label_fiveGreen.Size = new System.Drawing.Size(55, 20);
      this.label_fiveGreen.TabIndex = 2;
      this.label_fiveGreen.Text = "绿芯片：";

      this.label_fiveRed.AutoEllipsis = true;
      this.label_fiveRed.Location = new System.Drawing.Point(6, 50);
      this.label_fiveRed.Name = "label_fiveRed";
      this.label_fiveRed.Size = new System.Drawing.Size(55, 20);
      this.label_fiveRed.TabIndex = 1;
      this.label_fiveRed.Text = "红芯片：";

      this.textBox_BfivehightByte.Location = new System.Drawing.Point(64, 127);
      this.textBox_BfivehightByte.Name = "textBox_BfivehightByte";
      this.textBox_BfivehightByte.Size = new System.Drawing.Size(45, 21);
      this.textBox_BfivehightByte.TabIndex = 5;
      this.textBox_BfivehightByte.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.numericUpDown_LowAshCompensationTwo5253.Location = new System.Drawing.Point(550, 337);
      this.numericUpDown_LowAshCompensationTwo5253.Maximum = new decimal(new int[] {
      255,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationTwo5253.Minimum = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationTwo5253.Name = "numericUpDown_LowAshCompensationTwo5253";
      this.numericUpDown_LowAshCompensationTwo5253.Size = new System.Drawing.Size(75, 21);
      this.numericUpDown_LowAshCompensationTwo5253.TabIndex = 198;
      this.numericUpDown_LowAshCompensationTwo5253.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationTwo5253.Visible = false;

      this.label_LowAshCompensationOne.AutoEllipsis = true;
      this.label_LowAshCompensationOne.Location = new System.Drawing.Point(184, 368);
      this.label_LowAshCompensationOne.Name = "label_LowAshCompensationOne";
      this.label_LowAshCompensationOne.Size = new System.Drawing.Size(89, 21);
      this.label_LowAshCompensationOne.TabIndex = 188;
      this.label_LowAshCompensationOne.Text = "消隐时间(H)：";
      this.label_LowAshCompensationOne.Visible = false;

      this.groupBox_Second.Controls.Add(this.textBox_greenHighRegs);
      this.groupBox_Second.Controls.Add(this.textBox_blueLowRegs);
      this.groupBox_Second.Controls.Add(this.label_lowBytes);
      this.groupBox_Second.Controls.Add(this.textBox_greenLowRegs);
      this.groupBox_Second.Controls.Add(this.label_hightBytes);
      this.groupBox_Second.Controls.Add(this.textBox_redHighRegs);
      this.groupBox_Second.Controls.Add(this.label_blues);
      this.groupBox_Second.Controls.Add(this.textBox_redLowRegs);
      this.groupBox_Second.Controls.Add(this.label_greens);
      this.groupBox_Second.Controls.Add(this.label_reds);
      this.groupBox_Second.Controls.Add(this.textBox_blueHighRegs);
      this.groupBox_Second.Location = new System.Drawing.Point(245, 13);
      this.groupBox_Second.Name = "groupBox_Second";
      this.groupBox_Second.Size = new System.Drawing.Size(214, 159);
      this.groupBox_Second.TabIndex = 8;
      this.groupBox_Second.TabStop = false;
      this.groupBox_Second.Text = "第二组寄存器";

      this.textBox_greenHighRegs.Location = new System.Drawing.Point(67, 86);
      this.textBox_greenHighRegs.Name = "textBox_greenHighRegs";
      this.textBox_greenHighRegs.Size = new System.Drawing.Size(45, 21);
      this.textBox_greenHighRegs.TabIndex = 3;
      this.textBox_greenHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.textBox_blueLowRegs.Location = new System.Drawing.Point(132, 127);
      this.textBox_blueLowRegs.Name = "textBox_blueLowRegs";
      this.textBox_blueLowRegs.Size = new System.Drawing.Size(45, 21);
      this.textBox_blueLowRegs.TabIndex = 6;
      this.textBox_blueLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_lowBytes.AutoEllipsis = true;
      this.label_lowBytes.Location = new System.Drawing.Point(130, 17);
      this.label_lowBytes.Name = "label_lowBytes";
      this.label_lowBytes.Size = new System.Drawing.Size(77, 20);
      this.label_lowBytes.TabIndex = 5;
      this.label_lowBytes.Text = "低字节(Hex)";

      this.textBox_greenLowRegs.Location = new System.Drawing.Point(132, 86);
      this.textBox_greenLowRegs.Name = "textBox_greenLowRegs";
      this.textBox_greenLowRegs.Size = new System.Drawing.Size(45, 21);
      this.textBox_greenLowRegs.TabIndex = 4;
      this.textBox_greenLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_hightBytes.AutoEllipsis = true;
      this.label_hightBytes.Location = new System.Drawing.Point(48, 17);
      this.label_hightBytes.Name = "label_hightBytes";
      this.label_hightBytes.Size = new System.Drawing.Size(77, 20);
      this.label_hightBytes.TabIndex = 4;
      this.label_hightBytes.Text = "高字节(Hex)";

      this.textBox_redHighRegs.Location = new System.Drawing.Point(67, 50);
      this.textBox_redHighRegs.Name = "textBox_redHighRegs";
      this.textBox_redHighRegs.Size = new System.Drawing.Size(45, 21);
      this.textBox_redHighRegs.TabIndex = 1;
      this.textBox_redHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_blues.AutoEllipsis = true;
      this.label_blues.Location = new System.Drawing.Point(6, 127);
      this.label_blues.Name = "label_blues";
      this.label_blues.Size = new System.Drawing.Size(55, 20);
      this.label_blues.TabIndex = 3;
      this.label_blues.Text = "蓝芯片：";

      this.textBox_redLowRegs.Location = new System.Drawing.Point(132, 50);
      this.textBox_redLowRegs.Name = "textBox_redLowRegs";
      this.textBox_redLowRegs.Size = new System.Drawing.Size(45, 21);
      this.textBox_redLowRegs.TabIndex = 2;
      this.textBox_redLowRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_greens.AutoEllipsis = true;
      this.label_greens.Location = new System.Drawing.Point(6, 86);
      this.label_greens.Name = "label_greens";
      this.label_greens.Size = new System.Drawing.Size(55, 20);
      this.label_greens.TabIndex = 2;
      this.label_greens.Text = "绿芯片：";

      this.label_reds.AutoEllipsis = true;
      this.label_reds.Location = new System.Drawing.Point(6, 50);
      this.label_reds.Name = "label_reds";
      this.label_reds.Size = new System.Drawing.Size(55, 20);
      this.label_reds.TabIndex = 1;
      this.label_reds.Text = "红芯片：";

      this.textBox_blueHighRegs.Location = new System.Drawing.Point(67, 127);
      this.textBox_blueHighRegs.Name = "textBox_blueHighRegs";
      this.textBox_blueHighRegs.Size = new System.Drawing.Size(45, 21);
      this.textBox_blueHighRegs.TabIndex = 5;
      this.textBox_blueHighRegs.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.numericUpDown_LowAshCompensationOne.Location = new System.Drawing.Point(279, 366);
      this.numericUpDown_LowAshCompensationOne.Maximum = new decimal(new int[] {
      255,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationOne.Minimum = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationOne.Name = "numericUpDown_LowAshCompensationOne";
      this.numericUpDown_LowAshCompensationOne.Size = new System.Drawing.Size(60, 21);
      this.numericUpDown_LowAshCompensationOne.TabIndex = 189;
      this.numericUpDown_LowAshCompensationOne.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationOne.Visible = false;

      this.groupBox_first.Controls.Add(this.textBox_greenHighReg);
      this.groupBox_first.Controls.Add(this.textBox_blueLowReg);
      this.groupBox_first.Controls.Add(this.label_lowByte);
      this.groupBox_first.Controls.Add(this.textBox_greenLowReg);
      this.groupBox_first.Controls.Add(this.label_hightByte);
      this.groupBox_first.Controls.Add(this.textBox_redHighReg);
      this.groupBox_first.Controls.Add(this.label_blue);
      this.groupBox_first.Controls.Add(this.textBox_redLowReg);
      this.groupBox_first.Controls.Add(this.label_green);
      this.groupBox_first.Controls.Add(this.label_red);
      this.groupBox_first.Controls.Add(this.textBox_blueHighReg);
      this.groupBox_first.Location = new System.Drawing.Point(14, 12);
      this.groupBox_first.Name = "groupBox_first";
      this.groupBox_first.Size = new System.Drawing.Size(214, 159);
      this.groupBox_first.TabIndex = 7;
      this.groupBox_first.TabStop = false;
      this.groupBox_first.Text = "第一组寄存器";

      this.textBox_greenHighReg.Location = new System.Drawing.Point(66, 87);
      this.textBox_greenHighReg.Name = "textBox_greenHighReg";
      this.textBox_greenHighReg.Size = new System.Drawing.Size(45, 21);
      this.textBox_greenHighReg.TabIndex = 3;
      this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.textBox_blueLowReg.Location = new System.Drawing.Point(135, 130);
      this.textBox_blueLowReg.Name = "textBox_blueLowReg";
      this.textBox_blueLowReg.Size = new System.Drawing.Size(45, 21);
      this.textBox_blueLowReg.TabIndex = 6;
      this.textBox_blueLowReg.TextChanged += new System.EventHandler(this.textBox_blueLowReg_TextChanged);
      this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_lowByte.AutoEllipsis = true;
      this.label_lowByte.Location = new System.Drawing.Point(132, 21);
      this.label_lowByte.Name = "label_lowByte";
      this.label_lowByte.Size = new System.Drawing.Size(77, 20);
      this.label_lowByte.TabIndex = 5;
      this.label_lowByte.Text = "低字节(Hex)";

      this.textBox_greenLowReg.Location = new System.Drawing.Point(135, 87);
      this.textBox_greenLowReg.Name = "textBox_greenLowReg";
      this.textBox_greenLowReg.Size = new System.Drawing.Size(45, 21);
      this.textBox_greenLowReg.TabIndex = 4;
      this.textBox_greenLowReg.TextChanged += new System.EventHandler(this.textBox_greenLowReg_TextChanged);
      this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_hightByte.AutoEllipsis = true;
      this.label_hightByte.Location = new System.Drawing.Point(54, 21);
      this.label_hightByte.Name = "label_hightByte";
      this.label_hightByte.Size = new System.Drawing.Size(77, 20);
      this.label_hightByte.TabIndex = 4;
      this.label_hightByte.Text = "高字节(Hex)";

      this.textBox_redHighReg.Location = new System.Drawing.Point(66, 47);
      this.textBox_redHighReg.Name = "textBox_redHighReg";
      this.textBox_redHighReg.Size = new System.Drawing.Size(45, 21);
      this.textBox_redHighReg.TabIndex = 1;
      this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_blue.AutoEllipsis = true;
      this.label_blue.Location = new System.Drawing.Point(8, 130);
      this.label_blue.Name = "label_blue";
      this.label_blue.Size = new System.Drawing.Size(53, 20);
      this.label_blue.TabIndex = 3;
      this.label_blue.Text = "蓝芯片：";

      this.textBox_redLowReg.Location = new System.Drawing.Point(135, 47);
      this.textBox_redLowReg.Name = "textBox_redLowReg";
      this.textBox_redLowReg.Size = new System.Drawing.Size(45, 21);
      this.textBox_redLowReg.TabIndex = 2;
      this.textBox_redLowReg.TextChanged += new System.EventHandler(this.textBox_redLowReg_TextChanged);
      this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label_green.AutoEllipsis = true;
      this.label_green.Location = new System.Drawing.Point(8, 87);
      this.label_green.Name = "label_green";
      this.label_green.Size = new System.Drawing.Size(55, 20);
      this.label_green.TabIndex = 2;
      this.label_green.Text = "绿芯片：";

      this.label_red.AutoEllipsis = true;
      this.label_red.Location = new System.Drawing.Point(8, 47);
      this.label_red.Name = "label_red";
      this.label_red.Size = new System.Drawing.Size(55, 20);
      this.label_red.TabIndex = 1;
      this.label_red.Text = "红芯片：";

      this.textBox_blueHighReg.Location = new System.Drawing.Point(66, 128);
      this.textBox_blueHighReg.Name = "textBox_blueHighReg";
      this.textBox_blueHighReg.Size = new System.Drawing.Size(45, 21);
      this.textBox_blueHighReg.TabIndex = 5;
      this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_FirstGroupHigh_Validating);

      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(647, 369);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(35, 12);
      this.label11.TabIndex = 193;
      this.label11.Text = "1~255";
      this.label11.Visible = false;

      this.label4.AutoEllipsis = true;
      this.label4.Location = new System.Drawing.Point(196, 340);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(73, 22);
      this.label4.TabIndex = 195;
      this.label4.Text = "时间(H)：";
      this.label4.Visible = false;

      this.label2.AutoEllipsis = true;
      this.label2.Location = new System.Drawing.Point(455, 340);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(73, 22);
      this.label2.TabIndex = 197;
      this.label2.Text = "时间(L)：";
      this.label2.Visible = false;

      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(648, 341);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(35, 12);
      this.label5.TabIndex = 200;
      this.label5.Text = "1~255";
      this.label5.Visible = false;

      this.numericUpDown_LowAshCompensationOne5253.Location = new System.Drawing.Point(280, 337);
      this.numericUpDown_LowAshCompensationOne5253.Maximum = new decimal(new int[] {
      255,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationOne5253.Minimum = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationOne5253.Name = "numericUpDown_LowAshCompensationOne5253";
      this.numericUpDown_LowAshCompensationOne5253.Size = new System.Drawing.Size(60, 21);
      this.numericUpDown_LowAshCompensationOne5253.TabIndex = 196;
      this.numericUpDown_LowAshCompensationOne5253.Value = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numericUpDown_LowAshCompensationOne5253.Visible = false;

      this.checkBox_Gain.AutoSize = true;
      this.checkBox_Gain.Location = new System.Drawing.Point(15, 450);
      this.checkBox_Gain.Name = "checkBox_Gain";
      this.checkBox_Gain.Size = new System.Drawing.Size(96, 16);
      this.checkBox_Gain.TabIndex = 104;
      this.checkBox_Gain.Text = "电流增益调节";
      this.checkBox_Gain.UseVisualStyleBackColor = true;
      this.checkBox_Gain.CheckedChanged += new System.EventHandler(this.checkBox_Gain_CheckedChanged);

      this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
      this.groupBox_SerCong.Controls.Add(this.label_Prompt);
      this.groupBox_SerCong.Controls.Add(this.checkBox_SetConfig);
      this.groupBox_SerCong.Controls.Add(this.groupBox5);
      this.groupBox_SerCong.Location = new System.Drawing.Point(15, 475);
      this.groupBox_SerCong.Name = "groupBox_SerCong";
      this.groupBox_SerCong.Size = new System.Drawing.Size(686, 131);
      this.groupBox_SerCong.TabIndex = 103;
      this.groupBox_SerCong.TabStop = false;
      this.groupBox_SerCong.Text = "十字架消除设置";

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
      this.crystalButton_SetConfig.Location = new System.Drawing.Point(224, 18);
      this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
      this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
      this.crystalButton_SetConfig.TabIndex = 61;
      this.crystalButton_SetConfig.Text = "十字架消除";
      this.crystalButton_SetConfig.Transparency = ((byte)(50));
      this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
      this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);

      this.label_Prompt.AutoEllipsis = true;
      this.label_Prompt.Location = new System.Drawing.Point(380, 23);
      this.label_Prompt.Name = "label_Prompt";
      this.label_Prompt.Size = new System.Drawing.Size(296, 20);
      this.label_Prompt.TabIndex = 1;
      this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
      this.label_Prompt.Visible = false;

      this.checkBox_SetConfig.AutoEllipsis = true;
      this.checkBox_SetConfig.Location = new System.Drawing.Point(21, 22);
      this.checkBox_SetConfig.Name = "checkBox_SetConfig";
      this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
      this.checkBox_SetConfig.TabIndex = 0;
      this.checkBox_SetConfig.Text = "启用十字架消除";
      this.checkBox_SetConfig.UseVisualStyleBackColor = true;

      this.groupBox5.Controls.Add(this.label_chainRed);
      this.groupBox5.Controls.Add(this.label_SwapErrorPoint);
      this.groupBox5.Controls.Add(this.numericUpDown_RDislodgeBadPointsGrade);
      this.groupBox5.Controls.Add(this.numericUpDown_GDislodgeBadPointsGrade);
      this.groupBox5.Controls.Add(this.label_chainGreen);
      this.groupBox5.Controls.Add(this.numericUpDown_BDislodgeBadPointsGrade);
      this.groupBox5.Controls.Add(this.label37);
      this.groupBox5.Controls.Add(this.label_chainBue);
      this.groupBox5.Location = new System.Drawing.Point(15, 50);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(660, 72);
      this.groupBox5.TabIndex = 62;
      this.groupBox5.TabStop = false;

      this.label_chainRed.AutoEllipsis = true;
      this.label_chainRed.Location = new System.Drawing.Point(212, 15);
      this.label_chainRed.Name = "label_chainRed";
      this.label_chainRed.Size = new System.Drawing.Size(93, 20);
      this.label_chainRed.TabIndex = 206;
      this.label_chainRed.Text = "红芯片";
      this.label_chainRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label_SwapErrorPoint.AutoEllipsis = true;
      this.label_SwapErrorPoint.Location = new System.Drawing.Point(13, 38);
      this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
      this.label_SwapErrorPoint.Size = new System.Drawing.Size(162, 23);
      this.label_SwapErrorPoint.TabIndex = 174;
      this.label_SwapErrorPoint.Text = "十字架消除等级：";

      this.numericUpDown_RDislodgeBadPointsGrade.Location = new System.Drawing.Point(211, 40);
      this.numericUpDown_RDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
      8,
      0,
      0,
      0});
      this.numericUpDown_RDislodgeBadPointsGrade.Minimum = new decimal(new int[] {
      1,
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
      this.numericUpDown_RDislodgeBadPointsGrade.ValueChanged += new System.EventHandler(this.numericUpDown_RDislodgeBadPointsGrade_ValueChanged);

      this.numericUpDown_GDislodgeBadPointsGrade.Location = new System.Drawing.Point(341, 40);
      this.numericUpDown_GDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
      8,
      0,
      0,
      0});
      this.numericUpDown_GDislodgeBadPointsGrade.Minimum = new decimal(new int[] {
      1,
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
      this.numericUpDown_GDislodgeBadPointsGrade.ValueChanged += new System.EventHandler(this.numericUpDown_GDislodgeBadPointsGrade_ValueChanged);

      this.label_chainGreen.AutoEllipsis = true;
      this.label_chainGreen.Location = new System.Drawing.Point(326, 15);
      this.label_chainGreen.Name = "label_chainGreen";
      this.label_chainGreen.Size = new System.Drawing.Size(93, 20);
      this.label_chainGreen.TabIndex = 207;
      this.label_chainGreen.Text = "绿芯片";
      this.label_chainGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.numericUpDown_BDislodgeBadPointsGrade.Location = new System.Drawing.Point(461, 38);
      this.numericUpDown_BDislodgeBadPointsGrade.Maximum = new decimal(new int[] {
      8,
      0,
      0,
      0});
      this.numericUpDown_BDislodgeBadPointsGrade.Minimum = new decimal(new int[] {
      1,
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
      this.numericUpDown_BDislodgeBadPointsGrade.ValueChanged += new System.EventHandler(this.numericUpDown_BDislodgeBadPointsGrade_ValueChanged);

      this.label37.AutoEllipsis = true;
      this.label37.Location = new System.Drawing.Point(553, 42);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(77, 23);
      this.label37.TabIndex = 198;
      this.label37.Text = "(1-8)";

      this.label_chainBue.AutoEllipsis = true;
      this.label_chainBue.Location = new System.Drawing.Point(458, 15);
      this.label_chainBue.Name = "label_chainBue";
      this.label_chainBue.Size = new System.Drawing.Size(93, 20);
      this.label_chainBue.TabIndex = 208;
      this.label_chainBue.Text = "蓝芯片";
      this.label_chainBue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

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
      this.groupBox_Gain.Location = new System.Drawing.Point(13, 470);
      this.groupBox_Gain.Name = "groupBox_Gain";
      this.groupBox_Gain.Size = new System.Drawing.Size(696, 139);
      this.groupBox_Gain.TabIndex = 102;
      this.groupBox_Gain.TabStop = false;
      this.groupBox_Gain.Text = "电流增益";
      this.groupBox_Gain.Visible = false;

      this.checkBox_GainSynchronous.AutoEllipsis = true;
      this.checkBox_GainSynchronous.Location = new System.Drawing.Point(11, 107);
      this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
      this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
      this.checkBox_GainSynchronous.TabIndex = 36;
      this.checkBox_GainSynchronous.Text = "同步";
      this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
      this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);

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
      this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(602, 105);
      this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
      this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
      this.crystalButton_DefaultCurrent.TabIndex = 37;
      this.crystalButton_DefaultCurrent.Text = "默认值";
      this.crystalButton_DefaultCurrent.Transparency = ((byte)(50));
      this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
      this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);

      this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label_BGainUnit.AutoSize = true;
      this.label_BGainUnit.Location = new System.Drawing.Point(676, 81);
      this.label_BGainUnit.Name = "label_BGainUnit";
      this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
      this.label_BGainUnit.TabIndex = 35;
      this.label_BGainUnit.Text = "%";

      this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label_GGainUnit.AutoSize = true;
      this.label_GGainUnit.Location = new System.Drawing.Point(679, 50);
      this.label_GGainUnit.Name = "label_GGainUnit";
      this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
      this.label_GGainUnit.TabIndex = 35;
      this.label_GGainUnit.Text = "%";

      this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label_RGainUnit.AutoSize = true;
      this.label_RGainUnit.Location = new System.Drawing.Point(676, 21);
      this.label_RGainUnit.Name = "label_RGainUnit";
      this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
      this.label_RGainUnit.TabIndex = 35;
      this.label_RGainUnit.Text = "%";

      this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(626, 76);
      this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
      this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
      this.floatNumberTextbox_BlueGain.TabIndex = 8;
      this.floatNumberTextbox_BlueGain.Text = "100";
      this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
      this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);

      this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(625, 45);
      this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
      this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
      this.floatNumberTextbox_GreenGain.TabIndex = 5;
      this.floatNumberTextbox_GreenGain.Text = "100";
      this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
      this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);

      this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(626, 19);
      this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
      this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
      this.floatNumberTextbox_RedGain.TabIndex = 2;
      this.floatNumberTextbox_RedGain.Text = "100";
      this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
      this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);

      this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
      this.label_BGain.Location = new System.Drawing.Point(8, 75);
      this.label_BGain.Name = "label_BGain";
      this.label_BGain.Size = new System.Drawing.Size(29, 25);
      this.label_BGain.TabIndex = 11;
      this.label_BGain.Tag = "";
      this.label_BGain.Text = "B";
      this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
      this.label_GGain.Location = new System.Drawing.Point(8, 47);
      this.label_GGain.Name = "label_GGain";
      this.label_GGain.Size = new System.Drawing.Size(29, 25);
      this.label_GGain.TabIndex = 10;
      this.label_GGain.Tag = "";
      this.label_GGain.Text = "G";
      this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.label_RGain.BackColor = System.Drawing.Color.Red;
      this.label_RGain.Location = new System.Drawing.Point(8, 17);
      this.label_RGain.Name = "label_RGain";
      this.label_RGain.Size = new System.Drawing.Size(29, 25);
      this.label_RGain.TabIndex = 9;
      this.label_RGain.Tag = "";
      this.label_RGain.Text = "R";
      this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
      this.hScrollBar_BGain.LargeChange = 1;
      this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
      this.hScrollBar_BGain.Maximum = 255;
      this.hScrollBar_BGain.Name = "hScrollBar_BGain";
      this.hScrollBar_BGain.Size = new System.Drawing.Size(583, 20);
      this.hScrollBar_BGain.TabIndex = 7;
      this.hScrollBar_BGain.TabStop = true;
      this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);

      this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
      this.hScrollBar_GGain.LargeChange = 1;
      this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 47);
      this.hScrollBar_GGain.Maximum = 255;
      this.hScrollBar_GGain.Name = "hScrollBar_GGain";
      this.hScrollBar_GGain.Size = new System.Drawing.Size(583, 20);
      this.hScrollBar_GGain.TabIndex = 4;
      this.hScrollBar_GGain.TabStop = true;
      this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);

      this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
      | System.Windows.Forms.AnchorStyles.Right)));
      this.hScrollBar_RGain.LargeChange = 1;
      this.hScrollBar_RGain.Location = new System.Drawing.Point(39, 17);
      this.hScrollBar_RGain.Maximum = 255;
      this.hScrollBar_RGain.Name = "hScrollBar_RGain";
      this.hScrollBar_RGain.Size = new System.Drawing.Size(584, 20);
      this.hScrollBar_RGain.TabIndex = 1;
      this.hScrollBar_RGain.TabStop = true;
      this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);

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
      this.crystalButton_SewndData.Location = new System.Drawing.Point(605, 612);
      this.crystalButton_SewndData.Name = "crystalButton_SewndData";
      this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
      this.crystalButton_SewndData.TabIndex = 98;
      this.crystalButton_SewndData.Text = "发送";
      this.crystalButton_SewndData.Transparency = ((byte)(50));
      this.crystalButton_SewndData.UseVisualStyleBackColor = false;
      this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);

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
      this.crystalButton_expert.Location = new System.Drawing.Point(14, 614);
      this.crystalButton_expert.Name = "crystalButton_expert";
      this.crystalButton_expert.Size = new System.Drawing.Size(108, 28);
      this.crystalButton_expert.TabIndex = 97;
      this.crystalButton_expert.Text = "高级模式";
      this.crystalButton_expert.Transparency = ((byte)(50));
      this.crystalButton_expert.UseVisualStyleBackColor = false;
      this.crystalButton_expert.Click += new System.EventHandler(this.crystalButton_expert_Click);

      this.checkBox_AutoRester.AutoEllipsis = true;
      this.checkBox_AutoRester.Location = new System.Drawing.Point(237, 621);
      this.checkBox_AutoRester.Name = "checkBox_AutoRester";
      this.checkBox_AutoRester.Size = new System.Drawing.Size(98, 16);
      this.checkBox_AutoRester.TabIndex = 183;
      this.checkBox_AutoRester.Text = "自动复位";
      this.checkBox_AutoRester.UseVisualStyleBackColor = true;
      this.checkBox_AutoRester.CheckedChanged += new System.EventHandler(this.checkBox_AutoRester_CheckedChanged);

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
      this.crystalButton_AutoResterSet.Location = new System.Drawing.Point(352, 615);
      this.crystalButton_AutoResterSet.Name = "crystalButton_AutoResterSet";
      this.crystalButton_AutoResterSet.Size = new System.Drawing.Size(85, 28);
      this.crystalButton_AutoResterSet.TabIndex = 182;
      this.crystalButton_AutoResterSet.Text = "自动复位设置";
      this.crystalButton_AutoResterSet.Transparency = ((byte)(50));
      this.crystalButton_AutoResterSet.UseVisualStyleBackColor = false;
      this.crystalButton_AutoResterSet.Click += new System.EventHandler(this.crystalButton_AutoResterSet_Click);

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
      this.crystalButton_Rester.Location = new System.Drawing.Point(443, 613);
      this.crystalButton_Rester.Name = "crystalButton_Rester";
      this.crystalButton_Rester.Size = new System.Drawing.Size(85, 28);
      this.crystalButton_Rester.TabIndex = 181;
      this.crystalButton_Rester.Text = "复位 ";
      this.crystalButton_Rester.Transparency = ((byte)(50));
      this.crystalButton_Rester.UseVisualStyleBackColor = false;
      this.crystalButton_Rester.Click += new System.EventHandler(this.crystalButton_Rester_Click);

      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.panel_expert);
      this.Controls.Add(this.checkBox_AutoRester);
      this.Controls.Add(this.crystalButton_AutoResterSet);
      this.Controls.Add(this.groupBox_Gain);
      this.Controls.Add(this.crystalButton_Rester);
      this.Controls.Add(this.crystalButton_SewndData);
      this.Controls.Add(this.crystalButton_expert);
      this.Controls.Add(this.checkBox_Gain);
      this.Controls.Add(this.groupBox_SerCong);
      this.Controls.Add(this.panel1);
      this.Name = "UC_MBI5253BExtend";
      this.Size = new System.Drawing.Size(719, 647);
      this.Load += new System.EventHandler(this.UC_MBI5253Extend_Load);
      this.panel1.ResumeLayout(false);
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
      this.panel_expert.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox_FourReg.ResumeLayout(false);
      this.groupBox_FourReg.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo)).EndInit();
      this.groupBox_Six.ResumeLayout(false);
      this.groupBox_Six.PerformLayout();
      this.groupBox_third.ResumeLayout(false);
      this.groupBox_third.PerformLayout();
      this.groupBox_Five.ResumeLayout(false);
      this.groupBox_Five.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).EndInit();
      this.groupBox_Second.ResumeLayout(false);
      this.groupBox_Second.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne)).EndInit();
      this.groupBox_first.ResumeLayout(false);
      this.groupBox_first.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).EndInit();
      this.groupBox_SerCong.ResumeLayout(false);
      this.groupBox5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDislodgeBadPointsGrade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDislodgeBadPointsGrade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDislodgeBadPointsGrade)).EndInit();
      this.groupBox_Gain.ResumeLayout(false);
      this.groupBox_Gain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
