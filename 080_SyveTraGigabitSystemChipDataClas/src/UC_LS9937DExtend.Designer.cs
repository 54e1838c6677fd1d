namespace SyveTra.GigabitSystem.ChipDataClass
{
	public partial class UC_LS9937DExtend : UC_LSExtend
	{
		private void InitializeComponent()
		{
			this.numericUpDown_TotalNumber = new System.Windows.Forms.NumericUpDown();
			this.label_TotalNumber = new System.Windows.Forms.Label();
			this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
			this.crystalButton_LoadTestData = new global::Nova.Control.CrystalButton();
			this.checkBox_TakePhotosOptimization = new System.Windows.Forms.Label();
			this.numericUpDown_PictureOptimization = new System.Windows.Forms.NumericUpDown();
			this.label_PictureOptimizationRange = new System.Windows.Forms.Label();
			this.label_TimeDivisionOpen = new System.Windows.Forms.Label();
			this.numericUpDown_RTimeDivisionOpen = new System.Windows.Forms.NumericUpDown();
			this.label_TimeDivisionOpenRange = new System.Windows.Forms.Label();
			this.numericUpDown_GTimeDivisionOpen = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BTimeDivisionOpen = new System.Windows.Forms.NumericUpDown();
			this.label_CaterpillarOptimization = new System.Windows.Forms.Label();
			this.numericUpDown_RCaterpillarOptimization = new System.Windows.Forms.NumericUpDown();
			this.label_CaterpillarOptimizationRange = new System.Windows.Forms.Label();
			this.numericUpDown_GCaterpillarOptimization = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BCaterpillarOptimization = new System.Windows.Forms.NumericUpDown();
			this.label_CrossCouplingToAdjust = new System.Windows.Forms.Label();
			this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
			this.label_CouplingOptimizationOneRange = new System.Windows.Forms.Label();
			this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
			this.label_ShadowEliminationLevel1 = new System.Windows.Forms.Label();
			this.numericUpDown_RBlankingLevel = new System.Windows.Forms.NumericUpDown();
			this.label_BlankingLevelRange = new System.Windows.Forms.Label();
			this.numericUpDown_GBlankingLevel = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BBlankingLevel = new System.Windows.Forms.NumericUpDown();
			this.label_VC1 = new System.Windows.Forms.Label();
			this.numericUpDown_RVC1 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GVC1 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BVC1 = new System.Windows.Forms.NumericUpDown();
			this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
			this.numericUpDown_RLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
			this.label_LowGrayColorCompensationUnit = new System.Windows.Forms.Label();
			this.numericUpDown_GLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_BLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
			this.label_JumpGrayCompensationOneOrTwo = new System.Windows.Forms.Label();
			this.numericUpDown_JumpGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
			this.label_JumpGrayCompensationOneOrTwoRange = new System.Windows.Forms.Label();
			this.numericUpDown_JumpGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
			this.label_TheBrightness = new System.Windows.Forms.Label();
			this.numericUpDown_BrightnessMaximum = new System.Windows.Forms.NumericUpDown();
			this.label_BrightnessMaximumUnit = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.numericUpDown_LowAshClampSwitchB = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_LowAshClampSwitchG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_LowAshClampSwitchR = new System.Windows.Forms.NumericUpDown();
			this.label_LowAshClampSwitch = new System.Windows.Forms.Label();
			this.label_slowopen1616 = new System.Windows.Forms.Label();
			this.numericUpDown_SlowOpen3B = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SlowOpen3G = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SlowOpen3R = new System.Windows.Forms.NumericUpDown();
			this.label_SlowOpen3 = new System.Windows.Forms.Label();
			this.numericUpDown_SlowOpen2B = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SlowOpen2G = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SlowOpen2R = new System.Windows.Forms.NumericUpDown();
			this.label_SlowOpen2 = new System.Windows.Forms.Label();
			this.numericUpDown_SlowOpen1B = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SlowOpen1G = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SlowOpen1R = new System.Windows.Forms.NumericUpDown();
			this.label_SlowOpen1 = new System.Windows.Forms.Label();
			this.numericUpDown_BColumnClampSwitch = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GColumnClampSwitch = new System.Windows.Forms.NumericUpDown();
			this.label_ColumnClampSwitchRange = new System.Windows.Forms.Label();
			this.numericUpDown_RColumnClampSwitch = new System.Windows.Forms.NumericUpDown();
			this.label_ColumnClampSwitch = new System.Windows.Forms.Label();
			this.numericUpDown_BMiddleGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GMiddleGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
			this.label_MiddleGrayColorCompensationRange = new System.Windows.Forms.Label();
			this.numericUpDown_RMiddleGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
			this.label_MiddleGrayColorCompensation = new System.Windows.Forms.Label();
			this.numericUpDown_BHighGraySacleCompensation = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GHighGraySacleCompensation = new System.Windows.Forms.NumericUpDown();
			this.label_HighGraySacleCompensationRange = new System.Windows.Forms.Label();
			this.numericUpDown_RHighGraySacleCompensation = new System.Windows.Forms.NumericUpDown();
			this.label_HighGraySacleCompensation = new System.Windows.Forms.Label();
			this.numericUpDown_3DParam = new System.Windows.Forms.NumericUpDown();
			this.label_3DParam = new System.Windows.Forms.Label();
			this.label_3DParamRange = new System.Windows.Forms.Label();
			this.numericUpDown_BTheFirstScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GTheFirstScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
			this.label_TheFirstScanDarkCompensationRange = new System.Windows.Forms.Label();
			this.numericUpDown_RTheFirstScanDarkCompensation = new System.Windows.Forms.NumericUpDown();
			this.label_TheFirstScanDarkCompensation = new System.Windows.Forms.Label();
			this.label_MinPWMRange = new System.Windows.Forms.Label();
			this.numericUpDown_MinPWM = new System.Windows.Forms.NumericUpDown();
			this.label_MinPlus = new System.Windows.Forms.Label();
			this.label_CommunicationPWMRange = new System.Windows.Forms.Label();
			this.numericUpDown_CommunicationPWMHigh = new System.Windows.Forms.NumericUpDown();
			this.label_CommunicationPWM = new System.Windows.Forms.Label();
			this.numericUpDown_CommunicationPWMLow = new System.Windows.Forms.NumericUpDown();
			this.label_ScanTimes = new System.Windows.Forms.Label();
			this.label_Gain = new System.Windows.Forms.GroupBox();
			this.floatNumberTextbox_BCurrentGain = new global::Nova.Control.FloatNumberTextbox();
			this.floatNumberTextbox_GCurrentGain = new global::Nova.Control.FloatNumberTextbox();
			this.floatNumberTextbox_RCurrentGain = new global::Nova.Control.FloatNumberTextbox();
			this.checkBox_WhiteBalance = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.hScrollBar_BCurrentGain = new System.Windows.Forms.HScrollBar();
			this.hScrollBar_GCurrentGain = new System.Windows.Forms.HScrollBar();
			this.hScrollBar_RCurrentGain = new System.Windows.Forms.HScrollBar();
			this.label_BlankingMod = new System.Windows.Forms.Label();
			this.comboBox_RColumnBlankingMode = new System.Windows.Forms.ComboBox();
			this.comboBox_GColumnBlankingMode = new System.Windows.Forms.ComboBox();
			this.comboBox_BColumnBlankingMode = new System.Windows.Forms.ComboBox();
			this.label_FieldFrequencyRange = new System.Windows.Forms.Label();
			this.numericUpDown_Fieldfreqency = new System.Windows.Forms.NumericUpDown();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label_GearCurrent = new System.Windows.Forms.Label();
			this.numericUpDown_GearCurrentR = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GearCurrentG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_GearCurrentB = new System.Windows.Forms.NumericUpDown();
			this.label_LowAshClampOpenPosition = new System.Windows.Forms.Label();
			this.numericUpDown_LowAshClampOpenPositionR = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_LowAshClampOpenPositionG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_LowAshClampOpenPositionB = new System.Windows.Forms.NumericUpDown();
			this.label_LowAshClampClosePosition = new System.Windows.Forms.Label();
			this.numericUpDown_LowAshClampClosePositionR = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_LowAshClampClosePositionG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_LowAshClampClosePositionB = new System.Windows.Forms.NumericUpDown();
			this.label_M_MREF = new System.Windows.Forms.Label();
			this.numericUpDown_MREFR = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_MREFG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_MREFB = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SV_DETB = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SV_DETG = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_SV_DETR = new System.Windows.Forms.NumericUpDown();
			this.label_SV_DET = new System.Windows.Forms.Label();
			this.numericUpDown_V_DET1_OPEN_B = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_V_DET1_OPEN_G = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_V_DET1_OPEN_R = new System.Windows.Forms.NumericUpDown();
			this.label_V_DET1_OPEN = new System.Windows.Forms.Label();
			this.numericUpDown_V_DET2_OPEN_B = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_V_DET2_OPEN_G = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_V_DET2_OPEN_R = new System.Windows.Forms.NumericUpDown();
			this.label_V_DET2_OPEN = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label_ElectricityAmend = new System.Windows.Forms.Label();
			this.checkBox_CorrectionEnable = new System.Windows.Forms.CheckBox();
			this.label_VC1031 = new System.Windows.Forms.Label();
			this.label_slowopen26 = new System.Windows.Forms.Label();
			this.label_slowopen363 = new System.Windows.Forms.Label();
			this.label_lowGrayqianwei = new System.Windows.Forms.Label();
			this.label_lowqopensetting = new System.Windows.Forms.Label();
			this.label_lowqopensetting23 = new System.Windows.Forms.Label();
			this.label_mmrefs = new System.Windows.Forms.Label();
			this.label_svdet = new System.Windows.Forms.Label();
			this.label_vdet1opens12 = new System.Windows.Forms.Label();
			this.label_vdet1opens12123 = new System.Windows.Forms.Label();
			this.tabControl_Extend.SuspendLayout();
			this.tabPage_Common.SuspendLayout();
			this.groupBox_NormalSet.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
			this.panel_GammaParan.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).BeginInit();
			this.groupBox_Gain.SuspendLayout();
			this.tabPage_Extend.SuspendLayout();
			this.groupBox_AnotherShadow.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
			this.groupBox_AnotherConfig.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
			this.groupBox_RowConfig.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
			this.panel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_PictureOptimization)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTimeDivisionOpen)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTimeDivisionOpen)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTimeDivisionOpen)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCaterpillarOptimization)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCaterpillarOptimization)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCaterpillarOptimization)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingLevel)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingLevel)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingLevel)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RVC1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GVC1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BVC1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_JumpGrayCompensationOne)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_JumpGrayCompensationTwo)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BrightnessMaximum)).BeginInit();
			this.groupBox2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampSwitchB)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampSwitchG)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampSwitchR)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen3B)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen3G)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen3R)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen2B)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen2G)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen2R)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen1B)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen1G)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen1R)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BColumnClampSwitch)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GColumnClampSwitch)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RColumnClampSwitch)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BMiddleGrayColorCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GMiddleGrayColorCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RMiddleGrayColorCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighGraySacleCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighGraySacleCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighGraySacleCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstScanDarkCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstScanDarkCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstScanDarkCompensation)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinPWM)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommunicationPWMHigh)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommunicationPWMLow)).BeginInit();
			this.label_Gain.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_Fieldfreqency)).BeginInit();
			this.panel2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GearCurrentR)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GearCurrentG)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GearCurrentB)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampOpenPositionR)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampOpenPositionG)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampOpenPositionB)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampClosePositionR)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampClosePositionG)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampClosePositionB)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_MREFR)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_MREFG)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_MREFB)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SV_DETB)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SV_DETG)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SV_DETR)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET1_OPEN_B)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET1_OPEN_G)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET1_OPEN_R)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET2_OPEN_B)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET2_OPEN_G)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET2_OPEN_R)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl_Extend
			// 
			this.tabControl_Extend.Size = new System.Drawing.Size(748, 582);
			// 
			// tabPage_Common
			// 
			this.tabPage_Common.Controls.Add(this.label_Gain);
			this.tabPage_Common.Size = new System.Drawing.Size(740, 556);
			this.tabPage_Common.Controls.SetChildIndex(this.label_Gain, 0);
			this.tabPage_Common.Controls.SetChildIndex(this.groupBox_Gain, 0);
			this.tabPage_Common.Controls.SetChildIndex(this.groupBox_NormalSet, 0);
			// 
			// groupBox_NormalSet
			// 
			this.groupBox_NormalSet.Controls.Add(this.label_vdet1opens12123);
			this.groupBox_NormalSet.Controls.Add(this.label_vdet1opens12);
			this.groupBox_NormalSet.Controls.Add(this.label_svdet);
			this.groupBox_NormalSet.Controls.Add(this.label_mmrefs);
			this.groupBox_NormalSet.Controls.Add(this.label_lowqopensetting23);
			this.groupBox_NormalSet.Controls.Add(this.label_lowqopensetting);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_V_DET2_OPEN_B);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_V_DET2_OPEN_G);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_V_DET2_OPEN_R);
			this.groupBox_NormalSet.Controls.Add(this.label_V_DET2_OPEN);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_V_DET1_OPEN_B);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_V_DET1_OPEN_G);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_V_DET1_OPEN_R);
			this.groupBox_NormalSet.Controls.Add(this.label_V_DET1_OPEN);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_SV_DETB);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_SV_DETG);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_SV_DETR);
			this.groupBox_NormalSet.Controls.Add(this.label_SV_DET);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_MREFB);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_MREFG);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_MREFR);
			this.groupBox_NormalSet.Controls.Add(this.label_M_MREF);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_LowAshClampClosePositionB);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_LowAshClampClosePositionG);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_LowAshClampClosePositionR);
			this.groupBox_NormalSet.Controls.Add(this.label_LowAshClampClosePosition);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_LowAshClampOpenPositionB);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_LowAshClampOpenPositionG);
			this.groupBox_NormalSet.Controls.Add(this.numericUpDown_LowAshClampOpenPositionR);
			this.groupBox_NormalSet.Controls.Add(this.label_LowAshClampOpenPosition);
			this.groupBox_NormalSet.Controls.Add(this.groupBox2);
			this.groupBox_NormalSet.Location = new System.Drawing.Point(3, 0);
			this.groupBox_NormalSet.Size = new System.Drawing.Size(737, 367);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_MidGrayCompsention, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_HighGrayRange, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_LowGrayRange, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_LowGrayOffsetCompsention, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_redJumpThree, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_greenJumpThree, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_blueJumpThree, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_redJumpTwo, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_greenJumpTwo, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_blueJumpTwo, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_redJumpOne, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_greenJumpOne, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_GreyColorCompensation, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_lowGrayOffsetCompsentionRange, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_blueJumpOne, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_OpenTestGradeRange, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.checkBox_OpenTestSwitch, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_redOpenTest, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_OpenTestGrade, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_greenOpenTest, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_blueOpenTest, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.crystalButton_Test, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateTwo, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateThree, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label__ColUpVoltateLimit, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColUpVoltateOne, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_UnderEliminateGhosting, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_FirstCompsation, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointThree, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineRed, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointOne, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_FirstLineRedL, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_ColEliminateUpPointLimit, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineGreen, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_FirstLineBlue, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_ColEliminateUpPointTwo, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.panel_GammaParan, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_EliminateTheWordGhost, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_maxBrightValue, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label14, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_maxBrightValue, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.groupBox2, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.checkBox_GammaParameter, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.panel1, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_LowAshClampOpenPosition, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_LowAshClampOpenPositionR, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_LowAshClampOpenPositionG, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_LowAshClampOpenPositionB, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_LowAshClampClosePosition, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_LowAshClampClosePositionR, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_LowAshClampClosePositionG, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_LowAshClampClosePositionB, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_M_MREF, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_MREFR, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_MREFG, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_MREFB, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_SV_DET, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_SV_DETR, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_SV_DETG, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_SV_DETB, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_V_DET1_OPEN, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_V_DET1_OPEN_R, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_V_DET1_OPEN_G, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_V_DET1_OPEN_B, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_V_DET2_OPEN, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_V_DET2_OPEN_R, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_V_DET2_OPEN_G, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.numericUpDown_V_DET2_OPEN_B, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_lowqopensetting, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_lowqopensetting23, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_mmrefs, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_svdet, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_vdet1opens12, 0);
			this.groupBox_NormalSet.Controls.SetChildIndex(this.label_vdet1opens12123, 0);
			// 
			// checkBox_GammaParameter
			// 
			this.checkBox_GammaParameter.AutoEllipsis = true;
			this.checkBox_GammaParameter.AutoSize = false;
			this.checkBox_GammaParameter.Checked = true;
			this.checkBox_GammaParameter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_GammaParameter.Location = new System.Drawing.Point(638, 184);
			this.checkBox_GammaParameter.Size = new System.Drawing.Size(89, 16);
			// 
			// numericUpDown_maxBrightValue
			// 
			this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(127, 387);
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(177, 388);
			// 
			// label_maxBrightValue
			// 
			this.label_maxBrightValue.Location = new System.Drawing.Point(3, 387);
			// 
			// label_EliminateTheWordGhost
			// 
			this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(3, 360);
			// 
			// panel_GammaParan
			// 
			this.panel_GammaParan.Location = new System.Drawing.Point(458, 191);
			this.panel_GammaParan.Size = new System.Drawing.Size(272, 175);
			// 
			// numericUpDown_ColEliminateUpPointTwo
			// 
			this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(177, 360);
			// 
			// numericUpDown_FirstLineBlue
			// 
			this.numericUpDown_FirstLineBlue.Location = new System.Drawing.Point(227, 302);
			// 
			// numericUpDown_FirstLineGreen
			// 
			this.numericUpDown_FirstLineGreen.Location = new System.Drawing.Point(177, 302);
			// 
			// label_ColEliminateUpPointLimit
			// 
			this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(277, 360);
			// 
			// label_FirstLineRedL
			// 
			this.label_FirstLineRedL.Location = new System.Drawing.Point(276, 302);
			// 
			// numericUpDown_ColEliminateUpPointOne
			// 
			this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(127, 360);
			// 
			// numericUpDown_FirstLineRed
			// 
			this.numericUpDown_FirstLineRed.Location = new System.Drawing.Point(127, 302);
			// 
			// numericUpDown_ColEliminateUpPointThree
			// 
			this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(227, 360);
			// 
			// label_FirstCompsation
			// 
			this.label_FirstCompsation.Location = new System.Drawing.Point(3, 302);
			// 
			// label_UnderEliminateGhosting
			// 
			this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(3, 329);
			// 
			// numericUpDown_ColUpVoltateOne
			// 
			this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(127, 329);
			// 
			// label__ColUpVoltateLimit
			// 
			this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(277, 329);
			// 
			// numericUpDown_ColUpVoltateThree
			// 
			this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(227, 329);
			// 
			// numericUpDown_ColUpVoltateTwo
			// 
			this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(177, 329);
			// 
			// groupBox_Gain
			// 
			this.groupBox_Gain.Location = new System.Drawing.Point(8, 547);
			this.groupBox_Gain.Size = new System.Drawing.Size(751, 138);
			// 
			// label_BGainUnit
			// 
			this.label_BGainUnit.Location = new System.Drawing.Point(731, 83);
			// 
			// label_GGainUnit
			// 
			this.label_GGainUnit.Location = new System.Drawing.Point(731, 55);
			// 
			// label_RGainUnit
			// 
			this.label_RGainUnit.Location = new System.Drawing.Point(731, 23);
			// 
			// floatNumberTextbox_BlueGain
			// 
			this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(681, 78);
			this.floatNumberTextbox_BlueGain.Text = "0.0";
			// 
			// floatNumberTextbox_GreenGain
			// 
			this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(680, 49);
			this.floatNumberTextbox_GreenGain.Text = "0.0";
			// 
			// floatNumberTextbox_RedGain
			// 
			this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(681, 21);
			this.floatNumberTextbox_RedGain.Text = "0.0";
			// 
			// hScrollBar_BGain
			// 
			this.hScrollBar_BGain.Size = new System.Drawing.Size(729, 20);
			// 
			// hScrollBar_GGain
			// 
			this.hScrollBar_GGain.Size = new System.Drawing.Size(729, 20);
			// 
			// hScrollBar_RGain
			// 
			this.hScrollBar_RGain.Size = new System.Drawing.Size(729, 20);
			// 
			// tabPage_Extend
			// 
			this.tabPage_Extend.Size = new System.Drawing.Size(740, 556);
			// 
			// groupBox_AnotherShadow
			// 
			this.groupBox_AnotherShadow.Controls.Add(this.comboBox_BColumnBlankingMode);
			this.groupBox_AnotherShadow.Controls.Add(this.comboBox_GColumnBlankingMode);
			this.groupBox_AnotherShadow.Controls.Add(this.comboBox_RColumnBlankingMode);
			this.groupBox_AnotherShadow.Controls.Add(this.label_BlankingMod);
			this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CommunicationPWMLow);
			this.groupBox_AnotherShadow.Controls.Add(this.label_CommunicationPWMRange);
			this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CommunicationPWMHigh);
			this.groupBox_AnotherShadow.Controls.Add(this.label_CommunicationPWM);
			this.groupBox_AnotherShadow.Controls.Add(this.label_MinPWMRange);
			this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_MinPWM);
			this.groupBox_AnotherShadow.Controls.Add(this.label_MinPlus);
			this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_BTheFirstScanDarkCompensation);
			this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_GTheFirstScanDarkCompensation);
			this.groupBox_AnotherShadow.Controls.Add(this.label_TheFirstScanDarkCompensationRange);
			this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_RTheFirstScanDarkCompensation);
			this.groupBox_AnotherShadow.Controls.Add(this.label_TheFirstScanDarkCompensation);
			this.groupBox_AnotherShadow.Size = new System.Drawing.Size(339, 221);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_TheFirstScanDarkCompensation, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_RTheFirstScanDarkCompensation, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_TheFirstScanDarkCompensationRange, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_GTheFirstScanDarkCompensation, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_BTheFirstScanDarkCompensation, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageOne, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CourrentThresholdVoltage, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageTwo, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CourrentThresholdVoltageThree, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CourrentThresholdVoltageLimit, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ModePinControl, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlOne, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlTwo, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_ModePinControlThree, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ModePinControlRange, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_EliminateModle, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LineCharge9929, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBoxWithTooltip_EliminateModle, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_LineChargeval, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_LineCharge, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_MinPlus, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_MinPWM, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_MinPWMRange, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CommunicationPWM, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CommunicationPWMHigh, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CommunicationPWMRange, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CommunicationPWMLow, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_BlankingMod, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBox_RColumnBlankingMode, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBox_GColumnBlankingMode, 0);
			this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBox_BColumnBlankingMode, 0);
			// 
			// numericUpDown_LineCharge
			// 
			this.numericUpDown_LineCharge.Size = new System.Drawing.Size(82, 21);
			// 
			// comboBoxWithTooltip_EliminateModle
			// 
			this.comboBoxWithTooltip_EliminateModle.Location = new System.Drawing.Point(117, 229);
			// 
			// label_LineCharge9929
			// 
			this.label_LineCharge9929.Location = new System.Drawing.Point(213, 51);
			this.label_LineCharge9929.Size = new System.Drawing.Size(61, 20);
			// 
			// label_EliminateModle
			// 
			this.label_EliminateModle.Location = new System.Drawing.Point(9, 229);
			// 
			// label_ModePinControlRange
			// 
			this.label_ModePinControlRange.Location = new System.Drawing.Point(287, 134);
			// 
			// numericUpDown_ModePinControlThree
			// 
			this.numericUpDown_ModePinControlThree.Location = new System.Drawing.Point(232, 133);
			this.numericUpDown_ModePinControlThree.Size = new System.Drawing.Size(51, 21);
			// 
			// numericUpDown_ModePinControlTwo
			// 
			this.numericUpDown_ModePinControlTwo.Location = new System.Drawing.Point(174, 133);
			this.numericUpDown_ModePinControlTwo.Size = new System.Drawing.Size(52, 21);
			// 
			// numericUpDown_ModePinControlOne
			// 
			this.numericUpDown_ModePinControlOne.Location = new System.Drawing.Point(117, 133);
			this.numericUpDown_ModePinControlOne.Size = new System.Drawing.Size(50, 21);
			// 
			// label_ModePinControl
			// 
			this.label_ModePinControl.Location = new System.Drawing.Point(9, 134);
			// 
			// label_CourrentThresholdVoltageLimit
			// 
			this.label_CourrentThresholdVoltageLimit.Location = new System.Drawing.Point(287, 105);
			// 
			// numericUpDown_CourrentThresholdVoltageThree
			// 
			this.numericUpDown_CourrentThresholdVoltageThree.Location = new System.Drawing.Point(232, 104);
			this.numericUpDown_CourrentThresholdVoltageThree.Size = new System.Drawing.Size(51, 21);
			// 
			// numericUpDown_CourrentThresholdVoltageTwo
			// 
			this.numericUpDown_CourrentThresholdVoltageTwo.Location = new System.Drawing.Point(174, 104);
			this.numericUpDown_CourrentThresholdVoltageTwo.Size = new System.Drawing.Size(52, 21);
			// 
			// label_CourrentThresholdVoltage
			// 
			this.label_CourrentThresholdVoltage.Location = new System.Drawing.Point(9, 105);
			// 
			// numericUpDown_CourrentThresholdVoltageOne
			// 
			this.numericUpDown_CourrentThresholdVoltageOne.Location = new System.Drawing.Point(117, 104);
			this.numericUpDown_CourrentThresholdVoltageOne.Size = new System.Drawing.Size(50, 21);
			// 
			// groupBox_AnotherConfig
			// 
			this.groupBox_AnotherConfig.Controls.Add(this.label_ElectricityAmend);
			this.groupBox_AnotherConfig.Controls.Add(this.checkBox1);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GearCurrentB);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GearCurrentG);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GearCurrentR);
			this.groupBox_AnotherConfig.Controls.Add(this.label_GearCurrent);
			this.groupBox_AnotherConfig.Controls.Add(this.panel2);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_Fieldfreqency);
			this.groupBox_AnotherConfig.Controls.Add(this.label_FieldFrequencyRange);
			this.groupBox_AnotherConfig.Controls.Add(this.label_3DParamRange);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_3DParam);
			this.groupBox_AnotherConfig.Controls.Add(this.label_3DParam);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_BHighGraySacleCompensation);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GHighGraySacleCompensation);
			this.groupBox_AnotherConfig.Controls.Add(this.label_HighGraySacleCompensationRange);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_RHighGraySacleCompensation);
			this.groupBox_AnotherConfig.Controls.Add(this.label_HighGraySacleCompensation);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_BMiddleGrayColorCompensation);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GMiddleGrayColorCompensation);
			this.groupBox_AnotherConfig.Controls.Add(this.label_MiddleGrayColorCompensationRange);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_RMiddleGrayColorCompensation);
			this.groupBox_AnotherConfig.Controls.Add(this.label_MiddleGrayColorCompensation);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_BColumnClampSwitch);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GColumnClampSwitch);
			this.groupBox_AnotherConfig.Controls.Add(this.label_ColumnClampSwitchRange);
			this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_RColumnClampSwitch);
			this.groupBox_AnotherConfig.Controls.Add(this.label_ColumnClampSwitch);
			this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_LoadTestData);
			this.groupBox_AnotherConfig.Location = new System.Drawing.Point(347, 18);
			this.groupBox_AnotherConfig.Size = new System.Drawing.Size(381, 450);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_PassThrough, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame_range, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase_range, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Conpensate_range, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ConpenSation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Conpensate, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_32Port9929, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_Conpensate, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_IsNewPcbVersion, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Frame, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frequence, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_MHz, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_sysClkAndPhase, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_StartRefresh, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_RGBSort, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Hz, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_highNumber, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_RGBSort, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_highNumber, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_StartRefresh, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_FixValue, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValue, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValueRange, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.crystalButton_LoadTestData, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ColumnClampSwitch, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_RColumnClampSwitch, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ColumnClampSwitchRange, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_GColumnClampSwitch, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_BColumnClampSwitch, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_MiddleGrayColorCompensation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_RMiddleGrayColorCompensation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_MiddleGrayColorCompensationRange, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_GMiddleGrayColorCompensation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_BMiddleGrayColorCompensation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_HighGraySacleCompensation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_RHighGraySacleCompensation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_HighGraySacleCompensationRange, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_GHighGraySacleCompensation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_BHighGraySacleCompensation, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_3DParam, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_3DParam, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_3DParamRange, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FieldFrequencyRange, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_Fieldfreqency, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.panel2, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_GearCurrent, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_GearCurrentR, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_GearCurrentG, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_GearCurrentB, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox1, 0);
			this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ElectricityAmend, 0);
			// 
			// label_FixValueRange
			// 
			this.label_FixValueRange.Location = new System.Drawing.Point(212, 97);
			// 
			// label_FixValue
			// 
			this.label_FixValue.Location = new System.Drawing.Point(4, 97);
			this.label_FixValue.Size = new System.Drawing.Size(103, 20);
			// 
			// label_ROScaleRange
			// 
			this.label_ROScaleRange.Location = new System.Drawing.Point(211, 6);
			// 
			// numericUpDown_FixValue
			// 
			this.numericUpDown_FixValue.Location = new System.Drawing.Point(119, 97);
			// 
			// label_PrePullParameterArange
			// 
			this.label_PrePullParameterArange.Location = new System.Drawing.Point(270, 36);
			// 
			// label_PrePullParameter
			// 
			this.label_PrePullParameter.Location = new System.Drawing.Point(3, 36);
			this.label_PrePullParameter.Size = new System.Drawing.Size(103, 20);
			// 
			// numericUpDownVal2
			// 
			this.numericUpDownVal2.Location = new System.Drawing.Point(219, 35);
			// 
			// numericUpDownVal1
			// 
			this.numericUpDownVal1.Location = new System.Drawing.Point(170, 35);
			// 
			// numericUpDownVal0
			// 
			this.numericUpDownVal0.Location = new System.Drawing.Point(118, 35);
			// 
			// comboBox_StartRefresh
			// 
			this.comboBox_StartRefresh.Location = new System.Drawing.Point(119, 150);
			// 
			// comboBox_highNumber
			// 
			this.comboBox_highNumber.Location = new System.Drawing.Point(119, 124);
			// 
			// comboBox_RGBSort
			// 
			this.comboBox_RGBSort.Location = new System.Drawing.Point(119, 257);
			// 
			// label_highNumber
			// 
			this.label_highNumber.Location = new System.Drawing.Point(4, 124);
			this.label_highNumber.Size = new System.Drawing.Size(103, 20);
			// 
			// label_Hz
			// 
			this.label_Hz.Location = new System.Drawing.Point(212, 150);
			// 
			// label_RGBSort
			// 
			this.label_RGBSort.Location = new System.Drawing.Point(4, 257);
			this.label_RGBSort.Size = new System.Drawing.Size(103, 20);
			// 
			// label_StartRefresh
			// 
			this.label_StartRefresh.Location = new System.Drawing.Point(4, 150);
			this.label_StartRefresh.Size = new System.Drawing.Size(103, 20);
			// 
			// label_sysClkAndPhase
			// 
			this.label_sysClkAndPhase.Location = new System.Drawing.Point(4, 70);
			this.label_sysClkAndPhase.Size = new System.Drawing.Size(103, 20);
			// 
			// label_MHz
			// 
			this.label_MHz.Location = new System.Drawing.Point(212, 70);
			// 
			// label_Frequence
			// 
			this.label_Frequence.Location = new System.Drawing.Point(212, 43);
			// 
			// label_Frame
			// 
			this.label_Frame.Location = new System.Drawing.Point(4, 43);
			this.label_Frame.Size = new System.Drawing.Size(103, 20);
			// 
			// checkBox_IsNewPcbVersion
			// 
			this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(142, 454);
			this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(91, 20);
			// 
			// crystalButton_Conpensate
			// 
			this.crystalButton_Conpensate.Location = new System.Drawing.Point(297, 231);
			// 
			// checkBox_32Port9929
			// 
			this.checkBox_32Port9929.Location = new System.Drawing.Point(6, 454);
			this.checkBox_32Port9929.Size = new System.Drawing.Size(118, 20);
			// 
			// checkBox_PassThrough
			// 
			this.checkBox_PassThrough.Location = new System.Drawing.Point(8, 335);
			this.checkBox_PassThrough.Size = new System.Drawing.Size(75, 20);
			// 
			// label_ConpenSation
			// 
			this.label_ConpenSation.Location = new System.Drawing.Point(4, 233);
			this.label_ConpenSation.Size = new System.Drawing.Size(103, 20);
			// 
			// numericUpDown_ROScale
			// 
			this.numericUpDown_ROScale.Location = new System.Drawing.Point(118, 5);
			// 
			// label_ROScale
			// 
			this.label_ROScale.Location = new System.Drawing.Point(3, 6);
			this.label_ROScale.Size = new System.Drawing.Size(103, 20);
			// 
			// groupBox_RowConfig
			// 
			this.groupBox_RowConfig.Controls.Add(this.checkBox_CorrectionEnable);
			this.groupBox_RowConfig.Controls.Add(this.label_ScanTimes);
			this.groupBox_RowConfig.Controls.Add(this.numericUpDown_TotalNumber);
			this.groupBox_RowConfig.Controls.Add(this.label_TotalNumber);
			this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 245);
			this.groupBox_RowConfig.Size = new System.Drawing.Size(339, 223);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.checkBox_RowJiangPing, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartColor, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorOne, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorTwo, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorThree, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartColorLimit, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartScan, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanOne, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanTwo, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanThree, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_StartScanLimit, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartColorFour, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_StartScanFour, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_RowMergeMode, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_RowMergeMode, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_RowMergeModeLimit, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineClockPhase, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_LineClockPhase, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineClockPhaseLimit, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.comboBoxWithTooltip_LineDutyCycle, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineDutyCycle, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineDutyCycleLimit, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineOutPutDalay, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_LineOutPutDalay, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_LineOutPutDalayLimit, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.crystalButton_LineClockPhaseDefual, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_TotalNumber, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.numericUpDown_TotalNumber, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.label_ScanTimes, 0);
			this.groupBox_RowConfig.Controls.SetChildIndex(this.checkBox_CorrectionEnable, 0);
			// 
			// crystalButton_LineClockPhaseDefual
			// 
			this.crystalButton_LineClockPhaseDefual.Location = new System.Drawing.Point(256, 111);
			// 
			// label_LineOutPutDalayLimit
			// 
			this.label_LineOutPutDalayLimit.Location = new System.Drawing.Point(188, 141);
			this.label_LineOutPutDalayLimit.Size = new System.Drawing.Size(61, 20);
			// 
			// numericUpDown_LineOutPutDalay
			// 
			this.numericUpDown_LineOutPutDalay.Location = new System.Drawing.Point(117, 140);
			// 
			// label_LineOutPutDalay
			// 
			this.label_LineOutPutDalay.Location = new System.Drawing.Point(6, 141);
			// 
			// label_LineDutyCycleLimit
			// 
			this.label_LineDutyCycleLimit.Location = new System.Drawing.Point(184, 236);
			this.label_LineDutyCycleLimit.Size = new System.Drawing.Size(61, 20);
			// 
			// label_LineDutyCycle
			// 
			this.label_LineDutyCycle.Location = new System.Drawing.Point(3, 236);
			// 
			// comboBoxWithTooltip_LineDutyCycle
			// 
			this.comboBoxWithTooltip_LineDutyCycle.Location = new System.Drawing.Point(113, 236);
			// 
			// label_LineClockPhaseLimit
			// 
			this.label_LineClockPhaseLimit.Location = new System.Drawing.Point(188, 112);
			this.label_LineClockPhaseLimit.Size = new System.Drawing.Size(61, 20);
			// 
			// label_RowMergeModeLimit
			// 
			this.label_RowMergeModeLimit.Location = new System.Drawing.Point(188, 83);
			this.label_RowMergeModeLimit.Size = new System.Drawing.Size(61, 20);
			// 
			// checkBox_RowJiangPing
			// 
			this.checkBox_RowJiangPing.Location = new System.Drawing.Point(138, 197);
			this.checkBox_RowJiangPing.Size = new System.Drawing.Size(61, 20);
			this.checkBox_RowJiangPing.Visible = false;
			// 
			// crystalButton_SewndData
			// 
			this.crystalButton_SewndData.Location = new System.Drawing.Point(653, 523);
			// 
			// label_16To16
			// 
			this.label_16To16.Location = new System.Drawing.Point(3, 62);
			this.label_16To16.Size = new System.Drawing.Size(103, 20);
			// 
			// comboBox_16To16
			// 
			this.comboBox_16To16.Location = new System.Drawing.Point(118, 62);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(440, 361);
			this.panel1.Size = new System.Drawing.Size(373, 100);
			// 
			// label_OpenTestGradeRange
			// 
			this.label_OpenTestGradeRange.Location = new System.Drawing.Point(696, 29);
			// 
			// numericUpDown_blueOpenTest
			// 
			this.numericUpDown_blueOpenTest.Location = new System.Drawing.Point(646, 29);
			// 
			// numericUpDown_greenOpenTest
			// 
			this.numericUpDown_greenOpenTest.Location = new System.Drawing.Point(596, 29);
			// 
			// label_OpenTestGrade
			// 
			this.label_OpenTestGrade.Location = new System.Drawing.Point(456, 29);
			// 
			// numericUpDown_redOpenTest
			// 
			this.numericUpDown_redOpenTest.Location = new System.Drawing.Point(546, 29);
			// 
			// checkBox_OpenTestSwitch
			// 
			this.checkBox_OpenTestSwitch.Location = new System.Drawing.Point(458, 8);
			// 
			// crystalButton_Test
			// 
			this.crystalButton_Test.Location = new System.Drawing.Point(575, 8);
			this.crystalButton_Test.Size = new System.Drawing.Size(75, 20);
			// 
			// numericUpDown_Frame
			// 
			this.numericUpDown_Frame.Location = new System.Drawing.Point(6, 476);
			this.numericUpDown_Frame.Maximum = new decimal(new int[] {
            960,
            0,
            0,
            0});
			// 
			// label_Frame_range
			// 
			this.label_Frame_range.Location = new System.Drawing.Point(140, 477);
			// 
			// numericUpDown_sysClkAndPhase
			// 
			this.numericUpDown_sysClkAndPhase.Location = new System.Drawing.Point(119, 70);
			// 
			// label_sysClkAndPhase_range
			// 
			this.label_sysClkAndPhase_range.Location = new System.Drawing.Point(251, 70);
			// 
			// label_Conpensate_range
			// 
			this.label_Conpensate_range.Location = new System.Drawing.Point(212, 232);
			// 
			// numericUpDown_Conpensate
			// 
			this.numericUpDown_Conpensate.Location = new System.Drawing.Point(119, 230);
			// 
			// numericUpDown_TotalNumber
			// 
			this.numericUpDown_TotalNumber.Location = new System.Drawing.Point(117, 170);
			this.numericUpDown_TotalNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numericUpDown_TotalNumber.Name = "numericUpDown_TotalNumber";
			this.numericUpDown_TotalNumber.Size = new System.Drawing.Size(55, 21);
			this.numericUpDown_TotalNumber.TabIndex = 315;
			this.numericUpDown_TotalNumber.ValueChanged += new System.EventHandler(this.numericUpDown_TotalNumber_ValueChanged);
			// 
			// label_TotalNumber
			// 
			this.label_TotalNumber.AutoEllipsis = true;
			this.label_TotalNumber.Location = new System.Drawing.Point(6, 171);
			this.label_TotalNumber.Name = "label_TotalNumber";
			this.label_TotalNumber.Size = new System.Drawing.Size(86, 20);
			this.label_TotalNumber.TabIndex = 314;
			this.label_TotalNumber.Text = "总行数：";
			this.label_TotalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_LowPower
			// 
			this.checkBox_LowPower.AutoEllipsis = true;
			this.checkBox_LowPower.Location = new System.Drawing.Point(3, 5);
			this.checkBox_LowPower.Name = "checkBox_LowPower";
			this.checkBox_LowPower.Size = new System.Drawing.Size(164, 20);
			this.checkBox_LowPower.TabIndex = 422;
			this.checkBox_LowPower.Text = "低功耗";
			this.checkBox_LowPower.UseVisualStyleBackColor = true;
			this.checkBox_LowPower.CheckedChanged += new System.EventHandler(this.checkBox_LowPower_CheckedChanged);
			// 
			// crystalButton_LoadTestData
			// 
			this.crystalButton_LoadTestData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.crystalButton_LoadTestData.AutoEllipsis = true;
			this.crystalButton_LoadTestData.BackColor = global::System.Drawing.Color.DodgerBlue;
			this.crystalButton_LoadTestData.BottonActivatedColor = global::System.Drawing.Color.LimeGreen;
			this.crystalButton_LoadTestData.ButtonBusyBorderColor = global::System.Drawing.Color.DimGray;
			this.crystalButton_LoadTestData.ButtonClickColor = global::System.Drawing.Color.Green;
			this.crystalButton_LoadTestData.ButtonCornorRadius = 3;
			this.crystalButton_LoadTestData.ButtonFreeBorderColor = global::System.Drawing.Color.DimGray;
			this.crystalButton_LoadTestData.ButtonSelectedColor = global::System.Drawing.Color.LimeGreen;
			this.crystalButton_LoadTestData.ForeColor = global::System.Drawing.Color.Black;
			this.crystalButton_LoadTestData.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_LoadTestData.IsButtonFoucs = false;
			this.crystalButton_LoadTestData.Location = new System.Drawing.Point(275, 592);
			this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
			this.crystalButton_LoadTestData.Size = new System.Drawing.Size(85, 25);
			this.crystalButton_LoadTestData.TabIndex = 431;
			this.crystalButton_LoadTestData.Text = "Load Data";
			this.crystalButton_LoadTestData.Transparency = 50;
			this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
			this.crystalButton_LoadTestData.Click += new global::System.EventHandler(this.crystalButton_LoadTestData_Click);
			// 
			// checkBox_TakePhotosOptimization
			// 
			this.checkBox_TakePhotosOptimization.AutoEllipsis = true;
			this.checkBox_TakePhotosOptimization.Location = new System.Drawing.Point(21, 20);
			this.checkBox_TakePhotosOptimization.Name = "checkBox_TakePhotosOptimization";
			this.checkBox_TakePhotosOptimization.Size = new System.Drawing.Size(65, 12);
			this.checkBox_TakePhotosOptimization.TabIndex = 0;
			this.checkBox_TakePhotosOptimization.Text = "拍照优化：";
			// 
			// numericUpDown_PictureOptimization
			// 
			this.numericUpDown_PictureOptimization.Location = new System.Drawing.Point(119, 14);
			this.numericUpDown_PictureOptimization.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_PictureOptimization.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDown_PictureOptimization.Name = "numericUpDown_PictureOptimization";
			this.numericUpDown_PictureOptimization.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_PictureOptimization.TabIndex = 1;
			this.numericUpDown_PictureOptimization.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDown_PictureOptimization.ValueChanged += new global::System.EventHandler(this.numericUpDown_PictureOptimization_ValueChanged);
			// 
			// label_PictureOptimizationRange
			// 
			this.label_PictureOptimizationRange.AutoSize = true;
			this.label_PictureOptimizationRange.Location = new System.Drawing.Point(372, 20);
			this.label_PictureOptimizationRange.Name = "label_PictureOptimizationRange";
			this.label_PictureOptimizationRange.Size = new System.Drawing.Size(41, 12);
			this.label_PictureOptimizationRange.TabIndex = 3;
			this.label_PictureOptimizationRange.Text = "(2-63)";
			// 
			// label_TimeDivisionOpen
			// 
			this.label_TimeDivisionOpen.AllowDrop = true;
			this.label_TimeDivisionOpen.AutoEllipsis = true;
			this.label_TimeDivisionOpen.Location = new System.Drawing.Point(21, 47);
			this.label_TimeDivisionOpen.Name = "label_TimeDivisionOpen";
			this.label_TimeDivisionOpen.Size = new System.Drawing.Size(65, 12);
			this.label_TimeDivisionOpen.TabIndex = 4;
			this.label_TimeDivisionOpen.Text = "分时打开：";
			// 
			// numericUpDown_RTimeDivisionOpen
			// 
			this.numericUpDown_RTimeDivisionOpen.Location = new System.Drawing.Point(119, 41);
			this.numericUpDown_RTimeDivisionOpen.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.numericUpDown_RTimeDivisionOpen.Name = "numericUpDown_RTimeDivisionOpen";
			this.numericUpDown_RTimeDivisionOpen.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RTimeDivisionOpen.TabIndex = 5;
			this.numericUpDown_RTimeDivisionOpen.ValueChanged += new global::System.EventHandler(this.numericUpDown_RTimeDivisionOpen_ValueChanged);
			// 
			// label_TimeDivisionOpenRange
			// 
			this.label_TimeDivisionOpenRange.AutoSize = true;
			this.label_TimeDivisionOpenRange.Location = new System.Drawing.Point(372, 47);
			this.label_TimeDivisionOpenRange.Name = "label_TimeDivisionOpenRange";
			this.label_TimeDivisionOpenRange.Size = new System.Drawing.Size(41, 12);
			this.label_TimeDivisionOpenRange.TabIndex = 6;
			this.label_TimeDivisionOpenRange.Text = "(0-32)";
			// 
			// numericUpDown_GTimeDivisionOpen
			// 
			this.numericUpDown_GTimeDivisionOpen.Location = new System.Drawing.Point(207, 41);
			this.numericUpDown_GTimeDivisionOpen.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.numericUpDown_GTimeDivisionOpen.Name = "numericUpDown_GTimeDivisionOpen";
			this.numericUpDown_GTimeDivisionOpen.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GTimeDivisionOpen.TabIndex = 7;
			this.numericUpDown_GTimeDivisionOpen.ValueChanged += new global::System.EventHandler(this.numericUpDown_RTimeDivisionOpen_ValueChanged);
			// 
			// numericUpDown_BTimeDivisionOpen
			// 
			this.numericUpDown_BTimeDivisionOpen.Location = new System.Drawing.Point(298, 41);
			this.numericUpDown_BTimeDivisionOpen.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.numericUpDown_BTimeDivisionOpen.Name = "numericUpDown_BTimeDivisionOpen";
			this.numericUpDown_BTimeDivisionOpen.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BTimeDivisionOpen.TabIndex = 8;
			this.numericUpDown_BTimeDivisionOpen.ValueChanged += new global::System.EventHandler(this.numericUpDown_RTimeDivisionOpen_ValueChanged);
			// 
			// label_CaterpillarOptimization
			// 
			this.label_CaterpillarOptimization.AutoEllipsis = true;
			this.label_CaterpillarOptimization.Location = new System.Drawing.Point(21, 74);
			this.label_CaterpillarOptimization.Name = "label_CaterpillarOptimization";
			this.label_CaterpillarOptimization.Size = new System.Drawing.Size(77, 12);
			this.label_CaterpillarOptimization.TabIndex = 9;
			this.label_CaterpillarOptimization.Text = "毛毛虫优化：";
			// 
			// numericUpDown_RCaterpillarOptimization
			// 
			this.numericUpDown_RCaterpillarOptimization.Location = new System.Drawing.Point(119, 68);
			this.numericUpDown_RCaterpillarOptimization.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_RCaterpillarOptimization.Name = "numericUpDown_RCaterpillarOptimization";
			this.numericUpDown_RCaterpillarOptimization.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RCaterpillarOptimization.TabIndex = 10;
			this.numericUpDown_RCaterpillarOptimization.ValueChanged += new global::System.EventHandler(this.numericUpDown_RCaterpillarOptimization_ValueChanged);
			// 
			// label_CaterpillarOptimizationRange
			// 
			this.label_CaterpillarOptimizationRange.AutoSize = true;
			this.label_CaterpillarOptimizationRange.Location = new System.Drawing.Point(372, 74);
			this.label_CaterpillarOptimizationRange.Name = "label_CaterpillarOptimizationRange";
			this.label_CaterpillarOptimizationRange.Size = new System.Drawing.Size(41, 12);
			this.label_CaterpillarOptimizationRange.TabIndex = 11;
			this.label_CaterpillarOptimizationRange.Text = "(0-63)";
			// 
			// numericUpDown_GCaterpillarOptimization
			// 
			this.numericUpDown_GCaterpillarOptimization.Location = new System.Drawing.Point(207, 68);
			this.numericUpDown_GCaterpillarOptimization.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_GCaterpillarOptimization.Name = "numericUpDown_GCaterpillarOptimization";
			this.numericUpDown_GCaterpillarOptimization.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GCaterpillarOptimization.TabIndex = 12;
			this.numericUpDown_GCaterpillarOptimization.ValueChanged += new global::System.EventHandler(this.numericUpDown_RCaterpillarOptimization_ValueChanged);
			// 
			// numericUpDown_BCaterpillarOptimization
			// 
			this.numericUpDown_BCaterpillarOptimization.Location = new System.Drawing.Point(298, 68);
			this.numericUpDown_BCaterpillarOptimization.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_BCaterpillarOptimization.Name = "numericUpDown_BCaterpillarOptimization";
			this.numericUpDown_BCaterpillarOptimization.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BCaterpillarOptimization.TabIndex = 13;
			this.numericUpDown_BCaterpillarOptimization.ValueChanged += new global::System.EventHandler(this.numericUpDown_RCaterpillarOptimization_ValueChanged);
			// 
			// label_CrossCouplingToAdjust
			// 
			this.label_CrossCouplingToAdjust.AutoEllipsis = true;
			this.label_CrossCouplingToAdjust.Location = new System.Drawing.Point(21, 101);
			this.label_CrossCouplingToAdjust.Name = "label_CrossCouplingToAdjust";
			this.label_CrossCouplingToAdjust.Size = new System.Drawing.Size(71, 12);
			this.label_CrossCouplingToAdjust.TabIndex = 14;
			this.label_CrossCouplingToAdjust.Text = "耦合优化1：";
			// 
			// numericUpDown_RCouplingOptimizationOne
			// 
			this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(119, 95);
			this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
			this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RCouplingOptimizationOne.TabIndex = 15;
			this.numericUpDown_RCouplingOptimizationOne.ValueChanged += new global::System.EventHandler(this.numericUpDown_RCouplingOptimizationOne_ValueChanged);
			// 
			// label_CouplingOptimizationOneRange
			// 
			this.label_CouplingOptimizationOneRange.AutoSize = true;
			this.label_CouplingOptimizationOneRange.Location = new System.Drawing.Point(372, 101);
			this.label_CouplingOptimizationOneRange.Name = "label_CouplingOptimizationOneRange";
			this.label_CouplingOptimizationOneRange.Size = new System.Drawing.Size(41, 12);
			this.label_CouplingOptimizationOneRange.TabIndex = 16;
			this.label_CouplingOptimizationOneRange.Text = "(0-31)";
			// 
			// numericUpDown_GCouplingOptimizationOne
			// 
			this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(207, 95);
			this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
			this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GCouplingOptimizationOne.TabIndex = 17;
			this.numericUpDown_GCouplingOptimizationOne.ValueChanged += new global::System.EventHandler(this.numericUpDown_RCouplingOptimizationOne_ValueChanged);
			// 
			// numericUpDown_BCouplingOptimizationOne
			// 
			this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(298, 95);
			this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
			this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BCouplingOptimizationOne.TabIndex = 18;
			this.numericUpDown_BCouplingOptimizationOne.ValueChanged += new global::System.EventHandler(this.numericUpDown_RCouplingOptimizationOne_ValueChanged);
			// 
			// label_ShadowEliminationLevel1
			// 
			this.label_ShadowEliminationLevel1.AutoEllipsis = true;
			this.label_ShadowEliminationLevel1.Location = new System.Drawing.Point(21, 128);
			this.label_ShadowEliminationLevel1.Name = "label_ShadowEliminationLevel1";
			this.label_ShadowEliminationLevel1.Size = new System.Drawing.Size(65, 12);
			this.label_ShadowEliminationLevel1.TabIndex = 19;
			this.label_ShadowEliminationLevel1.Text = "消影等级：";
			// 
			// numericUpDown_RBlankingLevel
			// 
			this.numericUpDown_RBlankingLevel.Location = new System.Drawing.Point(119, 122);
			this.numericUpDown_RBlankingLevel.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_RBlankingLevel.Name = "numericUpDown_RBlankingLevel";
			this.numericUpDown_RBlankingLevel.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RBlankingLevel.TabIndex = 20;
			this.numericUpDown_RBlankingLevel.ValueChanged += new global::System.EventHandler(this.numericUpDown_RBlankingLevel_ValueChanged);
			// 
			// label_BlankingLevelRange
			// 
			this.label_BlankingLevelRange.AutoSize = true;
			this.label_BlankingLevelRange.Location = new System.Drawing.Point(372, 128);
			this.label_BlankingLevelRange.Name = "label_BlankingLevelRange";
			this.label_BlankingLevelRange.Size = new System.Drawing.Size(41, 12);
			this.label_BlankingLevelRange.TabIndex = 21;
			this.label_BlankingLevelRange.Text = "(0-31)";
			// 
			// numericUpDown_GBlankingLevel
			// 
			this.numericUpDown_GBlankingLevel.Location = new System.Drawing.Point(207, 122);
			this.numericUpDown_GBlankingLevel.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_GBlankingLevel.Name = "numericUpDown_GBlankingLevel";
			this.numericUpDown_GBlankingLevel.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GBlankingLevel.TabIndex = 22;
			this.numericUpDown_GBlankingLevel.ValueChanged += new global::System.EventHandler(this.numericUpDown_RBlankingLevel_ValueChanged);
			// 
			// numericUpDown_BBlankingLevel
			// 
			this.numericUpDown_BBlankingLevel.Location = new System.Drawing.Point(298, 122);
			this.numericUpDown_BBlankingLevel.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_BBlankingLevel.Name = "numericUpDown_BBlankingLevel";
			this.numericUpDown_BBlankingLevel.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BBlankingLevel.TabIndex = 23;
			this.numericUpDown_BBlankingLevel.ValueChanged += new global::System.EventHandler(this.numericUpDown_RBlankingLevel_ValueChanged);
			// 
			// label_VC1
			// 
			this.label_VC1.AutoSize = true;
			this.label_VC1.Location = new System.Drawing.Point(21, 155);
			this.label_VC1.Name = "label_VC1";
			this.label_VC1.Size = new System.Drawing.Size(23, 12);
			this.label_VC1.TabIndex = 24;
			this.label_VC1.Text = "VC1";
			// 
			// numericUpDown_RVC1
			// 
			this.numericUpDown_RVC1.Location = new System.Drawing.Point(119, 149);
			this.numericUpDown_RVC1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_RVC1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_RVC1.Name = "numericUpDown_RVC1";
			this.numericUpDown_RVC1.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RVC1.TabIndex = 25;
			this.numericUpDown_RVC1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_RVC1.ValueChanged += new global::System.EventHandler(this.numericUpDown_RVC1_ValueChanged);
			// 
			// numericUpDown_GVC1
			// 
			this.numericUpDown_GVC1.Location = new System.Drawing.Point(207, 149);
			this.numericUpDown_GVC1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_GVC1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_GVC1.Name = "numericUpDown_GVC1";
			this.numericUpDown_GVC1.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GVC1.TabIndex = 27;
			this.numericUpDown_GVC1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_GVC1.ValueChanged += new global::System.EventHandler(this.numericUpDown_RVC1_ValueChanged);
			// 
			// numericUpDown_BVC1
			// 
			this.numericUpDown_BVC1.Location = new System.Drawing.Point(298, 149);
			this.numericUpDown_BVC1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_BVC1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_BVC1.Name = "numericUpDown_BVC1";
			this.numericUpDown_BVC1.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BVC1.TabIndex = 28;
			this.numericUpDown_BVC1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_BVC1.ValueChanged += new global::System.EventHandler(this.numericUpDown_RVC1_ValueChanged);
			// 
			// label_LowAshColorCastCompensation
			// 
			this.label_LowAshColorCastCompensation.AutoEllipsis = true;
			this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(21, 282);
			this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
			this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(89, 12);
			this.label_LowAshColorCastCompensation.TabIndex = 29;
			this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿：";
			// 
			// numericUpDown_RLowGrayColorCompensation
			// 
			this.numericUpDown_RLowGrayColorCompensation.Location = new System.Drawing.Point(119, 276);
			this.numericUpDown_RLowGrayColorCompensation.Name = "numericUpDown_RLowGrayColorCompensation";
			this.numericUpDown_RLowGrayColorCompensation.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_RLowGrayColorCompensation.TabIndex = 30;
			this.numericUpDown_RLowGrayColorCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_RLowGrayColorCompensation_ValueChanged);
			// 
			// label_LowGrayColorCompensationUnit
			// 
			this.label_LowGrayColorCompensationUnit.AutoSize = true;
			this.label_LowGrayColorCompensationUnit.Location = new System.Drawing.Point(372, 282);
			this.label_LowGrayColorCompensationUnit.Name = "label_LowGrayColorCompensationUnit";
			this.label_LowGrayColorCompensationUnit.Size = new System.Drawing.Size(53, 12);
			this.label_LowGrayColorCompensationUnit.TabIndex = 31;
			this.label_LowGrayColorCompensationUnit.Text = "(0-100%)";
			// 
			// numericUpDown_GLowGrayColorCompensation
			// 
			this.numericUpDown_GLowGrayColorCompensation.Location = new System.Drawing.Point(207, 276);
			this.numericUpDown_GLowGrayColorCompensation.Name = "numericUpDown_GLowGrayColorCompensation";
			this.numericUpDown_GLowGrayColorCompensation.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_GLowGrayColorCompensation.TabIndex = 32;
			this.numericUpDown_GLowGrayColorCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_RLowGrayColorCompensation_ValueChanged);
			// 
			// numericUpDown_BLowGrayColorCompensation
			// 
			this.numericUpDown_BLowGrayColorCompensation.Location = new System.Drawing.Point(298, 276);
			this.numericUpDown_BLowGrayColorCompensation.Name = "numericUpDown_BLowGrayColorCompensation";
			this.numericUpDown_BLowGrayColorCompensation.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BLowGrayColorCompensation.TabIndex = 33;
			this.numericUpDown_BLowGrayColorCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_RLowGrayColorCompensation_ValueChanged);
			// 
			// label_JumpGrayCompensationOneOrTwo
			// 
			this.label_JumpGrayCompensationOneOrTwo.AutoEllipsis = true;
			this.label_JumpGrayCompensationOneOrTwo.Location = new System.Drawing.Point(21, 309);
			this.label_JumpGrayCompensationOneOrTwo.Name = "label_JumpGrayCompensationOneOrTwo";
			this.label_JumpGrayCompensationOneOrTwo.Size = new System.Drawing.Size(83, 12);
			this.label_JumpGrayCompensationOneOrTwo.TabIndex = 34;
			this.label_JumpGrayCompensationOneOrTwo.Text = "跳灰补偿1/2：";
			// 
			// numericUpDown_JumpGrayCompensationOne
			// 
			this.numericUpDown_JumpGrayCompensationOne.DecimalPlaces = 1;
			this.numericUpDown_JumpGrayCompensationOne.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDown_JumpGrayCompensationOne.Location = new System.Drawing.Point(119, 303);
			this.numericUpDown_JumpGrayCompensationOne.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDown_JumpGrayCompensationOne.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            -2147483648});
			this.numericUpDown_JumpGrayCompensationOne.Name = "numericUpDown_JumpGrayCompensationOne";
			this.numericUpDown_JumpGrayCompensationOne.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_JumpGrayCompensationOne.TabIndex = 35;
			this.numericUpDown_JumpGrayCompensationOne.ValueChanged += new global::System.EventHandler(this.numericUpDown_JumpGrayCompensationOne_ValueChanged);
			// 
			// label_JumpGrayCompensationOneOrTwoRange
			// 
			this.label_JumpGrayCompensationOneOrTwoRange.AutoSize = true;
			this.label_JumpGrayCompensationOneOrTwoRange.Location = new System.Drawing.Point(372, 309);
			this.label_JumpGrayCompensationOneOrTwoRange.Name = "label_JumpGrayCompensationOneOrTwoRange";
			this.label_JumpGrayCompensationOneOrTwoRange.Size = new System.Drawing.Size(41, 12);
			this.label_JumpGrayCompensationOneOrTwoRange.TabIndex = 36;
			this.label_JumpGrayCompensationOneOrTwoRange.Text = "(-8-8)";
			// 
			// numericUpDown_JumpGrayCompensationTwo
			// 
			this.numericUpDown_JumpGrayCompensationTwo.DecimalPlaces = 1;
			this.numericUpDown_JumpGrayCompensationTwo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDown_JumpGrayCompensationTwo.Location = new System.Drawing.Point(207, 303);
			this.numericUpDown_JumpGrayCompensationTwo.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDown_JumpGrayCompensationTwo.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            -2147483648});
			this.numericUpDown_JumpGrayCompensationTwo.Name = "numericUpDown_JumpGrayCompensationTwo";
			this.numericUpDown_JumpGrayCompensationTwo.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_JumpGrayCompensationTwo.TabIndex = 37;
			this.numericUpDown_JumpGrayCompensationTwo.ValueChanged += new global::System.EventHandler(this.numericUpDown_JumpGrayCompensationTwo_ValueChanged);
			// 
			// label_TheBrightness
			// 
			this.label_TheBrightness.AutoEllipsis = true;
			this.label_TheBrightness.Location = new System.Drawing.Point(21, 336);
			this.label_TheBrightness.Name = "label_TheBrightness";
			this.label_TheBrightness.Size = new System.Drawing.Size(65, 12);
			this.label_TheBrightness.TabIndex = 39;
			this.label_TheBrightness.Text = "亮度最值：";
			// 
			// numericUpDown_BrightnessMaximum
			// 
			this.numericUpDown_BrightnessMaximum.Location = new System.Drawing.Point(119, 330);
			this.numericUpDown_BrightnessMaximum.Name = "numericUpDown_BrightnessMaximum";
			this.numericUpDown_BrightnessMaximum.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_BrightnessMaximum.TabIndex = 40;
			this.numericUpDown_BrightnessMaximum.ValueChanged += new global::System.EventHandler(this.numericUpDown_BrightnessMaximum_ValueChanged);
			// 
			// label_BrightnessMaximumUnit
			// 
			this.label_BrightnessMaximumUnit.AutoSize = true;
			this.label_BrightnessMaximumUnit.Location = new System.Drawing.Point(372, 332);
			this.label_BrightnessMaximumUnit.Name = "label_BrightnessMaximumUnit";
			this.label_BrightnessMaximumUnit.Size = new System.Drawing.Size(11, 12);
			this.label_BrightnessMaximumUnit.TabIndex = 41;
			this.label_BrightnessMaximumUnit.Text = "%";
			// 
			// groupBox2
			// 
			this.groupBox2.AutoSize = true;
			this.groupBox2.Controls.Add(this.label_lowGrayqianwei);
			this.groupBox2.Controls.Add(this.label_slowopen363);
			this.groupBox2.Controls.Add(this.label_slowopen26);
			this.groupBox2.Controls.Add(this.label_VC1031);
			this.groupBox2.Controls.Add(this.numericUpDown_LowAshClampSwitchB);
			this.groupBox2.Controls.Add(this.numericUpDown_LowAshClampSwitchG);
			this.groupBox2.Controls.Add(this.numericUpDown_LowAshClampSwitchR);
			this.groupBox2.Controls.Add(this.label_LowAshClampSwitch);
			this.groupBox2.Controls.Add(this.label_slowopen1616);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen3B);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen3G);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen3R);
			this.groupBox2.Controls.Add(this.label_SlowOpen3);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen2B);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen2G);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen2R);
			this.groupBox2.Controls.Add(this.label_SlowOpen2);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen1B);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen1G);
			this.groupBox2.Controls.Add(this.numericUpDown_SlowOpen1R);
			this.groupBox2.Controls.Add(this.label_SlowOpen1);
			this.groupBox2.Controls.Add(this.label_BrightnessMaximumUnit);
			this.groupBox2.Controls.Add(this.numericUpDown_JumpGrayCompensationTwo);
			this.groupBox2.Controls.Add(this.numericUpDown_BrightnessMaximum);
			this.groupBox2.Controls.Add(this.label_TheBrightness);
			this.groupBox2.Controls.Add(this.label_JumpGrayCompensationOneOrTwoRange);
			this.groupBox2.Controls.Add(this.numericUpDown_JumpGrayCompensationOne);
			this.groupBox2.Controls.Add(this.label_JumpGrayCompensationOneOrTwo);
			this.groupBox2.Controls.Add(this.numericUpDown_BLowGrayColorCompensation);
			this.groupBox2.Controls.Add(this.numericUpDown_GLowGrayColorCompensation);
			this.groupBox2.Controls.Add(this.label_LowGrayColorCompensationUnit);
			this.groupBox2.Controls.Add(this.numericUpDown_RLowGrayColorCompensation);
			this.groupBox2.Controls.Add(this.label_LowAshColorCastCompensation);
			this.groupBox2.Controls.Add(this.numericUpDown_BVC1);
			this.groupBox2.Controls.Add(this.numericUpDown_GVC1);
			this.groupBox2.Controls.Add(this.numericUpDown_RVC1);
			this.groupBox2.Controls.Add(this.label_VC1);
			this.groupBox2.Controls.Add(this.numericUpDown_BBlankingLevel);
			this.groupBox2.Controls.Add(this.numericUpDown_GBlankingLevel);
			this.groupBox2.Controls.Add(this.label_BlankingLevelRange);
			this.groupBox2.Controls.Add(this.numericUpDown_RBlankingLevel);
			this.groupBox2.Controls.Add(this.label_ShadowEliminationLevel1);
			this.groupBox2.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
			this.groupBox2.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
			this.groupBox2.Controls.Add(this.label_CouplingOptimizationOneRange);
			this.groupBox2.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
			this.groupBox2.Controls.Add(this.label_CrossCouplingToAdjust);
			this.groupBox2.Controls.Add(this.numericUpDown_BCaterpillarOptimization);
			this.groupBox2.Controls.Add(this.numericUpDown_GCaterpillarOptimization);
			this.groupBox2.Controls.Add(this.label_CaterpillarOptimizationRange);
			this.groupBox2.Controls.Add(this.numericUpDown_RCaterpillarOptimization);
			this.groupBox2.Controls.Add(this.label_CaterpillarOptimization);
			this.groupBox2.Controls.Add(this.numericUpDown_BTimeDivisionOpen);
			this.groupBox2.Controls.Add(this.numericUpDown_GTimeDivisionOpen);
			this.groupBox2.Controls.Add(this.label_TimeDivisionOpenRange);
			this.groupBox2.Controls.Add(this.numericUpDown_RTimeDivisionOpen);
			this.groupBox2.Controls.Add(this.label_TimeDivisionOpen);
			this.groupBox2.Controls.Add(this.label_PictureOptimizationRange);
			this.groupBox2.Controls.Add(this.numericUpDown_PictureOptimization);
			this.groupBox2.Controls.Add(this.checkBox_TakePhotosOptimization);
			this.groupBox2.Location = new System.Drawing.Point(3, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(431, 371);
			this.groupBox2.TabIndex = 254;
			this.groupBox2.TabStop = false;
			// 
			// numericUpDown_LowAshClampSwitchB
			// 
			this.numericUpDown_LowAshClampSwitchB.Location = new System.Drawing.Point(298, 250);
			this.numericUpDown_LowAshClampSwitchB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampSwitchB.Name = "numericUpDown_LowAshClampSwitchB";
			this.numericUpDown_LowAshClampSwitchB.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_LowAshClampSwitchB.TabIndex = 60;
			this.numericUpDown_LowAshClampSwitchB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampSwitchB.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampSwitchR_ValueChanged);
			// 
			// numericUpDown_LowAshClampSwitchG
			// 
			this.numericUpDown_LowAshClampSwitchG.Location = new System.Drawing.Point(207, 250);
			this.numericUpDown_LowAshClampSwitchG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampSwitchG.Name = "numericUpDown_LowAshClampSwitchG";
			this.numericUpDown_LowAshClampSwitchG.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_LowAshClampSwitchG.TabIndex = 59;
			this.numericUpDown_LowAshClampSwitchG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampSwitchG.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampSwitchR_ValueChanged);
			// 
			// numericUpDown_LowAshClampSwitchR
			// 
			this.numericUpDown_LowAshClampSwitchR.Location = new System.Drawing.Point(119, 250);
			this.numericUpDown_LowAshClampSwitchR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampSwitchR.Name = "numericUpDown_LowAshClampSwitchR";
			this.numericUpDown_LowAshClampSwitchR.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_LowAshClampSwitchR.TabIndex = 58;
			this.numericUpDown_LowAshClampSwitchR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampSwitchR.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampSwitchR_ValueChanged);
			// 
			// label_LowAshClampSwitch
			// 
			this.label_LowAshClampSwitch.AutoSize = true;
			this.label_LowAshClampSwitch.Location = new System.Drawing.Point(21, 254);
			this.label_LowAshClampSwitch.Name = "label_LowAshClampSwitch";
			this.label_LowAshClampSwitch.Size = new System.Drawing.Size(77, 12);
			this.label_LowAshClampSwitch.TabIndex = 57;
			this.label_LowAshClampSwitch.Text = "低灰钳位开关";
			// 
			// label_slowopen1616
			// 
			this.label_slowopen1616.AutoSize = true;
			this.label_slowopen1616.Location = new System.Drawing.Point(372, 182);
			this.label_slowopen1616.Name = "label_slowopen1616";
			this.label_slowopen1616.Size = new System.Drawing.Size(35, 12);
			this.label_slowopen1616.TabIndex = 56;
			this.label_slowopen1616.Text = "(0-3)";
			// 
			// numericUpDown_SlowOpen3B
			// 
			this.numericUpDown_SlowOpen3B.Location = new System.Drawing.Point(298, 228);
			this.numericUpDown_SlowOpen3B.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen3B.Name = "numericUpDown_SlowOpen3B";
			this.numericUpDown_SlowOpen3B.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen3B.TabIndex = 55;
			this.numericUpDown_SlowOpen3B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen3B.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen3R_ValueChanged);
			// 
			// numericUpDown_SlowOpen3G
			// 
			this.numericUpDown_SlowOpen3G.Location = new System.Drawing.Point(207, 228);
			this.numericUpDown_SlowOpen3G.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen3G.Name = "numericUpDown_SlowOpen3G";
			this.numericUpDown_SlowOpen3G.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen3G.TabIndex = 54;
			this.numericUpDown_SlowOpen3G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen3G.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen3R_ValueChanged);
			// 
			// numericUpDown_SlowOpen3R
			// 
			this.numericUpDown_SlowOpen3R.Location = new System.Drawing.Point(119, 227);
			this.numericUpDown_SlowOpen3R.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen3R.Name = "numericUpDown_SlowOpen3R";
			this.numericUpDown_SlowOpen3R.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen3R.TabIndex = 53;
			this.numericUpDown_SlowOpen3R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen3R.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen3R_ValueChanged);
			// 
			// label_SlowOpen3
			// 
			this.label_SlowOpen3.AutoSize = true;
			this.label_SlowOpen3.Location = new System.Drawing.Point(21, 230);
			this.label_SlowOpen3.Name = "label_SlowOpen3";
			this.label_SlowOpen3.Size = new System.Drawing.Size(59, 12);
			this.label_SlowOpen3.TabIndex = 52;
			this.label_SlowOpen3.Text = "缓慢打开3";
			// 
			// numericUpDown_SlowOpen2B
			// 
			this.numericUpDown_SlowOpen2B.Location = new System.Drawing.Point(298, 202);
			this.numericUpDown_SlowOpen2B.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen2B.Name = "numericUpDown_SlowOpen2B";
			this.numericUpDown_SlowOpen2B.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen2B.TabIndex = 50;
			this.numericUpDown_SlowOpen2B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen2B.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen2R_ValueChanged);
			// 
			// numericUpDown_SlowOpen2G
			// 
			this.numericUpDown_SlowOpen2G.Location = new System.Drawing.Point(207, 202);
			this.numericUpDown_SlowOpen2G.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen2G.Name = "numericUpDown_SlowOpen2G";
			this.numericUpDown_SlowOpen2G.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen2G.TabIndex = 49;
			this.numericUpDown_SlowOpen2G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen2G.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen2R_ValueChanged);
			// 
			// numericUpDown_SlowOpen2R
			// 
			this.numericUpDown_SlowOpen2R.Location = new System.Drawing.Point(119, 201);
			this.numericUpDown_SlowOpen2R.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen2R.Name = "numericUpDown_SlowOpen2R";
			this.numericUpDown_SlowOpen2R.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen2R.TabIndex = 48;
			this.numericUpDown_SlowOpen2R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen2R.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen2R_ValueChanged);
			// 
			// label_SlowOpen2
			// 
			this.label_SlowOpen2.AutoSize = true;
			this.label_SlowOpen2.Location = new System.Drawing.Point(21, 204);
			this.label_SlowOpen2.Name = "label_SlowOpen2";
			this.label_SlowOpen2.Size = new System.Drawing.Size(59, 12);
			this.label_SlowOpen2.TabIndex = 47;
			this.label_SlowOpen2.Text = "缓慢打开2";
			// 
			// numericUpDown_SlowOpen1B
			// 
			this.numericUpDown_SlowOpen1B.Location = new System.Drawing.Point(298, 178);
			this.numericUpDown_SlowOpen1B.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen1B.Name = "numericUpDown_SlowOpen1B";
			this.numericUpDown_SlowOpen1B.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen1B.TabIndex = 45;
			this.numericUpDown_SlowOpen1B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen1B.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen1R_ValueChanged);
			// 
			// numericUpDown_SlowOpen1G
			// 
			this.numericUpDown_SlowOpen1G.Location = new System.Drawing.Point(207, 178);
			this.numericUpDown_SlowOpen1G.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen1G.Name = "numericUpDown_SlowOpen1G";
			this.numericUpDown_SlowOpen1G.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen1G.TabIndex = 44;
			this.numericUpDown_SlowOpen1G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen1G.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen1R_ValueChanged);
			// 
			// numericUpDown_SlowOpen1R
			// 
			this.numericUpDown_SlowOpen1R.Location = new System.Drawing.Point(119, 177);
			this.numericUpDown_SlowOpen1R.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen1R.Name = "numericUpDown_SlowOpen1R";
			this.numericUpDown_SlowOpen1R.Size = new System.Drawing.Size(68, 21);
			this.numericUpDown_SlowOpen1R.TabIndex = 43;
			this.numericUpDown_SlowOpen1R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SlowOpen1R.ValueChanged += new global::System.EventHandler(this.numericUpDown_SlowOpen1R_ValueChanged);
			// 
			// label_SlowOpen1
			// 
			this.label_SlowOpen1.AutoSize = true;
			this.label_SlowOpen1.Location = new System.Drawing.Point(21, 180);
			this.label_SlowOpen1.Name = "label_SlowOpen1";
			this.label_SlowOpen1.Size = new System.Drawing.Size(59, 12);
			this.label_SlowOpen1.TabIndex = 42;
			this.label_SlowOpen1.Text = "缓慢打开1";
			// 
			// numericUpDown_BColumnClampSwitch
			// 
			this.numericUpDown_BColumnClampSwitch.Location = new System.Drawing.Point(224, 16);
			this.numericUpDown_BColumnClampSwitch.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_BColumnClampSwitch.Name = "numericUpDown_BColumnClampSwitch";
			this.numericUpDown_BColumnClampSwitch.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_BColumnClampSwitch.TabIndex = 436;
			this.numericUpDown_BColumnClampSwitch.ValueChanged += new global::System.EventHandler(this.numericUpDown_RColumnClampSwitch_ValueChanged);
			// 
			// numericUpDown_GColumnClampSwitch
			// 
			this.numericUpDown_GColumnClampSwitch.Location = new System.Drawing.Point(172, 16);
			this.numericUpDown_GColumnClampSwitch.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_GColumnClampSwitch.Name = "numericUpDown_GColumnClampSwitch";
			this.numericUpDown_GColumnClampSwitch.Size = new System.Drawing.Size(43, 21);
			this.numericUpDown_GColumnClampSwitch.TabIndex = 435;
			this.numericUpDown_GColumnClampSwitch.ValueChanged += new global::System.EventHandler(this.numericUpDown_RColumnClampSwitch_ValueChanged);
			// 
			// label_ColumnClampSwitchRange
			// 
			this.label_ColumnClampSwitchRange.AutoSize = true;
			this.label_ColumnClampSwitchRange.Location = new System.Drawing.Point(276, 22);
			this.label_ColumnClampSwitchRange.Name = "label_ColumnClampSwitchRange";
			this.label_ColumnClampSwitchRange.Size = new System.Drawing.Size(35, 12);
			this.label_ColumnClampSwitchRange.TabIndex = 434;
			this.label_ColumnClampSwitchRange.Text = "(0-1)";
			// 
			// numericUpDown_RColumnClampSwitch
			// 
			this.numericUpDown_RColumnClampSwitch.Location = new System.Drawing.Point(119, 16);
			this.numericUpDown_RColumnClampSwitch.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_RColumnClampSwitch.Name = "numericUpDown_RColumnClampSwitch";
			this.numericUpDown_RColumnClampSwitch.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_RColumnClampSwitch.TabIndex = 433;
			this.numericUpDown_RColumnClampSwitch.ValueChanged += new global::System.EventHandler(this.numericUpDown_RColumnClampSwitch_ValueChanged);
			// 
			// label_ColumnClampSwitch
			// 
			this.label_ColumnClampSwitch.AutoEllipsis = true;
			this.label_ColumnClampSwitch.Location = new System.Drawing.Point(6, 22);
			this.label_ColumnClampSwitch.Name = "label_ColumnClampSwitch";
			this.label_ColumnClampSwitch.Size = new System.Drawing.Size(65, 12);
			this.label_ColumnClampSwitch.TabIndex = 432;
			this.label_ColumnClampSwitch.Text = "预下拉开关";
			// 
			// numericUpDown_BMiddleGrayColorCompensation
			// 
			this.numericUpDown_BMiddleGrayColorCompensation.Location = new System.Drawing.Point(224, 176);
			this.numericUpDown_BMiddleGrayColorCompensation.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDown_BMiddleGrayColorCompensation.Name = "numericUpDown_BMiddleGrayColorCompensation";
			this.numericUpDown_BMiddleGrayColorCompensation.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_BMiddleGrayColorCompensation.TabIndex = 441;
			this.numericUpDown_BMiddleGrayColorCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_JumpGrayCompensationTwo_ValueChanged);
			// 
			// numericUpDown_GMiddleGrayColorCompensation
			// 
			this.numericUpDown_GMiddleGrayColorCompensation.Location = new System.Drawing.Point(171, 176);
			this.numericUpDown_GMiddleGrayColorCompensation.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDown_GMiddleGrayColorCompensation.Name = "numericUpDown_GMiddleGrayColorCompensation";
			this.numericUpDown_GMiddleGrayColorCompensation.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_GMiddleGrayColorCompensation.TabIndex = 440;
			this.numericUpDown_GMiddleGrayColorCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_GMiddleGrayColorCompensation_ValueChanged);
			// 
			// label_MiddleGrayColorCompensationRange
			// 
			this.label_MiddleGrayColorCompensationRange.AutoSize = true;
			this.label_MiddleGrayColorCompensationRange.Location = new System.Drawing.Point(276, 182);
			this.label_MiddleGrayColorCompensationRange.Name = "label_MiddleGrayColorCompensationRange";
			this.label_MiddleGrayColorCompensationRange.Size = new System.Drawing.Size(35, 12);
			this.label_MiddleGrayColorCompensationRange.TabIndex = 439;
			this.label_MiddleGrayColorCompensationRange.Text = "(0-8)";
			// 
			// numericUpDown_RMiddleGrayColorCompensation
			// 
			this.numericUpDown_RMiddleGrayColorCompensation.Location = new System.Drawing.Point(119, 176);
			this.numericUpDown_RMiddleGrayColorCompensation.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDown_RMiddleGrayColorCompensation.Name = "numericUpDown_RMiddleGrayColorCompensation";
			this.numericUpDown_RMiddleGrayColorCompensation.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_RMiddleGrayColorCompensation.TabIndex = 438;
			this.numericUpDown_RMiddleGrayColorCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_JumpGrayCompensationOne_ValueChanged);
			// 
			// label_MiddleGrayColorCompensation
			// 
			this.label_MiddleGrayColorCompensation.AutoEllipsis = true;
			this.label_MiddleGrayColorCompensation.Location = new System.Drawing.Point(4, 182);
			this.label_MiddleGrayColorCompensation.Name = "label_MiddleGrayColorCompensation";
			this.label_MiddleGrayColorCompensation.Size = new System.Drawing.Size(53, 12);
			this.label_MiddleGrayColorCompensation.TabIndex = 437;
			this.label_MiddleGrayColorCompensation.Text = "误差脉宽";
			// 
			// numericUpDown_BHighGraySacleCompensation
			// 
			this.numericUpDown_BHighGraySacleCompensation.Location = new System.Drawing.Point(224, 203);
			this.numericUpDown_BHighGraySacleCompensation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_BHighGraySacleCompensation.Name = "numericUpDown_BHighGraySacleCompensation";
			this.numericUpDown_BHighGraySacleCompensation.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_BHighGraySacleCompensation.TabIndex = 446;
			this.numericUpDown_BHighGraySacleCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_JumpGrayCompensationTwo_ValueChanged);
			// 
			// numericUpDown_GHighGraySacleCompensation
			// 
			this.numericUpDown_GHighGraySacleCompensation.Location = new System.Drawing.Point(171, 203);
			this.numericUpDown_GHighGraySacleCompensation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_GHighGraySacleCompensation.Name = "numericUpDown_GHighGraySacleCompensation";
			this.numericUpDown_GHighGraySacleCompensation.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_GHighGraySacleCompensation.TabIndex = 445;
			this.numericUpDown_GHighGraySacleCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_GMiddleGrayColorCompensation_ValueChanged);
			// 
			// label_HighGraySacleCompensationRange
			// 
			this.label_HighGraySacleCompensationRange.AutoSize = true;
			this.label_HighGraySacleCompensationRange.Location = new System.Drawing.Point(276, 209);
			this.label_HighGraySacleCompensationRange.Name = "label_HighGraySacleCompensationRange";
			this.label_HighGraySacleCompensationRange.Size = new System.Drawing.Size(35, 12);
			this.label_HighGraySacleCompensationRange.TabIndex = 444;
			this.label_HighGraySacleCompensationRange.Text = "(0-3)";
			// 
			// numericUpDown_RHighGraySacleCompensation
			// 
			this.numericUpDown_RHighGraySacleCompensation.Location = new System.Drawing.Point(119, 203);
			this.numericUpDown_RHighGraySacleCompensation.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_RHighGraySacleCompensation.Name = "numericUpDown_RHighGraySacleCompensation";
			this.numericUpDown_RHighGraySacleCompensation.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_RHighGraySacleCompensation.TabIndex = 443;
			this.numericUpDown_RHighGraySacleCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_JumpGrayCompensationOne_ValueChanged);
			// 
			// label_HighGraySacleCompensation
			// 
			this.label_HighGraySacleCompensation.AutoEllipsis = true;
			this.label_HighGraySacleCompensation.Location = new System.Drawing.Point(4, 209);
			this.label_HighGraySacleCompensation.Name = "label_HighGraySacleCompensation";
			this.label_HighGraySacleCompensation.Size = new System.Drawing.Size(53, 12);
			this.label_HighGraySacleCompensation.TabIndex = 442;
			this.label_HighGraySacleCompensation.Text = "数据延迟";
			// 
			// numericUpDown_3DParam
			// 
			this.numericUpDown_3DParam.Location = new System.Drawing.Point(119, 284);
			this.numericUpDown_3DParam.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
			this.numericUpDown_3DParam.Name = "numericUpDown_3DParam";
			this.numericUpDown_3DParam.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_3DParam.TabIndex = 448;
			// 
			// label_3DParam
			// 
			this.label_3DParam.AutoEllipsis = true;
			this.label_3DParam.Location = new System.Drawing.Point(4, 290);
			this.label_3DParam.Name = "label_3DParam";
			this.label_3DParam.Size = new System.Drawing.Size(41, 12);
			this.label_3DParam.TabIndex = 447;
			this.label_3DParam.Text = "3D参数";
			// 
			// label_3DParamRange
			// 
			this.label_3DParamRange.AutoSize = true;
			this.label_3DParamRange.Location = new System.Drawing.Point(169, 290);
			this.label_3DParamRange.Name = "label_3DParamRange";
			this.label_3DParamRange.Size = new System.Drawing.Size(53, 12);
			this.label_3DParamRange.TabIndex = 449;
			this.label_3DParamRange.Text = "(0-5000)";
			// 
			// numericUpDown_BTheFirstScanDarkCompensation
			// 
			this.numericUpDown_BTheFirstScanDarkCompensation.Location = new System.Drawing.Point(232, 77);
			this.numericUpDown_BTheFirstScanDarkCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_BTheFirstScanDarkCompensation.Name = "numericUpDown_BTheFirstScanDarkCompensation";
			this.numericUpDown_BTheFirstScanDarkCompensation.Size = new System.Drawing.Size(51, 21);
			this.numericUpDown_BTheFirstScanDarkCompensation.TabIndex = 454;
			this.numericUpDown_BTheFirstScanDarkCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_RTheFirstScanDarkCompensation_ValueChanged);
			// 
			// numericUpDown_GTheFirstScanDarkCompensation
			// 
			this.numericUpDown_GTheFirstScanDarkCompensation.Location = new System.Drawing.Point(173, 77);
			this.numericUpDown_GTheFirstScanDarkCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_GTheFirstScanDarkCompensation.Name = "numericUpDown_GTheFirstScanDarkCompensation";
			this.numericUpDown_GTheFirstScanDarkCompensation.Size = new System.Drawing.Size(53, 21);
			this.numericUpDown_GTheFirstScanDarkCompensation.TabIndex = 453;
			this.numericUpDown_GTheFirstScanDarkCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_RTheFirstScanDarkCompensation_ValueChanged);
			// 
			// label_TheFirstScanDarkCompensationRange
			// 
			this.label_TheFirstScanDarkCompensationRange.AutoSize = true;
			this.label_TheFirstScanDarkCompensationRange.Location = new System.Drawing.Point(287, 83);
			this.label_TheFirstScanDarkCompensationRange.Name = "label_TheFirstScanDarkCompensationRange";
			this.label_TheFirstScanDarkCompensationRange.Size = new System.Drawing.Size(41, 12);
			this.label_TheFirstScanDarkCompensationRange.TabIndex = 452;
			this.label_TheFirstScanDarkCompensationRange.Text = "(0-15)";
			// 
			// numericUpDown_RTheFirstScanDarkCompensation
			// 
			this.numericUpDown_RTheFirstScanDarkCompensation.Location = new System.Drawing.Point(117, 77);
			this.numericUpDown_RTheFirstScanDarkCompensation.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDown_RTheFirstScanDarkCompensation.Name = "numericUpDown_RTheFirstScanDarkCompensation";
			this.numericUpDown_RTheFirstScanDarkCompensation.Size = new System.Drawing.Size(50, 21);
			this.numericUpDown_RTheFirstScanDarkCompensation.TabIndex = 451;
			this.numericUpDown_RTheFirstScanDarkCompensation.ValueChanged += new global::System.EventHandler(this.numericUpDown_RTheFirstScanDarkCompensation_ValueChanged);
			// 
			// label_TheFirstScanDarkCompensation
			// 
			this.label_TheFirstScanDarkCompensation.AutoEllipsis = true;
			this.label_TheFirstScanDarkCompensation.Location = new System.Drawing.Point(9, 83);
			this.label_TheFirstScanDarkCompensation.Name = "label_TheFirstScanDarkCompensation";
			this.label_TheFirstScanDarkCompensation.Size = new System.Drawing.Size(89, 12);
			this.label_TheFirstScanDarkCompensation.TabIndex = 450;
			this.label_TheFirstScanDarkCompensation.Text = "第一扫偏暗补偿";
			// 
			// label_MinPWMRange
			// 
			this.label_MinPWMRange.AutoSize = true;
			this.label_MinPWMRange.Location = new System.Drawing.Point(287, 166);
			this.label_MinPWMRange.Name = "label_MinPWMRange";
			this.label_MinPWMRange.Size = new System.Drawing.Size(35, 12);
			this.label_MinPWMRange.TabIndex = 457;
			this.label_MinPWMRange.Text = "(1-8)";
			// 
			// numericUpDown_MinPWM
			// 
			this.numericUpDown_MinPWM.Location = new System.Drawing.Point(117, 160);
			this.numericUpDown_MinPWM.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDown_MinPWM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_MinPWM.Name = "numericUpDown_MinPWM";
			this.numericUpDown_MinPWM.Size = new System.Drawing.Size(50, 21);
			this.numericUpDown_MinPWM.TabIndex = 456;
			this.numericUpDown_MinPWM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_MinPWM.ValueChanged += new global::System.EventHandler(this.numericUpDown_MinPWM_ValueChanged);
			// 
			// label_MinPlus
			// 
			this.label_MinPlus.AutoEllipsis = true;
			this.label_MinPlus.Location = new System.Drawing.Point(9, 166);
			this.label_MinPlus.Name = "label_MinPlus";
			this.label_MinPlus.Size = new System.Drawing.Size(53, 12);
			this.label_MinPlus.TabIndex = 455;
			this.label_MinPlus.Text = "最小脉宽";
			// 
			// label_CommunicationPWMRange
			// 
			this.label_CommunicationPWMRange.AutoSize = true;
			this.label_CommunicationPWMRange.Location = new System.Drawing.Point(287, 193);
			this.label_CommunicationPWMRange.Name = "label_CommunicationPWMRange";
			this.label_CommunicationPWMRange.Size = new System.Drawing.Size(41, 12);
			this.label_CommunicationPWMRange.TabIndex = 460;
			this.label_CommunicationPWMRange.Text = "(3-31)";
			// 
			// numericUpDown_CommunicationPWMHigh
			// 
			this.numericUpDown_CommunicationPWMHigh.Location = new System.Drawing.Point(117, 187);
			this.numericUpDown_CommunicationPWMHigh.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_CommunicationPWMHigh.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_CommunicationPWMHigh.Name = "numericUpDown_CommunicationPWMHigh";
			this.numericUpDown_CommunicationPWMHigh.Size = new System.Drawing.Size(50, 21);
			this.numericUpDown_CommunicationPWMHigh.TabIndex = 459;
			this.numericUpDown_CommunicationPWMHigh.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_CommunicationPWMHigh.ValueChanged += new global::System.EventHandler(this.numericUpDown_CommunicationPWMHigh_ValueChanged);
			// 
			// label_CommunicationPWM
			// 
			this.label_CommunicationPWM.AutoEllipsis = true;
			this.label_CommunicationPWM.Location = new System.Drawing.Point(9, 193);
			this.label_CommunicationPWM.Name = "label_CommunicationPWM";
			this.label_CommunicationPWM.Size = new System.Drawing.Size(83, 12);
			this.label_CommunicationPWM.TabIndex = 458;
			this.label_CommunicationPWM.Text = "通讯脉宽高/低";
			// 
			// numericUpDown_CommunicationPWMLow
			// 
			this.numericUpDown_CommunicationPWMLow.Location = new System.Drawing.Point(173, 187);
			this.numericUpDown_CommunicationPWMLow.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.numericUpDown_CommunicationPWMLow.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_CommunicationPWMLow.Name = "numericUpDown_CommunicationPWMLow";
			this.numericUpDown_CommunicationPWMLow.Size = new System.Drawing.Size(50, 21);
			this.numericUpDown_CommunicationPWMLow.TabIndex = 461;
			this.numericUpDown_CommunicationPWMLow.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numericUpDown_CommunicationPWMLow.ValueChanged += new global::System.EventHandler(this.numericUpDown_CommunicationPWMLow_ValueChanged);
			// 
			// label_ScanTimes
			// 
			this.label_ScanTimes.AutoEllipsis = true;
			this.label_ScanTimes.Location = new System.Drawing.Point(188, 170);
			this.label_ScanTimes.Name = "label_ScanTimes";
			this.label_ScanTimes.Size = new System.Drawing.Size(86, 20);
			this.label_ScanTimes.TabIndex = 316;
			this.label_ScanTimes.Text = "扫描的倍数";
			this.label_ScanTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Gain
			// 
			this.label_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Gain.Controls.Add(this.floatNumberTextbox_BCurrentGain);
			this.label_Gain.Controls.Add(this.floatNumberTextbox_GCurrentGain);
			this.label_Gain.Controls.Add(this.floatNumberTextbox_RCurrentGain);
			this.label_Gain.Controls.Add(this.checkBox_WhiteBalance);
			this.label_Gain.Controls.Add(this.label4);
			this.label_Gain.Controls.Add(this.label5);
			this.label_Gain.Controls.Add(this.label6);
			this.label_Gain.Controls.Add(this.hScrollBar_BCurrentGain);
			this.label_Gain.Controls.Add(this.hScrollBar_GCurrentGain);
			this.label_Gain.Controls.Add(this.hScrollBar_RCurrentGain);
			this.label_Gain.ForeColor = global::System.Drawing.Color.Black;
			this.label_Gain.Location = new System.Drawing.Point(3, 373);
			this.label_Gain.Name = "label_Gain";
			this.label_Gain.Size = new System.Drawing.Size(729, 136);
			this.label_Gain.TabIndex = 253;
			this.label_Gain.TabStop = false;
			this.label_Gain.Text = "电流增益";
			// 
			// floatNumberTextbox_BCurrentGain
			// 
			this.floatNumberTextbox_BCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.floatNumberTextbox_BCurrentGain.Location = new System.Drawing.Point(679, 78);
			this.floatNumberTextbox_BCurrentGain.Name = "floatNumberTextbox_BCurrentGain";
			this.floatNumberTextbox_BCurrentGain.Size = new System.Drawing.Size(44, 21);
			this.floatNumberTextbox_BCurrentGain.TabIndex = 38;
			this.floatNumberTextbox_BCurrentGain.Text = "100";
			this.floatNumberTextbox_BCurrentGain.EnterKeyDownEvent += new global::System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BCurrentGain_EnterKeyDownEvent);
			// 
			// floatNumberTextbox_GCurrentGain
			// 
			this.floatNumberTextbox_GCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.floatNumberTextbox_GCurrentGain.Location = new System.Drawing.Point(679, 49);
			this.floatNumberTextbox_GCurrentGain.Name = "floatNumberTextbox_GCurrentGain";
			this.floatNumberTextbox_GCurrentGain.Size = new System.Drawing.Size(44, 21);
			this.floatNumberTextbox_GCurrentGain.TabIndex = 38;
			this.floatNumberTextbox_GCurrentGain.Text = "100";
			this.floatNumberTextbox_GCurrentGain.EnterKeyDownEvent += new global::System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GCurrentGain_EnterKeyDownEvent);
			// 
			// floatNumberTextbox_RCurrentGain
			// 
			this.floatNumberTextbox_RCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.floatNumberTextbox_RCurrentGain.Location = new System.Drawing.Point(679, 20);
			this.floatNumberTextbox_RCurrentGain.Name = "floatNumberTextbox_RCurrentGain";
			this.floatNumberTextbox_RCurrentGain.Size = new System.Drawing.Size(44, 21);
			this.floatNumberTextbox_RCurrentGain.TabIndex = 38;
			this.floatNumberTextbox_RCurrentGain.Text = "100";
			this.floatNumberTextbox_RCurrentGain.EnterKeyDownEvent += new global::System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RCurrentGain_EnterKeyDownEvent);
			// 
			// checkBox_WhiteBalance
			// 
			this.checkBox_WhiteBalance.AutoEllipsis = true;
			this.checkBox_WhiteBalance.Location = new System.Drawing.Point(10, 112);
			this.checkBox_WhiteBalance.Name = "checkBox_WhiteBalance";
			this.checkBox_WhiteBalance.Size = new System.Drawing.Size(139, 20);
			this.checkBox_WhiteBalance.TabIndex = 37;
			this.checkBox_WhiteBalance.Text = "同步";
			this.checkBox_WhiteBalance.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.BackColor = global::System.Drawing.Color.DodgerBlue;
			this.label4.Location = new System.Drawing.Point(8, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(21, 25);
			this.label4.TabIndex = 11;
			this.label4.Tag = "";
			this.label4.Text = "B";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.BackColor = global::System.Drawing.Color.LimeGreen;
			this.label5.Location = new System.Drawing.Point(8, 47);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(21, 25);
			this.label5.TabIndex = 10;
			this.label5.Tag = "";
			this.label5.Text = "G";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.BackColor = global::System.Drawing.Color.Red;
			this.label6.Location = new System.Drawing.Point(8, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(21, 25);
			this.label6.TabIndex = 9;
			this.label6.Tag = "";
			this.label6.Text = "R";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// hScrollBar_BCurrentGain
			// 
			this.hScrollBar_BCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_BCurrentGain.LargeChange = 1;
			this.hScrollBar_BCurrentGain.Location = new System.Drawing.Point(40, 78);
			this.hScrollBar_BCurrentGain.Maximum = 200;
			this.hScrollBar_BCurrentGain.Name = "hScrollBar_BCurrentGain";
			this.hScrollBar_BCurrentGain.Size = new System.Drawing.Size(636, 20);
			this.hScrollBar_BCurrentGain.TabIndex = 7;
			this.hScrollBar_BCurrentGain.TabStop = true;
			this.hScrollBar_BCurrentGain.Scroll += new global::System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BCurrentGain_Scroll);
			// 
			// hScrollBar_GCurrentGain
			// 
			this.hScrollBar_GCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_GCurrentGain.LargeChange = 1;
			this.hScrollBar_GCurrentGain.Location = new System.Drawing.Point(40, 50);
			this.hScrollBar_GCurrentGain.Maximum = 200;
			this.hScrollBar_GCurrentGain.Name = "hScrollBar_GCurrentGain";
			this.hScrollBar_GCurrentGain.Size = new System.Drawing.Size(636, 20);
			this.hScrollBar_GCurrentGain.TabIndex = 4;
			this.hScrollBar_GCurrentGain.TabStop = true;
			this.hScrollBar_GCurrentGain.Scroll += new global::System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GCurrentGain_Scroll);
			// 
			// hScrollBar_RCurrentGain
			// 
			this.hScrollBar_RCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.hScrollBar_RCurrentGain.LargeChange = 1;
			this.hScrollBar_RCurrentGain.Location = new System.Drawing.Point(40, 20);
			this.hScrollBar_RCurrentGain.Maximum = 200;
			this.hScrollBar_RCurrentGain.Name = "hScrollBar_RCurrentGain";
			this.hScrollBar_RCurrentGain.Size = new System.Drawing.Size(636, 20);
			this.hScrollBar_RCurrentGain.TabIndex = 1;
			this.hScrollBar_RCurrentGain.TabStop = true;
			this.hScrollBar_RCurrentGain.Scroll += new global::System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RCurrentGain_Scroll);
			// 
			// label_BlankingMod
			// 
			this.label_BlankingMod.AutoEllipsis = true;
			this.label_BlankingMod.Location = new System.Drawing.Point(11, 27);
			this.label_BlankingMod.Name = "label_BlankingMod";
			this.label_BlankingMod.Size = new System.Drawing.Size(65, 12);
			this.label_BlankingMod.TabIndex = 462;
			this.label_BlankingMod.Text = "列消影模式";
			// 
			// comboBox_RColumnBlankingMode
			// 
			this.comboBox_RColumnBlankingMode.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_RColumnBlankingMode.FormattingEnabled = true;
			this.comboBox_RColumnBlankingMode.Location = new System.Drawing.Point(117, 24);
			this.comboBox_RColumnBlankingMode.Name = "comboBox_RColumnBlankingMode";
			this.comboBox_RColumnBlankingMode.Size = new System.Drawing.Size(50, 20);
			this.comboBox_RColumnBlankingMode.TabIndex = 463;
			this.comboBox_RColumnBlankingMode.SelectedIndexChanged += new global::System.EventHandler(this.comboBox_RColumnBlankingMode_SelectedIndexChanged);
			// 
			// comboBox_GColumnBlankingMode
			// 
			this.comboBox_GColumnBlankingMode.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_GColumnBlankingMode.FormattingEnabled = true;
			this.comboBox_GColumnBlankingMode.Location = new System.Drawing.Point(174, 24);
			this.comboBox_GColumnBlankingMode.Name = "comboBox_GColumnBlankingMode";
			this.comboBox_GColumnBlankingMode.Size = new System.Drawing.Size(52, 20);
			this.comboBox_GColumnBlankingMode.TabIndex = 463;
			this.comboBox_GColumnBlankingMode.SelectedIndexChanged += new global::System.EventHandler(this.comboBox_RColumnBlankingMode_SelectedIndexChanged);
			// 
			// comboBox_BColumnBlankingMode
			// 
			this.comboBox_BColumnBlankingMode.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_BColumnBlankingMode.FormattingEnabled = true;
			this.comboBox_BColumnBlankingMode.Location = new System.Drawing.Point(232, 24);
			this.comboBox_BColumnBlankingMode.Name = "comboBox_BColumnBlankingMode";
			this.comboBox_BColumnBlankingMode.Size = new System.Drawing.Size(51, 20);
			this.comboBox_BColumnBlankingMode.TabIndex = 463;
			this.comboBox_BColumnBlankingMode.SelectedIndexChanged += new global::System.EventHandler(this.comboBox_RColumnBlankingMode_SelectedIndexChanged);
			// 
			// label_FieldFrequencyRange
			// 
			this.label_FieldFrequencyRange.AutoSize = true;
			this.label_FieldFrequencyRange.Location = new System.Drawing.Point(251, 47);
			this.label_FieldFrequencyRange.Name = "label_FieldFrequencyRange";
			this.label_FieldFrequencyRange.Size = new System.Drawing.Size(53, 12);
			this.label_FieldFrequencyRange.TabIndex = 462;
			this.label_FieldFrequencyRange.Text = "(24-960)";
			// 
			// numericUpDown_Fieldfreqency
			// 
			this.numericUpDown_Fieldfreqency.Location = new System.Drawing.Point(119, 43);
			this.numericUpDown_Fieldfreqency.Maximum = new decimal(new int[] {
            960,
            0,
            0,
            0});
			this.numericUpDown_Fieldfreqency.Minimum = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.numericUpDown_Fieldfreqency.Name = "numericUpDown_Fieldfreqency";
			this.numericUpDown_Fieldfreqency.Size = new System.Drawing.Size(75, 21);
			this.numericUpDown_Fieldfreqency.TabIndex = 463;
			this.numericUpDown_Fieldfreqency.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.numericUpDown_Fieldfreqency.ValueChanged += new global::System.EventHandler(this.numericUpDown_Fieldfreqency_ValueChanged);
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add(this.checkBox_LowPower);
			this.panel2.Controls.Add(this.label_16To16);
			this.panel2.Controls.Add(this.comboBox_16To16);
			this.panel2.Controls.Add(this.label_ROScaleRange);
			this.panel2.Controls.Add(this.label_PrePullParameterArange);
			this.panel2.Controls.Add(this.label_PrePullParameter);
			this.panel2.Controls.Add(this.numericUpDownVal2);
			this.panel2.Controls.Add(this.numericUpDownVal1);
			this.panel2.Controls.Add(this.numericUpDownVal0);
			this.panel2.Controls.Add(this.numericUpDown_ROScale);
			this.panel2.Controls.Add(this.label_ROScale);
			this.panel2.Location = new System.Drawing.Point(6, 354);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(379, 116);
			this.panel2.TabIndex = 464;
			this.panel2.Controls.SetChildIndex(this.label_ROScale, 0);
			this.panel2.Controls.SetChildIndex(this.numericUpDown_ROScale, 0);
			this.panel2.Controls.SetChildIndex(this.numericUpDownVal0, 0);
			this.panel2.Controls.SetChildIndex(this.numericUpDownVal1, 0);
			this.panel2.Controls.SetChildIndex(this.numericUpDownVal2, 0);
			this.panel2.Controls.SetChildIndex(this.label_PrePullParameter, 0);
			this.panel2.Controls.SetChildIndex(this.label_PrePullParameterArange, 0);
			this.panel2.Controls.SetChildIndex(this.label_ROScaleRange, 0);
			this.panel2.Controls.SetChildIndex(this.comboBox_16To16, 0);
			this.panel2.Controls.SetChildIndex(this.label_16To16, 0);
			this.panel2.Controls.SetChildIndex(this.checkBox_LowPower, 0);
			// 
			// label_GearCurrent
			// 
			this.label_GearCurrent.AutoEllipsis = true;
			this.label_GearCurrent.Location = new System.Drawing.Point(4, 314);
			this.label_GearCurrent.Name = "label_GearCurrent";
			this.label_GearCurrent.Size = new System.Drawing.Size(67, 12);
			this.label_GearCurrent.TabIndex = 465;
			this.label_GearCurrent.Text = "挡位电流";
			// 
			// numericUpDown_GearCurrentR
			// 
			this.numericUpDown_GearCurrentR.Location = new System.Drawing.Point(119, 312);
			this.numericUpDown_GearCurrentR.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numericUpDown_GearCurrentR.Name = "numericUpDown_GearCurrentR";
			this.numericUpDown_GearCurrentR.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_GearCurrentR.TabIndex = 466;
			this.numericUpDown_GearCurrentR.ValueChanged += new global::System.EventHandler(this.numericUpDown_GearCurrentR_ValueChanged);
			// 
			// numericUpDown_GearCurrentG
			// 
			this.numericUpDown_GearCurrentG.Location = new System.Drawing.Point(171, 312);
			this.numericUpDown_GearCurrentG.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numericUpDown_GearCurrentG.Name = "numericUpDown_GearCurrentG";
			this.numericUpDown_GearCurrentG.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_GearCurrentG.TabIndex = 467;
			this.numericUpDown_GearCurrentG.ValueChanged += new global::System.EventHandler(this.numericUpDown_GearCurrentR_ValueChanged);
			// 
			// numericUpDown_GearCurrentB
			// 
			this.numericUpDown_GearCurrentB.Location = new System.Drawing.Point(224, 312);
			this.numericUpDown_GearCurrentB.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numericUpDown_GearCurrentB.Name = "numericUpDown_GearCurrentB";
			this.numericUpDown_GearCurrentB.Size = new System.Drawing.Size(44, 21);
			this.numericUpDown_GearCurrentB.TabIndex = 468;
			this.numericUpDown_GearCurrentB.ValueChanged += new global::System.EventHandler(this.numericUpDown_GearCurrentR_ValueChanged);
			// 
			// label_LowAshClampOpenPosition
			// 
			this.label_LowAshClampOpenPosition.AutoEllipsis = true;
			this.label_LowAshClampOpenPosition.Location = new System.Drawing.Point(456, 55);
			this.label_LowAshClampOpenPosition.Name = "label_LowAshClampOpenPosition";
			this.label_LowAshClampOpenPosition.Size = new System.Drawing.Size(77, 12);
			this.label_LowAshClampOpenPosition.TabIndex = 447;
			this.label_LowAshClampOpenPosition.Text = "低灰钳位开启位置";
			// 
			// numericUpDown_LowAshClampOpenPositionR
			// 
			this.numericUpDown_LowAshClampOpenPositionR.Location = new System.Drawing.Point(546, 53);
			this.numericUpDown_LowAshClampOpenPositionR.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampOpenPositionR.Name = "numericUpDown_LowAshClampOpenPositionR";
			this.numericUpDown_LowAshClampOpenPositionR.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_LowAshClampOpenPositionR.TabIndex = 61;
			this.numericUpDown_LowAshClampOpenPositionR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampOpenPositionR.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampOpenPositionR_ValueChanged);
			// 
			// numericUpDown_LowAshClampOpenPositionG
			// 
			this.numericUpDown_LowAshClampOpenPositionG.Location = new System.Drawing.Point(596, 53);
			this.numericUpDown_LowAshClampOpenPositionG.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampOpenPositionG.Name = "numericUpDown_LowAshClampOpenPositionG";
			this.numericUpDown_LowAshClampOpenPositionG.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_LowAshClampOpenPositionG.TabIndex = 448;
			this.numericUpDown_LowAshClampOpenPositionG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampOpenPositionG.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampOpenPositionR_ValueChanged);
			// 
			// numericUpDown_LowAshClampOpenPositionB
			// 
			this.numericUpDown_LowAshClampOpenPositionB.Location = new System.Drawing.Point(646, 53);
			this.numericUpDown_LowAshClampOpenPositionB.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampOpenPositionB.Name = "numericUpDown_LowAshClampOpenPositionB";
			this.numericUpDown_LowAshClampOpenPositionB.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_LowAshClampOpenPositionB.TabIndex = 449;
			this.numericUpDown_LowAshClampOpenPositionB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampOpenPositionB.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampOpenPositionR_ValueChanged);
			// 
			// label_LowAshClampClosePosition
			// 
			this.label_LowAshClampClosePosition.AutoEllipsis = true;
			this.label_LowAshClampClosePosition.Location = new System.Drawing.Point(456, 82);
			this.label_LowAshClampClosePosition.Name = "label_LowAshClampClosePosition";
			this.label_LowAshClampClosePosition.Size = new System.Drawing.Size(77, 12);
			this.label_LowAshClampClosePosition.TabIndex = 450;
			this.label_LowAshClampClosePosition.Text = "低灰钳位关闭位置";
			// 
			// numericUpDown_LowAshClampClosePositionR
			// 
			this.numericUpDown_LowAshClampClosePositionR.Location = new System.Drawing.Point(546, 77);
			this.numericUpDown_LowAshClampClosePositionR.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampClosePositionR.Name = "numericUpDown_LowAshClampClosePositionR";
			this.numericUpDown_LowAshClampClosePositionR.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_LowAshClampClosePositionR.TabIndex = 451;
			this.numericUpDown_LowAshClampClosePositionR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampClosePositionR.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampClosePositionR_ValueChanged);
			// 
			// numericUpDown_LowAshClampClosePositionG
			// 
			this.numericUpDown_LowAshClampClosePositionG.Location = new System.Drawing.Point(596, 77);
			this.numericUpDown_LowAshClampClosePositionG.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampClosePositionG.Name = "numericUpDown_LowAshClampClosePositionG";
			this.numericUpDown_LowAshClampClosePositionG.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_LowAshClampClosePositionG.TabIndex = 452;
			this.numericUpDown_LowAshClampClosePositionG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampClosePositionG.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampClosePositionR_ValueChanged);
			// 
			// numericUpDown_LowAshClampClosePositionB
			// 
			this.numericUpDown_LowAshClampClosePositionB.Location = new System.Drawing.Point(646, 77);
			this.numericUpDown_LowAshClampClosePositionB.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampClosePositionB.Name = "numericUpDown_LowAshClampClosePositionB";
			this.numericUpDown_LowAshClampClosePositionB.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_LowAshClampClosePositionB.TabIndex = 453;
			this.numericUpDown_LowAshClampClosePositionB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_LowAshClampClosePositionB.ValueChanged += new global::System.EventHandler(this.numericUpDown_LowAshClampClosePositionR_ValueChanged);
			// 
			// label_M_MREF
			// 
			this.label_M_MREF.AutoEllipsis = true;
			this.label_M_MREF.Location = new System.Drawing.Point(463, 105);
			this.label_M_MREF.Name = "label_M_MREF";
			this.label_M_MREF.Size = new System.Drawing.Size(77, 12);
			this.label_M_MREF.TabIndex = 454;
			this.label_M_MREF.Text = "M_MREF";
			// 
			// numericUpDown_MREFR
			// 
			this.numericUpDown_MREFR.Location = new System.Drawing.Point(546, 100);
			this.numericUpDown_MREFR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_MREFR.Name = "numericUpDown_MREFR";
			this.numericUpDown_MREFR.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_MREFR.TabIndex = 455;
			this.numericUpDown_MREFR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_MREFR.ValueChanged += new global::System.EventHandler(this.numericUpDown_MREFR_ValueChanged);
			// 
			// numericUpDown_MREFG
			// 
			this.numericUpDown_MREFG.Location = new System.Drawing.Point(596, 100);
			this.numericUpDown_MREFG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_MREFG.Name = "numericUpDown_MREFG";
			this.numericUpDown_MREFG.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_MREFG.TabIndex = 456;
			this.numericUpDown_MREFG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_MREFG.ValueChanged += new global::System.EventHandler(this.numericUpDown_MREFR_ValueChanged);
			// 
			// numericUpDown_MREFB
			// 
			this.numericUpDown_MREFB.Location = new System.Drawing.Point(646, 100);
			this.numericUpDown_MREFB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_MREFB.Name = "numericUpDown_MREFB";
			this.numericUpDown_MREFB.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_MREFB.TabIndex = 457;
			this.numericUpDown_MREFB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_MREFB.ValueChanged += new global::System.EventHandler(this.numericUpDown_MREFR_ValueChanged);
			// 
			// numericUpDown_SV_DETB
			// 
			this.numericUpDown_SV_DETB.Location = new System.Drawing.Point(646, 119);
			this.numericUpDown_SV_DETB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SV_DETB.Name = "numericUpDown_SV_DETB";
			this.numericUpDown_SV_DETB.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_SV_DETB.TabIndex = 461;
			this.numericUpDown_SV_DETB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SV_DETB.ValueChanged += new global::System.EventHandler(this.numericUpDown_SV_DETR_ValueChanged);
			// 
			// numericUpDown_SV_DETG
			// 
			this.numericUpDown_SV_DETG.Location = new System.Drawing.Point(596, 118);
			this.numericUpDown_SV_DETG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SV_DETG.Name = "numericUpDown_SV_DETG";
			this.numericUpDown_SV_DETG.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_SV_DETG.TabIndex = 460;
			this.numericUpDown_SV_DETG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SV_DETG.ValueChanged += new global::System.EventHandler(this.numericUpDown_SV_DETR_ValueChanged);
			// 
			// numericUpDown_SV_DETR
			// 
			this.numericUpDown_SV_DETR.Location = new System.Drawing.Point(546, 118);
			this.numericUpDown_SV_DETR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SV_DETR.Name = "numericUpDown_SV_DETR";
			this.numericUpDown_SV_DETR.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_SV_DETR.TabIndex = 459;
			this.numericUpDown_SV_DETR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_SV_DETR.ValueChanged += new global::System.EventHandler(this.numericUpDown_SV_DETR_ValueChanged);
			// 
			// label_SV_DET
			// 
			this.label_SV_DET.AutoEllipsis = true;
			this.label_SV_DET.Location = new System.Drawing.Point(461, 122);
			this.label_SV_DET.Name = "label_SV_DET";
			this.label_SV_DET.Size = new System.Drawing.Size(77, 12);
			this.label_SV_DET.TabIndex = 458;
			this.label_SV_DET.Text = "SV_DET";
			// 
			// numericUpDown_V_DET1_OPEN_B
			// 
			this.numericUpDown_V_DET1_OPEN_B.Location = new System.Drawing.Point(646, 141);
			this.numericUpDown_V_DET1_OPEN_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericUpDown_V_DET1_OPEN_B.Name = "numericUpDown_V_DET1_OPEN_B";
			this.numericUpDown_V_DET1_OPEN_B.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_V_DET1_OPEN_B.TabIndex = 465;
			this.numericUpDown_V_DET1_OPEN_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_V_DET1_OPEN_B.ValueChanged += new global::System.EventHandler(this.numericUpDown_V_DET1_OPEN_R_ValueChanged);
			// 
			// numericUpDown_V_DET1_OPEN_G
			// 
			this.numericUpDown_V_DET1_OPEN_G.Location = new System.Drawing.Point(596, 140);
			this.numericUpDown_V_DET1_OPEN_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericUpDown_V_DET1_OPEN_G.Name = "numericUpDown_V_DET1_OPEN_G";
			this.numericUpDown_V_DET1_OPEN_G.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_V_DET1_OPEN_G.TabIndex = 464;
			this.numericUpDown_V_DET1_OPEN_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_V_DET1_OPEN_G.ValueChanged += new global::System.EventHandler(this.numericUpDown_V_DET1_OPEN_R_ValueChanged);
			// 
			// numericUpDown_V_DET1_OPEN_R
			// 
			this.numericUpDown_V_DET1_OPEN_R.Location = new System.Drawing.Point(546, 140);
			this.numericUpDown_V_DET1_OPEN_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericUpDown_V_DET1_OPEN_R.Name = "numericUpDown_V_DET1_OPEN_R";
			this.numericUpDown_V_DET1_OPEN_R.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_V_DET1_OPEN_R.TabIndex = 463;
			this.numericUpDown_V_DET1_OPEN_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_V_DET1_OPEN_R.ValueChanged += new global::System.EventHandler(this.numericUpDown_V_DET1_OPEN_R_ValueChanged);
			// 
			// label_V_DET1_OPEN
			// 
			this.label_V_DET1_OPEN.AutoEllipsis = true;
			this.label_V_DET1_OPEN.Location = new System.Drawing.Point(461, 143);
			this.label_V_DET1_OPEN.Name = "label_V_DET1_OPEN";
			this.label_V_DET1_OPEN.Size = new System.Drawing.Size(77, 12);
			this.label_V_DET1_OPEN.TabIndex = 462;
			this.label_V_DET1_OPEN.Text = "V_DET1_OPEN";
			// 
			// numericUpDown_V_DET2_OPEN_B
			// 
			this.numericUpDown_V_DET2_OPEN_B.Location = new System.Drawing.Point(646, 164);
			this.numericUpDown_V_DET2_OPEN_B.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericUpDown_V_DET2_OPEN_B.Name = "numericUpDown_V_DET2_OPEN_B";
			this.numericUpDown_V_DET2_OPEN_B.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_V_DET2_OPEN_B.TabIndex = 469;
			this.numericUpDown_V_DET2_OPEN_B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_V_DET2_OPEN_B.ValueChanged += new global::System.EventHandler(this.numericUpDown_V_DET2_OPEN_R_ValueChanged);
			// 
			// numericUpDown_V_DET2_OPEN_G
			// 
			this.numericUpDown_V_DET2_OPEN_G.Location = new System.Drawing.Point(596, 163);
			this.numericUpDown_V_DET2_OPEN_G.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericUpDown_V_DET2_OPEN_G.Name = "numericUpDown_V_DET2_OPEN_G";
			this.numericUpDown_V_DET2_OPEN_G.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_V_DET2_OPEN_G.TabIndex = 468;
			this.numericUpDown_V_DET2_OPEN_G.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_V_DET2_OPEN_G.ValueChanged += new global::System.EventHandler(this.numericUpDown_V_DET2_OPEN_R_ValueChanged);
			// 
			// numericUpDown_V_DET2_OPEN_R
			// 
			this.numericUpDown_V_DET2_OPEN_R.Location = new System.Drawing.Point(546, 163);
			this.numericUpDown_V_DET2_OPEN_R.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericUpDown_V_DET2_OPEN_R.Name = "numericUpDown_V_DET2_OPEN_R";
			this.numericUpDown_V_DET2_OPEN_R.Size = new System.Drawing.Size(46, 21);
			this.numericUpDown_V_DET2_OPEN_R.TabIndex = 467;
			this.numericUpDown_V_DET2_OPEN_R.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_V_DET2_OPEN_R.ValueChanged += new global::System.EventHandler(this.numericUpDown_V_DET2_OPEN_R_ValueChanged);
			// 
			// label_V_DET2_OPEN
			// 
			this.label_V_DET2_OPEN.AutoEllipsis = true;
			this.label_V_DET2_OPEN.Location = new System.Drawing.Point(462, 166);
			this.label_V_DET2_OPEN.Name = "label_V_DET2_OPEN";
			this.label_V_DET2_OPEN.Size = new System.Drawing.Size(77, 12);
			this.label_V_DET2_OPEN.TabIndex = 466;
			this.label_V_DET2_OPEN.Text = "V_DET2_OPEN";
			// 
			// checkBox1
			// 
			this.checkBox1.AutoEllipsis = true;
			this.checkBox1.Location = new System.Drawing.Point(119, 333);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(24, 20);
			this.checkBox1.TabIndex = 469;
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// label_ElectricityAmend
			// 
			this.label_ElectricityAmend.AutoEllipsis = true;
			this.label_ElectricityAmend.Location = new System.Drawing.Point(140, 338);
			this.label_ElectricityAmend.Name = "label_ElectricityAmend";
			this.label_ElectricityAmend.Size = new System.Drawing.Size(53, 12);
			this.label_ElectricityAmend.TabIndex = 470;
			this.label_ElectricityAmend.Text = "电流修正";
			// 
			// checkBox_CorrectionEnable
			// 
			this.checkBox_CorrectionEnable.AutoEllipsis = true;
			this.checkBox_CorrectionEnable.Location = new System.Drawing.Point(6, 197);
			this.checkBox_CorrectionEnable.Name = "checkBox_CorrectionEnable";
			this.checkBox_CorrectionEnable.Size = new System.Drawing.Size(87, 20);
			this.checkBox_CorrectionEnable.TabIndex = 317;
			this.checkBox_CorrectionEnable.Text = "开启校正";
			this.checkBox_CorrectionEnable.UseVisualStyleBackColor = true;
			this.checkBox_CorrectionEnable.CheckedChanged += new global::System.EventHandler(this.checkBox_CorrectionEnable_CheckedChanged);
			// 
			// label_VC1031
			// 
			this.label_VC1031.AutoSize = true;
			this.label_VC1031.Location = new System.Drawing.Point(372, 151);
			this.label_VC1031.Name = "label_VC1031";
			this.label_VC1031.Size = new System.Drawing.Size(41, 12);
			this.label_VC1031.TabIndex = 61;
			this.label_VC1031.Text = "(1-31)";
			// 
			// label_slowopen26
			// 
			this.label_slowopen26.AutoSize = true;
			this.label_slowopen26.Location = new System.Drawing.Point(372, 205);
			this.label_slowopen26.Name = "label_slowopen26";
			this.label_slowopen26.Size = new System.Drawing.Size(35, 12);
			this.label_slowopen26.TabIndex = 62;
			this.label_slowopen26.Text = "(0-3)";
			// 
			// label_slowopen363
			// 
			this.label_slowopen363.AutoSize = true;
			this.label_slowopen363.Location = new System.Drawing.Point(372, 230);
			this.label_slowopen363.Name = "label_slowopen363";
			this.label_slowopen363.Size = new System.Drawing.Size(35, 12);
			this.label_slowopen363.TabIndex = 63;
			this.label_slowopen363.Text = "(0-3)";
			// 
			// label_lowGrayqianwei
			// 
			this.label_lowGrayqianwei.AutoSize = true;
			this.label_lowGrayqianwei.Location = new System.Drawing.Point(372, 254);
			this.label_lowGrayqianwei.Name = "label_lowGrayqianwei";
			this.label_lowGrayqianwei.Size = new System.Drawing.Size(35, 12);
			this.label_lowGrayqianwei.TabIndex = 64;
			this.label_lowGrayqianwei.Text = "(0-1)";
			// 
			// label_lowqopensetting
			// 
			this.label_lowqopensetting.AutoSize = true;
			this.label_lowqopensetting.Location = new System.Drawing.Point(695, 58);
			this.label_lowqopensetting.Name = "label_lowqopensetting";
			this.label_lowqopensetting.Size = new System.Drawing.Size(41, 12);
			this.label_lowqopensetting.TabIndex = 65;
			this.label_lowqopensetting.Text = "(0-63)";
			// 
			// label_lowqopensetting23
			// 
			this.label_lowqopensetting23.AutoSize = true;
			this.label_lowqopensetting23.Location = new System.Drawing.Point(695, 80);
			this.label_lowqopensetting23.Name = "label_lowqopensetting23";
			this.label_lowqopensetting23.Size = new System.Drawing.Size(41, 12);
			this.label_lowqopensetting23.TabIndex = 470;
			this.label_lowqopensetting23.Text = "(0-63)";
			// 
			// label_mmrefs
			// 
			this.label_mmrefs.AutoSize = true;
			this.label_mmrefs.Location = new System.Drawing.Point(696, 102);
			this.label_mmrefs.Name = "label_mmrefs";
			this.label_mmrefs.Size = new System.Drawing.Size(35, 12);
			this.label_mmrefs.TabIndex = 65;
			this.label_mmrefs.Text = "(0-1)";
			// 
			// label_svdet
			// 
			this.label_svdet.AutoSize = true;
			this.label_svdet.Location = new System.Drawing.Point(696, 122);
			this.label_svdet.Name = "label_svdet";
			this.label_svdet.Size = new System.Drawing.Size(35, 12);
			this.label_svdet.TabIndex = 471;
			this.label_svdet.Text = "(0-1)";
			// 
			// label_vdet1opens12
			// 
			this.label_vdet1opens12.AutoSize = true;
			this.label_vdet1opens12.Location = new System.Drawing.Point(696, 143);
			this.label_vdet1opens12.Name = "label_vdet1opens12";
			this.label_vdet1opens12.Size = new System.Drawing.Size(35, 12);
			this.label_vdet1opens12.TabIndex = 472;
			this.label_vdet1opens12.Text = "(0-7)";
			// 
			// label_vdet1opens12123
			// 
			this.label_vdet1opens12123.AutoSize = true;
			this.label_vdet1opens12123.Location = new System.Drawing.Point(696, 167);
			this.label_vdet1opens12123.Name = "label_vdet1opens12123";
			this.label_vdet1opens12123.Size = new System.Drawing.Size(35, 12);
			this.label_vdet1opens12123.TabIndex = 473;
			this.label_vdet1opens12123.Text = "(0-7)";
			// 
			// UC_LS9937DExtend
			// 
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			this.Name = "UC_LS9937DExtend";
			this.Size = new System.Drawing.Size(761, 556);
			this.Load += new global::System.EventHandler(this.UC_LS9937DExtend_Load);
			this.tabControl_Extend.ResumeLayout(false);
			this.tabPage_Common.ResumeLayout(false);
			this.groupBox_NormalSet.ResumeLayout(false);
			this.groupBox_NormalSet.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
			this.panel_GammaParan.ResumeLayout(false);
			this.panel_GammaParan.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).EndInit();
			this.groupBox_Gain.ResumeLayout(false);
			this.groupBox_Gain.PerformLayout();
			this.tabPage_Extend.ResumeLayout(false);
			this.groupBox_AnotherShadow.ResumeLayout(false);
			this.groupBox_AnotherShadow.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
			this.groupBox_AnotherConfig.ResumeLayout(false);
			this.groupBox_AnotherConfig.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
			this.groupBox_RowConfig.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
			this.panel1.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_PictureOptimization)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTimeDivisionOpen)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTimeDivisionOpen)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTimeDivisionOpen)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCaterpillarOptimization)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCaterpillarOptimization)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCaterpillarOptimization)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingLevel)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingLevel)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingLevel)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RVC1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GVC1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BVC1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_JumpGrayCompensationOne)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_JumpGrayCompensationTwo)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BrightnessMaximum)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampSwitchB)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampSwitchG)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampSwitchR)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen3B)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen3G)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen3R)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen2B)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen2G)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen2R)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen1B)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen1G)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SlowOpen1R)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BColumnClampSwitch)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GColumnClampSwitch)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RColumnClampSwitch)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BMiddleGrayColorCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GMiddleGrayColorCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RMiddleGrayColorCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighGraySacleCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighGraySacleCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighGraySacleCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstScanDarkCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstScanDarkCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstScanDarkCompensation)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinPWM)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommunicationPWMHigh)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommunicationPWMLow)).EndInit();
			this.label_Gain.ResumeLayout(false);
			this.label_Gain.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_Fieldfreqency)).EndInit();
			this.panel2.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GearCurrentR)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GearCurrentG)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_GearCurrentB)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampOpenPositionR)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampOpenPositionG)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampOpenPositionB)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampClosePositionR)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampClosePositionG)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshClampClosePositionB)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_MREFR)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_MREFG)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_MREFB)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SV_DETB)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SV_DETG)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_SV_DETR)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET1_OPEN_B)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET1_OPEN_G)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET1_OPEN_R)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET2_OPEN_B)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET2_OPEN_G)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.numericUpDown_V_DET2_OPEN_R)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
