namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_LS9956Extend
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
            this.numericUpDown_TotalNumber = new System.Windows.Forms.NumericUpDown();
            this.label_TotalNumber = new System.Windows.Forms.Label();
            this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
            this.crystalButton_LoadTestData = new Nova.Control.CrystalButton();
            this.label_PictureOptimization = new System.Windows.Forms.Label();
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
            this.label_CouplingOptimizationOne = new System.Windows.Forms.Label();
            this.numericUpDown_RCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.label_CouplingOptimizationOneRange = new System.Windows.Forms.Label();
            this.numericUpDown_GCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BCouplingOptimizationOne = new System.Windows.Forms.NumericUpDown();
            this.label_BlankingLevel = new System.Windows.Forms.Label();
            this.numericUpDown_RBlankingLevel = new System.Windows.Forms.NumericUpDown();
            this.label_BlankingLevelRange = new System.Windows.Forms.Label();
            this.numericUpDown_GBlankingLevel = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BBlankingLevel = new System.Windows.Forms.NumericUpDown();
            this.label_VC1 = new System.Windows.Forms.Label();
            this.numericUpDown_RVC1 = new System.Windows.Forms.NumericUpDown();
            this.label_VC1Range = new System.Windows.Forms.Label();
            this.numericUpDown_GVC1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BVC1 = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_RLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayColorCompensationUnit = new System.Windows.Forms.Label();
            this.numericUpDown_GLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BLowGrayColorCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_JumpGrayCompensationOneOrTwo = new System.Windows.Forms.Label();
            this.numericUpDown_JumpGrayCompensationOne = new System.Windows.Forms.NumericUpDown();
            this.label_JumpGrayCompensationOneOrTwoRange = new System.Windows.Forms.Label();
            this.numericUpDown_JumpGrayCompensationTwo = new System.Windows.Forms.NumericUpDown();
            this.label_BrightnessMaximum = new System.Windows.Forms.Label();
            this.numericUpDown_BrightnessMaximum = new System.Windows.Forms.NumericUpDown();
            this.label_BrightnessMaximumUnit = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_BCorrectionDispersion = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCorrectionDispersion = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_BCalibrationcorrectionparameters = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GCalibrationcorrectionparameters = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RCalibrationcorrectionparameters = new System.Windows.Forms.NumericUpDown();
            this.label_Calibrationcorrectionparameters = new System.Windows.Forms.Label();
            this.label299 = new System.Windows.Forms.Label();
            this.numericUpDown_RCorrectionDispersion = new System.Windows.Forms.NumericUpDown();
            this.label_RCorrectionDispersion = new System.Windows.Forms.Label();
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
            this.label_MinPWM = new System.Windows.Forms.Label();
            this.label_CommunicationPWMRange = new System.Windows.Forms.Label();
            this.numericUpDown_CommunicationPWMHigh = new System.Windows.Forms.NumericUpDown();
            this.label_CommunicationPWM = new System.Windows.Forms.Label();
            this.numericUpDown_CommunicationPWMLow = new System.Windows.Forms.NumericUpDown();
            this.label_ScanTimes = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.floatNumberTextbox_BCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RCurrentGain = new Nova.Control.FloatNumberTextbox();
            this.checkBox_Synchronization = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.hScrollBar_BCurrentGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GCurrentGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RCurrentGain = new System.Windows.Forms.HScrollBar();
            this.label_ColumnBlankingMode = new System.Windows.Forms.Label();
            this.comboBox_RColumnBlankingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_GColumnBlankingMode = new System.Windows.Forms.ComboBox();
            this.comboBox_BColumnBlankingMode = new System.Windows.Forms.ComboBox();
            this.label_FieldFrequencyRange = new System.Windows.Forms.Label();
            this.numericUpDown_Fieldfreqency = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            this.tabPage_Extend.SuspendLayout();
            this.groupBox_AnotherShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
            this.groupBox_RowConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PictureOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTimeDivisionOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTimeDivisionOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTimeDivisionOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCaterpillarOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCaterpillarOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCaterpillarOptimization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RVC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GVC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BVC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_JumpGrayCompensationOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_JumpGrayCompensationTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BrightnessMaximum)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCorrectionDispersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCorrectionDispersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCalibrationcorrectionparameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCalibrationcorrectionparameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCalibrationcorrectionparameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCorrectionDispersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BColumnClampSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GColumnClampSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RColumnClampSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BMiddleGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GMiddleGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RMiddleGrayColorCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighGraySacleCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighGraySacleCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighGraySacleCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstScanDarkCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinPWM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommunicationPWMHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommunicationPWMLow)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Fieldfreqency)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Size = new System.Drawing.Size(748, 582);
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Controls.Add(this.groupBox1);
            this.tabPage_Common.Size = new System.Drawing.Size(740, 556);
            this.tabPage_Common.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPage_Common.Controls.SetChildIndex(this.groupBox_Gain, 0);
            this.tabPage_Common.Controls.SetChildIndex(this.groupBox_NormalSet, 0);
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.checkBox1);
            this.groupBox_NormalSet.Controls.Add(this.label8);
            this.groupBox_NormalSet.Controls.Add(this.groupBox2);
            this.groupBox_NormalSet.Location = new System.Drawing.Point(3, 0);
            this.groupBox_NormalSet.Size = new System.Drawing.Size(753, 345);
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
            this.groupBox_NormalSet.Controls.SetChildIndex(this.label8, 0);
            this.groupBox_NormalSet.Controls.SetChildIndex(this.checkBox1, 0);
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.Checked = true;
            this.checkBox_GammaParameter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_GammaParameter.Location = new System.Drawing.Point(465, 110);
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(127, 387);
            this.label14.Location = new System.Drawing.Point(177, 388);
            this.label_maxBrightValue.Location = new System.Drawing.Point(3, 387);
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(3, 360);
            this.panel_GammaParan.Location = new System.Drawing.Point(459, 155);
            this.panel_GammaParan.Size = new System.Drawing.Size(272, 154);
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(177, 360);
            this.numericUpDown_FirstLineBlue.Location = new System.Drawing.Point(227, 302);
            this.numericUpDown_FirstLineGreen.Location = new System.Drawing.Point(177, 302);
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(277, 360);
            this.label_FirstLineRedL.Location = new System.Drawing.Point(276, 302);
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(127, 360);
            this.numericUpDown_FirstLineRed.Location = new System.Drawing.Point(127, 302);
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(227, 360);
            this.label_FirstCompsation.Location = new System.Drawing.Point(3, 302);
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(3, 329);
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(127, 329);
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(277, 329);
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(227, 329);
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(177, 329);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Location = new System.Drawing.Point(8, 547);
            this.groupBox_Gain.Size = new System.Drawing.Size(751, 138);
            this.label_BGainUnit.Location = new System.Drawing.Point(731, 83);
            this.label_GGainUnit.Location = new System.Drawing.Point(731, 55);
            this.label_RGainUnit.Location = new System.Drawing.Point(731, 23);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(681, 78);
            this.floatNumberTextbox_BlueGain.Text = "0.0";
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(680, 49);
            this.floatNumberTextbox_GreenGain.Text = "0.0";
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(681, 21);
            this.floatNumberTextbox_RedGain.Text = "0.0";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(729, 20);
            this.hScrollBar_GGain.Size = new System.Drawing.Size(729, 20);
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
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColumnBlankingMode);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CommunicationPWMLow);
            this.groupBox_AnotherShadow.Controls.Add(this.label_CommunicationPWMRange);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CommunicationPWMHigh);
            this.groupBox_AnotherShadow.Controls.Add(this.label_CommunicationPWM);
            this.groupBox_AnotherShadow.Controls.Add(this.label_MinPWMRange);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_MinPWM);
            this.groupBox_AnotherShadow.Controls.Add(this.label_MinPWM);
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
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_MinPWM, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_MinPWM, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_MinPWMRange, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CommunicationPWM, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CommunicationPWMHigh, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_CommunicationPWMRange, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.numericUpDown_CommunicationPWMLow, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.label_ColumnBlankingMode, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBox_RColumnBlankingMode, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBox_GColumnBlankingMode, 0);
            this.groupBox_AnotherShadow.Controls.SetChildIndex(this.comboBox_BColumnBlankingMode, 0);
            this.numericUpDown_LineCharge.Size = new System.Drawing.Size(82, 21);
            this.comboBoxWithTooltip_EliminateModle.Location = new System.Drawing.Point(117, 229);
            this.label_LineCharge9929.Location = new System.Drawing.Point(213, 51);
            this.label_LineCharge9929.Size = new System.Drawing.Size(61, 20);
            this.label_EliminateModle.Location = new System.Drawing.Point(9, 229);
            this.label_ModePinControlRange.Location = new System.Drawing.Point(287, 134);
            this.numericUpDown_ModePinControlThree.Location = new System.Drawing.Point(232, 133);
            this.numericUpDown_ModePinControlThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_ModePinControlTwo.Location = new System.Drawing.Point(174, 133);
            this.numericUpDown_ModePinControlTwo.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_ModePinControlOne.Location = new System.Drawing.Point(117, 133);
            this.numericUpDown_ModePinControlOne.Size = new System.Drawing.Size(50, 21);
            this.label_ModePinControl.Location = new System.Drawing.Point(9, 134);
            this.label_CourrentThresholdVoltageLimit.Location = new System.Drawing.Point(287, 105);
            this.numericUpDown_CourrentThresholdVoltageThree.Location = new System.Drawing.Point(232, 104);
            this.numericUpDown_CourrentThresholdVoltageThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_CourrentThresholdVoltageTwo.Location = new System.Drawing.Point(174, 104);
            this.numericUpDown_CourrentThresholdVoltageTwo.Size = new System.Drawing.Size(52, 21);
            this.label_CourrentThresholdVoltage.Location = new System.Drawing.Point(9, 105);
            this.numericUpDown_CourrentThresholdVoltageOne.Location = new System.Drawing.Point(117, 104);
            this.numericUpDown_CourrentThresholdVoltageOne.Size = new System.Drawing.Size(50, 21);
            // 
            // groupBox_AnotherConfig
            // 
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
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_LowPower);
            this.groupBox_AnotherConfig.Location = new System.Drawing.Point(347, 18);
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(381, 450);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Frame_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_sysClkAndPhase_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_Conpensate_range, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ROScale, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_ROScale, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ConpenSation, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_PassThrough, 0);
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
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal0, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal1, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDownVal2, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_PrePullParameter, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_PrePullParameterArange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.numericUpDown_FixValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_ROScaleRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValue, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_FixValueRange, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.comboBox_16To16, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.label_16To16, 0);
            this.groupBox_AnotherConfig.Controls.SetChildIndex(this.checkBox_LowPower, 0);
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
            this.label_FixValueRange.Location = new System.Drawing.Point(212, 97);
            this.label_FixValue.Location = new System.Drawing.Point(4, 97);
            this.label_FixValue.Size = new System.Drawing.Size(103, 20);
            this.label_ROScaleRange.Location = new System.Drawing.Point(214, 360);
            this.numericUpDown_FixValue.Location = new System.Drawing.Point(119, 97);
            this.label_PrePullParameterArange.Location = new System.Drawing.Point(273, 390);
            this.label_PrePullParameter.Location = new System.Drawing.Point(6, 390);
            this.label_PrePullParameter.Size = new System.Drawing.Size(103, 20);
            this.numericUpDownVal2.Location = new System.Drawing.Point(222, 389);
            this.numericUpDownVal1.Location = new System.Drawing.Point(173, 389);
            this.numericUpDownVal0.Location = new System.Drawing.Point(121, 389);
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(119, 150);
            this.comboBox_highNumber.Location = new System.Drawing.Point(119, 124);
            this.comboBox_RGBSort.Location = new System.Drawing.Point(119, 257);
            this.label_highNumber.Location = new System.Drawing.Point(4, 124);
            this.label_highNumber.Size = new System.Drawing.Size(103, 20);
            this.label_Hz.Location = new System.Drawing.Point(212, 150);
            this.label_RGBSort.Location = new System.Drawing.Point(4, 257);
            this.label_RGBSort.Size = new System.Drawing.Size(103, 20);
            this.label_StartRefresh.Location = new System.Drawing.Point(4, 150);
            this.label_StartRefresh.Size = new System.Drawing.Size(103, 20);
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(4, 70);
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(103, 20);
            this.label_MHz.Location = new System.Drawing.Point(212, 70);
            this.label_Frequence.Location = new System.Drawing.Point(212, 43);
            this.label_Frame.Location = new System.Drawing.Point(4, 43);
            this.label_Frame.Size = new System.Drawing.Size(103, 20);
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(142, 454);
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(91, 20);
            this.crystalButton_Conpensate.Location = new System.Drawing.Point(297, 231);
            this.checkBox_32Port9929.Location = new System.Drawing.Point(6, 454);
            this.checkBox_32Port9929.Size = new System.Drawing.Size(118, 20);
            this.checkBox_PassThrough.Location = new System.Drawing.Point(8, 311);
            this.checkBox_PassThrough.Size = new System.Drawing.Size(178, 20);
            this.label_ConpenSation.Location = new System.Drawing.Point(4, 233);
            this.label_ConpenSation.Size = new System.Drawing.Size(103, 20);
            this.numericUpDown_ROScale.Location = new System.Drawing.Point(121, 359);
            this.label_ROScale.Location = new System.Drawing.Point(6, 360);
            this.label_ROScale.Size = new System.Drawing.Size(103, 20);
            // 
            // groupBox_RowConfig
            // 
            this.groupBox_RowConfig.Controls.Add(this.label_ScanTimes);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_TotalNumber);
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumber);
            this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 245);
            this.groupBox_RowConfig.Size = new System.Drawing.Size(339, 223);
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
            this.crystalButton_LineClockPhaseDefual.Location = new System.Drawing.Point(256, 111);
            this.label_LineOutPutDalayLimit.Location = new System.Drawing.Point(188, 141);
            this.label_LineOutPutDalayLimit.Size = new System.Drawing.Size(61, 20);
            this.numericUpDown_LineOutPutDalay.Location = new System.Drawing.Point(117, 140);
            this.label_LineOutPutDalay.Location = new System.Drawing.Point(6, 141);
            this.label_LineDutyCycleLimit.Location = new System.Drawing.Point(184, 236);
            this.label_LineDutyCycleLimit.Size = new System.Drawing.Size(61, 20);
            this.label_LineDutyCycle.Location = new System.Drawing.Point(3, 236);
            this.comboBoxWithTooltip_LineDutyCycle.Location = new System.Drawing.Point(113, 236);
            this.label_LineClockPhaseLimit.Location = new System.Drawing.Point(188, 112);
            this.label_LineClockPhaseLimit.Size = new System.Drawing.Size(61, 20);
            this.label_RowMergeModeLimit.Location = new System.Drawing.Point(188, 83);
            this.label_RowMergeModeLimit.Size = new System.Drawing.Size(61, 20);
            this.crystalButton_SewndData.Location = new System.Drawing.Point(653, 523);
            this.label_16To16.Location = new System.Drawing.Point(6, 416);
            this.label_16To16.Size = new System.Drawing.Size(103, 20);
            this.comboBox_16To16.Location = new System.Drawing.Point(121, 416);
            this.panel1.Location = new System.Drawing.Point(356, 350);
            this.panel1.Size = new System.Drawing.Size(373, 100);
            this.label_OpenTestGradeRange.Location = new System.Drawing.Point(703, 52);
            this.numericUpDown_blueOpenTest.Location = new System.Drawing.Point(653, 52);
            this.numericUpDown_greenOpenTest.Location = new System.Drawing.Point(603, 52);
            this.label_OpenTestGrade.Location = new System.Drawing.Point(463, 52);
            this.numericUpDown_redOpenTest.Location = new System.Drawing.Point(553, 52);
            this.checkBox_OpenTestSwitch.Location = new System.Drawing.Point(463, 20);
            this.crystalButton_Test.Location = new System.Drawing.Point(574, 17);
            this.numericUpDown_Frame.Location = new System.Drawing.Point(6, 476);
            this.numericUpDown_Frame.Maximum = new decimal(new int[] { 960, 0, 0, 0 });
            this.label_Frame_range.Location = new System.Drawing.Point(140, 477);
            this.numericUpDown_sysClkAndPhase.Location = new System.Drawing.Point(119, 70);
            this.label_sysClkAndPhase_range.Location = new System.Drawing.Point(251, 70);
            this.label_Conpensate_range.Location = new System.Drawing.Point(212, 232);
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(119, 230);
            // 
            // numericUpDown_TotalNumber
            // 
            this.numericUpDown_TotalNumber.Location = new System.Drawing.Point(117, 170);
            this.numericUpDown_TotalNumber.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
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
            this.checkBox_LowPower.Location = new System.Drawing.Point(8, 337);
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
            this.crystalButton_LoadTestData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadTestData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadTestData.ButtonCornorRadius = 3;
            this.crystalButton_LoadTestData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadTestData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadTestData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadTestData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadTestData.IsButtonFoucs = false;
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(275, 592);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(85, 25);
            this.crystalButton_LoadTestData.TabIndex = 431;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // label_PictureOptimization
            // 
            this.label_PictureOptimization.AutoSize = true;
            this.label_PictureOptimization.Location = new System.Drawing.Point(21, 20);
            this.label_PictureOptimization.Name = "label_PictureOptimization";
            this.label_PictureOptimization.Size = new System.Drawing.Size(65, 12);
            this.label_PictureOptimization.TabIndex = 0;
            this.label_PictureOptimization.Text = "拍照优化：";
            // 
            // numericUpDown_PictureOptimization
            // 
            this.numericUpDown_PictureOptimization.Location = new System.Drawing.Point(119, 14);
            this.numericUpDown_PictureOptimization.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_PictureOptimization.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_PictureOptimization.Name = "numericUpDown_PictureOptimization";
            this.numericUpDown_PictureOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_PictureOptimization.TabIndex = 1;
            this.numericUpDown_PictureOptimization.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDown_PictureOptimization.ValueChanged += new System.EventHandler(this.numericUpDown_PictureOptimization_ValueChanged);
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
            this.label_TimeDivisionOpen.AutoSize = true;
            this.label_TimeDivisionOpen.Location = new System.Drawing.Point(21, 47);
            this.label_TimeDivisionOpen.Name = "label_TimeDivisionOpen";
            this.label_TimeDivisionOpen.Size = new System.Drawing.Size(65, 12);
            this.label_TimeDivisionOpen.TabIndex = 4;
            this.label_TimeDivisionOpen.Text = "分时打开：";
            // 
            // numericUpDown_RTimeDivisionOpen
            // 
            this.numericUpDown_RTimeDivisionOpen.Location = new System.Drawing.Point(119, 41);
            this.numericUpDown_RTimeDivisionOpen.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_RTimeDivisionOpen.Name = "numericUpDown_RTimeDivisionOpen";
            this.numericUpDown_RTimeDivisionOpen.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RTimeDivisionOpen.TabIndex = 5;
            this.numericUpDown_RTimeDivisionOpen.ValueChanged += new System.EventHandler(this.numericUpDown_RTimeDivisionOpen_ValueChanged);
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
            this.numericUpDown_GTimeDivisionOpen.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_GTimeDivisionOpen.Name = "numericUpDown_GTimeDivisionOpen";
            this.numericUpDown_GTimeDivisionOpen.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GTimeDivisionOpen.TabIndex = 7;
            this.numericUpDown_GTimeDivisionOpen.ValueChanged += new System.EventHandler(this.numericUpDown_RTimeDivisionOpen_ValueChanged);
            // 
            // numericUpDown_BTimeDivisionOpen
            // 
            this.numericUpDown_BTimeDivisionOpen.Location = new System.Drawing.Point(298, 41);
            this.numericUpDown_BTimeDivisionOpen.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numericUpDown_BTimeDivisionOpen.Name = "numericUpDown_BTimeDivisionOpen";
            this.numericUpDown_BTimeDivisionOpen.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BTimeDivisionOpen.TabIndex = 8;
            this.numericUpDown_BTimeDivisionOpen.ValueChanged += new System.EventHandler(this.numericUpDown_RTimeDivisionOpen_ValueChanged);
            // 
            // label_CaterpillarOptimization
            // 
            this.label_CaterpillarOptimization.AutoSize = true;
            this.label_CaterpillarOptimization.Location = new System.Drawing.Point(21, 74);
            this.label_CaterpillarOptimization.Name = "label_CaterpillarOptimization";
            this.label_CaterpillarOptimization.Size = new System.Drawing.Size(77, 12);
            this.label_CaterpillarOptimization.TabIndex = 9;
            this.label_CaterpillarOptimization.Text = "毛毛虫优化：";
            // 
            // numericUpDown_RCaterpillarOptimization
            // 
            this.numericUpDown_RCaterpillarOptimization.Location = new System.Drawing.Point(119, 68);
            this.numericUpDown_RCaterpillarOptimization.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RCaterpillarOptimization.Name = "numericUpDown_RCaterpillarOptimization";
            this.numericUpDown_RCaterpillarOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCaterpillarOptimization.TabIndex = 10;
            this.numericUpDown_RCaterpillarOptimization.ValueChanged += new System.EventHandler(this.numericUpDown_RCaterpillarOptimization_ValueChanged);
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
            this.numericUpDown_GCaterpillarOptimization.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GCaterpillarOptimization.Name = "numericUpDown_GCaterpillarOptimization";
            this.numericUpDown_GCaterpillarOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCaterpillarOptimization.TabIndex = 12;
            this.numericUpDown_GCaterpillarOptimization.ValueChanged += new System.EventHandler(this.numericUpDown_RCaterpillarOptimization_ValueChanged);
            // 
            // numericUpDown_BCaterpillarOptimization
            // 
            this.numericUpDown_BCaterpillarOptimization.Location = new System.Drawing.Point(298, 68);
            this.numericUpDown_BCaterpillarOptimization.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BCaterpillarOptimization.Name = "numericUpDown_BCaterpillarOptimization";
            this.numericUpDown_BCaterpillarOptimization.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCaterpillarOptimization.TabIndex = 13;
            this.numericUpDown_BCaterpillarOptimization.ValueChanged += new System.EventHandler(this.numericUpDown_RCaterpillarOptimization_ValueChanged);
            // 
            // label_CouplingOptimizationOne
            // 
            this.label_CouplingOptimizationOne.AutoSize = true;
            this.label_CouplingOptimizationOne.Location = new System.Drawing.Point(21, 101);
            this.label_CouplingOptimizationOne.Name = "label_CouplingOptimizationOne";
            this.label_CouplingOptimizationOne.Size = new System.Drawing.Size(71, 12);
            this.label_CouplingOptimizationOne.TabIndex = 14;
            this.label_CouplingOptimizationOne.Text = "耦合优化1：";
            // 
            // numericUpDown_RCouplingOptimizationOne
            // 
            this.numericUpDown_RCouplingOptimizationOne.Location = new System.Drawing.Point(119, 95);
            this.numericUpDown_RCouplingOptimizationOne.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RCouplingOptimizationOne.Name = "numericUpDown_RCouplingOptimizationOne";
            this.numericUpDown_RCouplingOptimizationOne.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCouplingOptimizationOne.TabIndex = 15;
            this.numericUpDown_RCouplingOptimizationOne.ValueChanged += new System.EventHandler(this.numericUpDown_RCouplingOptimizationOne_ValueChanged);
            // 
            // label_CouplingOptimizationOneRange
            // 
            this.label_CouplingOptimizationOneRange.AutoSize = true;
            this.label_CouplingOptimizationOneRange.Location = new System.Drawing.Point(372, 101);
            this.label_CouplingOptimizationOneRange.Name = "label_CouplingOptimizationOneRange";
            this.label_CouplingOptimizationOneRange.Size = new System.Drawing.Size(41, 12);
            this.label_CouplingOptimizationOneRange.TabIndex = 16;
            this.label_CouplingOptimizationOneRange.Text = "(0-63)";
            // 
            // numericUpDown_GCouplingOptimizationOne
            // 
            this.numericUpDown_GCouplingOptimizationOne.Location = new System.Drawing.Point(207, 95);
            this.numericUpDown_GCouplingOptimizationOne.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GCouplingOptimizationOne.Name = "numericUpDown_GCouplingOptimizationOne";
            this.numericUpDown_GCouplingOptimizationOne.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCouplingOptimizationOne.TabIndex = 17;
            this.numericUpDown_GCouplingOptimizationOne.ValueChanged += new System.EventHandler(this.numericUpDown_RCouplingOptimizationOne_ValueChanged);
            // 
            // numericUpDown_BCouplingOptimizationOne
            // 
            this.numericUpDown_BCouplingOptimizationOne.Location = new System.Drawing.Point(298, 95);
            this.numericUpDown_BCouplingOptimizationOne.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BCouplingOptimizationOne.Name = "numericUpDown_BCouplingOptimizationOne";
            this.numericUpDown_BCouplingOptimizationOne.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCouplingOptimizationOne.TabIndex = 18;
            this.numericUpDown_BCouplingOptimizationOne.ValueChanged += new System.EventHandler(this.numericUpDown_RCouplingOptimizationOne_ValueChanged);
            // 
            // label_BlankingLevel
            // 
            this.label_BlankingLevel.AutoSize = true;
            this.label_BlankingLevel.Location = new System.Drawing.Point(21, 128);
            this.label_BlankingLevel.Name = "label_BlankingLevel";
            this.label_BlankingLevel.Size = new System.Drawing.Size(65, 12);
            this.label_BlankingLevel.TabIndex = 19;
            this.label_BlankingLevel.Text = "消影等级：";
            // 
            // numericUpDown_RBlankingLevel
            // 
            this.numericUpDown_RBlankingLevel.Location = new System.Drawing.Point(119, 122);
            this.numericUpDown_RBlankingLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RBlankingLevel.Name = "numericUpDown_RBlankingLevel";
            this.numericUpDown_RBlankingLevel.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RBlankingLevel.TabIndex = 20;
            this.numericUpDown_RBlankingLevel.ValueChanged += new System.EventHandler(this.numericUpDown_RBlankingLevel_ValueChanged);
            // 
            // label_BlankingLevelRange
            // 
            this.label_BlankingLevelRange.AutoSize = true;
            this.label_BlankingLevelRange.Location = new System.Drawing.Point(372, 128);
            this.label_BlankingLevelRange.Name = "label_BlankingLevelRange";
            this.label_BlankingLevelRange.Size = new System.Drawing.Size(41, 12);
            this.label_BlankingLevelRange.TabIndex = 21;
            this.label_BlankingLevelRange.Text = "(0-63)";
            // 
            // numericUpDown_GBlankingLevel
            // 
            this.numericUpDown_GBlankingLevel.Location = new System.Drawing.Point(207, 122);
            this.numericUpDown_GBlankingLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GBlankingLevel.Name = "numericUpDown_GBlankingLevel";
            this.numericUpDown_GBlankingLevel.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GBlankingLevel.TabIndex = 22;
            this.numericUpDown_GBlankingLevel.ValueChanged += new System.EventHandler(this.numericUpDown_RBlankingLevel_ValueChanged);
            // 
            // numericUpDown_BBlankingLevel
            // 
            this.numericUpDown_BBlankingLevel.Location = new System.Drawing.Point(298, 122);
            this.numericUpDown_BBlankingLevel.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BBlankingLevel.Name = "numericUpDown_BBlankingLevel";
            this.numericUpDown_BBlankingLevel.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BBlankingLevel.TabIndex = 23;
            this.numericUpDown_BBlankingLevel.ValueChanged += new System.EventHandler(this.numericUpDown_RBlankingLevel_ValueChanged);
            // 
            // label_VC1
            // 
            this.label_VC1.AutoSize = true;
            this.label_VC1.Location = new System.Drawing.Point(21, 155);
            this.label_VC1.Name = "label_VC1";
            this.label_VC1.Size = new System.Drawing.Size(35, 12);
            this.label_VC1.TabIndex = 24;
            this.label_VC1.Text = "VC1：";
            // 
            // numericUpDown_RVC1
            // 
            this.numericUpDown_RVC1.Location = new System.Drawing.Point(119, 149);
            this.numericUpDown_RVC1.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_RVC1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RVC1.Name = "numericUpDown_RVC1";
            this.numericUpDown_RVC1.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RVC1.TabIndex = 25;
            this.numericUpDown_RVC1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RVC1.ValueChanged += new System.EventHandler(this.numericUpDown_RVC1_ValueChanged);
            // 
            // label_VC1Range
            // 
            this.label_VC1Range.AutoSize = true;
            this.label_VC1Range.Location = new System.Drawing.Point(372, 155);
            this.label_VC1Range.Name = "label_VC1Range";
            this.label_VC1Range.Size = new System.Drawing.Size(41, 12);
            this.label_VC1Range.TabIndex = 26;
            this.label_VC1Range.Text = "(1-63)";
            // 
            // numericUpDown_GVC1
            // 
            this.numericUpDown_GVC1.Location = new System.Drawing.Point(207, 149);
            this.numericUpDown_GVC1.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_GVC1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GVC1.Name = "numericUpDown_GVC1";
            this.numericUpDown_GVC1.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GVC1.TabIndex = 27;
            this.numericUpDown_GVC1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GVC1.ValueChanged += new System.EventHandler(this.numericUpDown_RVC1_ValueChanged);
            // 
            // numericUpDown_BVC1
            // 
            this.numericUpDown_BVC1.Location = new System.Drawing.Point(298, 149);
            this.numericUpDown_BVC1.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_BVC1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BVC1.Name = "numericUpDown_BVC1";
            this.numericUpDown_BVC1.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BVC1.TabIndex = 28;
            this.numericUpDown_BVC1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BVC1.ValueChanged += new System.EventHandler(this.numericUpDown_RVC1_ValueChanged);
            // 
            // label_LowGrayColorCompensation
            // 
            this.label_LowGrayColorCompensation.AutoSize = true;
            this.label_LowGrayColorCompensation.Location = new System.Drawing.Point(21, 182);
            this.label_LowGrayColorCompensation.Name = "label_LowGrayColorCompensation";
            this.label_LowGrayColorCompensation.Size = new System.Drawing.Size(89, 12);
            this.label_LowGrayColorCompensation.TabIndex = 29;
            this.label_LowGrayColorCompensation.Text = "低灰偏色补偿：";
            // 
            // numericUpDown_RLowGrayColorCompensation
            // 
            this.numericUpDown_RLowGrayColorCompensation.Location = new System.Drawing.Point(119, 176);
            this.numericUpDown_RLowGrayColorCompensation.Name = "numericUpDown_RLowGrayColorCompensation";
            this.numericUpDown_RLowGrayColorCompensation.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RLowGrayColorCompensation.TabIndex = 30;
            this.numericUpDown_RLowGrayColorCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_RLowGrayColorCompensation_ValueChanged);
            // 
            // label_LowGrayColorCompensationUnit
            // 
            this.label_LowGrayColorCompensationUnit.AutoSize = true;
            this.label_LowGrayColorCompensationUnit.Location = new System.Drawing.Point(372, 182);
            this.label_LowGrayColorCompensationUnit.Name = "label_LowGrayColorCompensationUnit";
            this.label_LowGrayColorCompensationUnit.Size = new System.Drawing.Size(53, 12);
            this.label_LowGrayColorCompensationUnit.TabIndex = 31;
            this.label_LowGrayColorCompensationUnit.Text = "(0-100%)";
            // 
            // numericUpDown_GLowGrayColorCompensation
            // 
            this.numericUpDown_GLowGrayColorCompensation.Location = new System.Drawing.Point(207, 176);
            this.numericUpDown_GLowGrayColorCompensation.Name = "numericUpDown_GLowGrayColorCompensation";
            this.numericUpDown_GLowGrayColorCompensation.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GLowGrayColorCompensation.TabIndex = 32;
            this.numericUpDown_GLowGrayColorCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_RLowGrayColorCompensation_ValueChanged);
            // 
            // numericUpDown_BLowGrayColorCompensation
            // 
            this.numericUpDown_BLowGrayColorCompensation.Location = new System.Drawing.Point(298, 176);
            this.numericUpDown_BLowGrayColorCompensation.Name = "numericUpDown_BLowGrayColorCompensation";
            this.numericUpDown_BLowGrayColorCompensation.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BLowGrayColorCompensation.TabIndex = 33;
            this.numericUpDown_BLowGrayColorCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_RLowGrayColorCompensation_ValueChanged);
            // 
            // label_JumpGrayCompensationOneOrTwo
            // 
            this.label_JumpGrayCompensationOneOrTwo.AutoSize = true;
            this.label_JumpGrayCompensationOneOrTwo.Location = new System.Drawing.Point(21, 209);
            this.label_JumpGrayCompensationOneOrTwo.Name = "label_JumpGrayCompensationOneOrTwo";
            this.label_JumpGrayCompensationOneOrTwo.Size = new System.Drawing.Size(83, 12);
            this.label_JumpGrayCompensationOneOrTwo.TabIndex = 34;
            this.label_JumpGrayCompensationOneOrTwo.Text = "跳灰补偿1/2：";
            // 
            // numericUpDown_JumpGrayCompensationOne
            // 
            this.numericUpDown_JumpGrayCompensationOne.DecimalPlaces = 1;
            this.numericUpDown_JumpGrayCompensationOne.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_JumpGrayCompensationOne.Location = new System.Drawing.Point(119, 203);
            this.numericUpDown_JumpGrayCompensationOne.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_JumpGrayCompensationOne.Minimum = new decimal(new int[] { 8, 0, 0, -2147483648 });
            this.numericUpDown_JumpGrayCompensationOne.Name = "numericUpDown_JumpGrayCompensationOne";
            this.numericUpDown_JumpGrayCompensationOne.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_JumpGrayCompensationOne.TabIndex = 35;
            this.numericUpDown_JumpGrayCompensationOne.ValueChanged += new System.EventHandler(this.numericUpDown_JumpGrayCompensationOne_ValueChanged);
            // 
            // label_JumpGrayCompensationOneOrTwoRange
            // 
            this.label_JumpGrayCompensationOneOrTwoRange.AutoSize = true;
            this.label_JumpGrayCompensationOneOrTwoRange.Location = new System.Drawing.Point(372, 209);
            this.label_JumpGrayCompensationOneOrTwoRange.Name = "label_JumpGrayCompensationOneOrTwoRange";
            this.label_JumpGrayCompensationOneOrTwoRange.Size = new System.Drawing.Size(41, 12);
            this.label_JumpGrayCompensationOneOrTwoRange.TabIndex = 36;
            this.label_JumpGrayCompensationOneOrTwoRange.Text = "(-8-8)";
            // 
            // numericUpDown_JumpGrayCompensationTwo
            // 
            this.numericUpDown_JumpGrayCompensationTwo.DecimalPlaces = 1;
            this.numericUpDown_JumpGrayCompensationTwo.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_JumpGrayCompensationTwo.Location = new System.Drawing.Point(207, 203);
            this.numericUpDown_JumpGrayCompensationTwo.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_JumpGrayCompensationTwo.Minimum = new decimal(new int[] { 8, 0, 0, -2147483648 });
            this.numericUpDown_JumpGrayCompensationTwo.Name = "numericUpDown_JumpGrayCompensationTwo";
            this.numericUpDown_JumpGrayCompensationTwo.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_JumpGrayCompensationTwo.TabIndex = 37;
            this.numericUpDown_JumpGrayCompensationTwo.ValueChanged += new System.EventHandler(this.numericUpDown_JumpGrayCompensationTwo_ValueChanged);
            // 
            // label_BrightnessMaximum
            // 
            this.label_BrightnessMaximum.AutoSize = true;
            this.label_BrightnessMaximum.Location = new System.Drawing.Point(21, 236);
            this.label_BrightnessMaximum.Name = "label_BrightnessMaximum";
            this.label_BrightnessMaximum.Size = new System.Drawing.Size(65, 12);
            this.label_BrightnessMaximum.TabIndex = 39;
            this.label_BrightnessMaximum.Text = "亮度最值：";
            // 
            // numericUpDown_BrightnessMaximum
            // 
            this.numericUpDown_BrightnessMaximum.Location = new System.Drawing.Point(119, 230);
            this.numericUpDown_BrightnessMaximum.Name = "numericUpDown_BrightnessMaximum";
            this.numericUpDown_BrightnessMaximum.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BrightnessMaximum.TabIndex = 40;
            this.numericUpDown_BrightnessMaximum.ValueChanged += new System.EventHandler(this.numericUpDown_BrightnessMaximum_ValueChanged);
            // 
            // label_BrightnessMaximumUnit
            // 
            this.label_BrightnessMaximumUnit.AutoSize = true;
            this.label_BrightnessMaximumUnit.Location = new System.Drawing.Point(372, 232);
            this.label_BrightnessMaximumUnit.Name = "label_BrightnessMaximumUnit";
            this.label_BrightnessMaximumUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BrightnessMaximumUnit.TabIndex = 41;
            this.label_BrightnessMaximumUnit.Text = "%";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.numericUpDown_BCorrectionDispersion);
            this.groupBox2.Controls.Add(this.numericUpDown_GCorrectionDispersion);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numericUpDown_BCalibrationcorrectionparameters);
            this.groupBox2.Controls.Add(this.numericUpDown_GCalibrationcorrectionparameters);
            this.groupBox2.Controls.Add(this.numericUpDown_RCalibrationcorrectionparameters);
            this.groupBox2.Controls.Add(this.label_Calibrationcorrectionparameters);
            this.groupBox2.Controls.Add(this.label299);
            this.groupBox2.Controls.Add(this.numericUpDown_RCorrectionDispersion);
            this.groupBox2.Controls.Add(this.label_RCorrectionDispersion);
            this.groupBox2.Controls.Add(this.label_BrightnessMaximumUnit);
            this.groupBox2.Controls.Add(this.numericUpDown_JumpGrayCompensationTwo);
            this.groupBox2.Controls.Add(this.numericUpDown_BrightnessMaximum);
            this.groupBox2.Controls.Add(this.label_BrightnessMaximum);
            this.groupBox2.Controls.Add(this.label_JumpGrayCompensationOneOrTwoRange);
            this.groupBox2.Controls.Add(this.numericUpDown_JumpGrayCompensationOne);
            this.groupBox2.Controls.Add(this.label_JumpGrayCompensationOneOrTwo);
            this.groupBox2.Controls.Add(this.numericUpDown_BLowGrayColorCompensation);
            this.groupBox2.Controls.Add(this.numericUpDown_GLowGrayColorCompensation);
            this.groupBox2.Controls.Add(this.label_LowGrayColorCompensationUnit);
            this.groupBox2.Controls.Add(this.numericUpDown_RLowGrayColorCompensation);
            this.groupBox2.Controls.Add(this.label_LowGrayColorCompensation);
            this.groupBox2.Controls.Add(this.numericUpDown_BVC1);
            this.groupBox2.Controls.Add(this.numericUpDown_GVC1);
            this.groupBox2.Controls.Add(this.label_VC1Range);
            this.groupBox2.Controls.Add(this.numericUpDown_RVC1);
            this.groupBox2.Controls.Add(this.label_VC1);
            this.groupBox2.Controls.Add(this.numericUpDown_BBlankingLevel);
            this.groupBox2.Controls.Add(this.numericUpDown_GBlankingLevel);
            this.groupBox2.Controls.Add(this.label_BlankingLevelRange);
            this.groupBox2.Controls.Add(this.numericUpDown_RBlankingLevel);
            this.groupBox2.Controls.Add(this.label_BlankingLevel);
            this.groupBox2.Controls.Add(this.numericUpDown_BCouplingOptimizationOne);
            this.groupBox2.Controls.Add(this.numericUpDown_GCouplingOptimizationOne);
            this.groupBox2.Controls.Add(this.label_CouplingOptimizationOneRange);
            this.groupBox2.Controls.Add(this.numericUpDown_RCouplingOptimizationOne);
            this.groupBox2.Controls.Add(this.label_CouplingOptimizationOne);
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
            this.groupBox2.Controls.Add(this.label_PictureOptimization);
            this.groupBox2.Location = new System.Drawing.Point(3, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(454, 330);
            this.groupBox2.TabIndex = 254;
            this.groupBox2.TabStop = false;
            // 
            // numericUpDown_BCorrectionDispersion
            // 
            this.numericUpDown_BCorrectionDispersion.DecimalPlaces = 2;
            this.numericUpDown_BCorrectionDispersion.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_BCorrectionDispersion.Location = new System.Drawing.Point(298, 256);
            this.numericUpDown_BCorrectionDispersion.Maximum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_BCorrectionDispersion.Minimum = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numericUpDown_BCorrectionDispersion.Name = "numericUpDown_BCorrectionDispersion";
            this.numericUpDown_BCorrectionDispersion.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCorrectionDispersion.TabIndex = 53;
            this.numericUpDown_BCorrectionDispersion.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numericUpDown_BCorrectionDispersion.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // numericUpDown_GCorrectionDispersion
            // 
            this.numericUpDown_GCorrectionDispersion.DecimalPlaces = 2;
            this.numericUpDown_GCorrectionDispersion.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_GCorrectionDispersion.Location = new System.Drawing.Point(207, 257);
            this.numericUpDown_GCorrectionDispersion.Maximum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_GCorrectionDispersion.Minimum = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numericUpDown_GCorrectionDispersion.Name = "numericUpDown_GCorrectionDispersion";
            this.numericUpDown_GCorrectionDispersion.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCorrectionDispersion.TabIndex = 52;
            this.numericUpDown_GCorrectionDispersion.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numericUpDown_GCorrectionDispersion.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(373, 292);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 51;
            this.label3.Text = "(0.33-3.0)";
            // 
            // numericUpDown_BCalibrationcorrectionparameters
            // 
            this.numericUpDown_BCalibrationcorrectionparameters.DecimalPlaces = 2;
            this.numericUpDown_BCalibrationcorrectionparameters.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_BCalibrationcorrectionparameters.Location = new System.Drawing.Point(298, 287);
            this.numericUpDown_BCalibrationcorrectionparameters.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BCalibrationcorrectionparameters.Minimum = new decimal(new int[] { 33, 0, 0, 131072 });
            this.numericUpDown_BCalibrationcorrectionparameters.Name = "numericUpDown_BCalibrationcorrectionparameters";
            this.numericUpDown_BCalibrationcorrectionparameters.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_BCalibrationcorrectionparameters.TabIndex = 50;
            this.numericUpDown_BCalibrationcorrectionparameters.Value = new decimal(new int[] { 33, 0, 0, 131072 });
            this.numericUpDown_BCalibrationcorrectionparameters.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // numericUpDown_GCalibrationcorrectionparameters
            // 
            this.numericUpDown_GCalibrationcorrectionparameters.DecimalPlaces = 2;
            this.numericUpDown_GCalibrationcorrectionparameters.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_GCalibrationcorrectionparameters.Location = new System.Drawing.Point(207, 288);
            this.numericUpDown_GCalibrationcorrectionparameters.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GCalibrationcorrectionparameters.Minimum = new decimal(new int[] { 33, 0, 0, 131072 });
            this.numericUpDown_GCalibrationcorrectionparameters.Name = "numericUpDown_GCalibrationcorrectionparameters";
            this.numericUpDown_GCalibrationcorrectionparameters.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_GCalibrationcorrectionparameters.TabIndex = 49;
            this.numericUpDown_GCalibrationcorrectionparameters.Value = new decimal(new int[] { 33, 0, 0, 131072 });
            this.numericUpDown_GCalibrationcorrectionparameters.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // numericUpDown_RCalibrationcorrectionparameters
            // 
            this.numericUpDown_RCalibrationcorrectionparameters.DecimalPlaces = 2;
            this.numericUpDown_RCalibrationcorrectionparameters.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_RCalibrationcorrectionparameters.Location = new System.Drawing.Point(120, 288);
            this.numericUpDown_RCalibrationcorrectionparameters.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RCalibrationcorrectionparameters.Minimum = new decimal(new int[] { 33, 0, 0, 131072 });
            this.numericUpDown_RCalibrationcorrectionparameters.Name = "numericUpDown_RCalibrationcorrectionparameters";
            this.numericUpDown_RCalibrationcorrectionparameters.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCalibrationcorrectionparameters.TabIndex = 48;
            this.numericUpDown_RCalibrationcorrectionparameters.Value = new decimal(new int[] { 33, 0, 0, 131072 });
            this.numericUpDown_RCalibrationcorrectionparameters.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // label_Calibrationcorrectionparameters
            // 
            this.label_Calibrationcorrectionparameters.AutoSize = true;
            this.label_Calibrationcorrectionparameters.Location = new System.Drawing.Point(21, 293);
            this.label_Calibrationcorrectionparameters.Name = "label_Calibrationcorrectionparameters";
            this.label_Calibrationcorrectionparameters.Size = new System.Drawing.Size(89, 12);
            this.label_Calibrationcorrectionparameters.TabIndex = 47;
            this.label_Calibrationcorrectionparameters.Text = "校正修正参数：";
            // 
            // label299
            // 
            this.label299.AutoSize = true;
            this.label299.Location = new System.Drawing.Point(374, 261);
            this.label299.Name = "label299";
            this.label299.Size = new System.Drawing.Size(65, 12);
            this.label299.TabIndex = 46;
            this.label299.Text = "(0.05~0.5)";
            // 
            // numericUpDown_RCorrectionDispersion
            // 
            this.numericUpDown_RCorrectionDispersion.DecimalPlaces = 2;
            this.numericUpDown_RCorrectionDispersion.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_RCorrectionDispersion.Location = new System.Drawing.Point(120, 258);
            this.numericUpDown_RCorrectionDispersion.Maximum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numericUpDown_RCorrectionDispersion.Minimum = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numericUpDown_RCorrectionDispersion.Name = "numericUpDown_RCorrectionDispersion";
            this.numericUpDown_RCorrectionDispersion.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_RCorrectionDispersion.TabIndex = 43;
            this.numericUpDown_RCorrectionDispersion.Value = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numericUpDown_RCorrectionDispersion.ValueChanged += new System.EventHandler(this.numericUpDown_RCorrectionDispersion_ValueChanged);
            // 
            // label_RCorrectionDispersion
            // 
            this.label_RCorrectionDispersion.AutoSize = true;
            this.label_RCorrectionDispersion.Location = new System.Drawing.Point(21, 264);
            this.label_RCorrectionDispersion.Name = "label_RCorrectionDispersion";
            this.label_RCorrectionDispersion.Size = new System.Drawing.Size(77, 12);
            this.label_RCorrectionDispersion.TabIndex = 42;
            this.label_RCorrectionDispersion.Text = "校正离散度：";
            // 
            // numericUpDown_BColumnClampSwitch
            // 
            this.numericUpDown_BColumnClampSwitch.Location = new System.Drawing.Point(224, 16);
            this.numericUpDown_BColumnClampSwitch.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_BColumnClampSwitch.Name = "numericUpDown_BColumnClampSwitch";
            this.numericUpDown_BColumnClampSwitch.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_BColumnClampSwitch.TabIndex = 436;
            this.numericUpDown_BColumnClampSwitch.ValueChanged += new System.EventHandler(this.numericUpDown_RColumnClampSwitch_ValueChanged);
            // 
            // numericUpDown_GColumnClampSwitch
            // 
            this.numericUpDown_GColumnClampSwitch.Location = new System.Drawing.Point(172, 16);
            this.numericUpDown_GColumnClampSwitch.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_GColumnClampSwitch.Name = "numericUpDown_GColumnClampSwitch";
            this.numericUpDown_GColumnClampSwitch.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_GColumnClampSwitch.TabIndex = 435;
            this.numericUpDown_GColumnClampSwitch.ValueChanged += new System.EventHandler(this.numericUpDown_RColumnClampSwitch_ValueChanged);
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
            this.numericUpDown_RColumnClampSwitch.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RColumnClampSwitch.Name = "numericUpDown_RColumnClampSwitch";
            this.numericUpDown_RColumnClampSwitch.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_RColumnClampSwitch.TabIndex = 433;
            this.numericUpDown_RColumnClampSwitch.ValueChanged += new System.EventHandler(this.numericUpDown_RColumnClampSwitch_ValueChanged);
            // 
            // label_ColumnClampSwitch
            // 
            this.label_ColumnClampSwitch.AutoSize = true;
            this.label_ColumnClampSwitch.Location = new System.Drawing.Point(6, 22);
            this.label_ColumnClampSwitch.Name = "label_ColumnClampSwitch";
            this.label_ColumnClampSwitch.Size = new System.Drawing.Size(65, 12);
            this.label_ColumnClampSwitch.TabIndex = 432;
            this.label_ColumnClampSwitch.Text = "预下拉开关";
            // 
            // numericUpDown_BMiddleGrayColorCompensation
            // 
            this.numericUpDown_BMiddleGrayColorCompensation.Location = new System.Drawing.Point(224, 176);
            this.numericUpDown_BMiddleGrayColorCompensation.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_BMiddleGrayColorCompensation.Name = "numericUpDown_BMiddleGrayColorCompensation";
            this.numericUpDown_BMiddleGrayColorCompensation.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_BMiddleGrayColorCompensation.TabIndex = 441;
            this.numericUpDown_BMiddleGrayColorCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_JumpGrayCompensationTwo_ValueChanged);
            // 
            // numericUpDown_GMiddleGrayColorCompensation
            // 
            this.numericUpDown_GMiddleGrayColorCompensation.Location = new System.Drawing.Point(171, 176);
            this.numericUpDown_GMiddleGrayColorCompensation.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_GMiddleGrayColorCompensation.Name = "numericUpDown_GMiddleGrayColorCompensation";
            this.numericUpDown_GMiddleGrayColorCompensation.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_GMiddleGrayColorCompensation.TabIndex = 440;
            this.numericUpDown_GMiddleGrayColorCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_GMiddleGrayColorCompensation_ValueChanged);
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
            this.numericUpDown_RMiddleGrayColorCompensation.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_RMiddleGrayColorCompensation.Name = "numericUpDown_RMiddleGrayColorCompensation";
            this.numericUpDown_RMiddleGrayColorCompensation.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_RMiddleGrayColorCompensation.TabIndex = 438;
            this.numericUpDown_RMiddleGrayColorCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_JumpGrayCompensationOne_ValueChanged);
            // 
            // label_MiddleGrayColorCompensation
            // 
            this.label_MiddleGrayColorCompensation.AutoSize = true;
            this.label_MiddleGrayColorCompensation.Location = new System.Drawing.Point(4, 182);
            this.label_MiddleGrayColorCompensation.Name = "label_MiddleGrayColorCompensation";
            this.label_MiddleGrayColorCompensation.Size = new System.Drawing.Size(53, 12);
            this.label_MiddleGrayColorCompensation.TabIndex = 437;
            this.label_MiddleGrayColorCompensation.Text = "误差脉宽";
            // 
            // numericUpDown_BHighGraySacleCompensation
            // 
            this.numericUpDown_BHighGraySacleCompensation.Location = new System.Drawing.Point(224, 203);
            this.numericUpDown_BHighGraySacleCompensation.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_BHighGraySacleCompensation.Name = "numericUpDown_BHighGraySacleCompensation";
            this.numericUpDown_BHighGraySacleCompensation.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_BHighGraySacleCompensation.TabIndex = 446;
            this.numericUpDown_BHighGraySacleCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_JumpGrayCompensationTwo_ValueChanged);
            // 
            // numericUpDown_GHighGraySacleCompensation
            // 
            this.numericUpDown_GHighGraySacleCompensation.Location = new System.Drawing.Point(171, 203);
            this.numericUpDown_GHighGraySacleCompensation.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GHighGraySacleCompensation.Name = "numericUpDown_GHighGraySacleCompensation";
            this.numericUpDown_GHighGraySacleCompensation.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_GHighGraySacleCompensation.TabIndex = 445;
            this.numericUpDown_GHighGraySacleCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_GMiddleGrayColorCompensation_ValueChanged);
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
            this.numericUpDown_RHighGraySacleCompensation.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_RHighGraySacleCompensation.Name = "numericUpDown_RHighGraySacleCompensation";
            this.numericUpDown_RHighGraySacleCompensation.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_RHighGraySacleCompensation.TabIndex = 443;
            this.numericUpDown_RHighGraySacleCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_JumpGrayCompensationOne_ValueChanged);
            // 
            // label_HighGraySacleCompensation
            // 
            this.label_HighGraySacleCompensation.AutoSize = true;
            this.label_HighGraySacleCompensation.Location = new System.Drawing.Point(4, 209);
            this.label_HighGraySacleCompensation.Name = "label_HighGraySacleCompensation";
            this.label_HighGraySacleCompensation.Size = new System.Drawing.Size(53, 12);
            this.label_HighGraySacleCompensation.TabIndex = 442;
            this.label_HighGraySacleCompensation.Text = "数据延迟";
            // 
            // numericUpDown_3DParam
            // 
            this.numericUpDown_3DParam.Location = new System.Drawing.Point(119, 284);
            this.numericUpDown_3DParam.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numericUpDown_3DParam.Name = "numericUpDown_3DParam";
            this.numericUpDown_3DParam.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_3DParam.TabIndex = 448;
            // 
            // label_3DParam
            // 
            this.label_3DParam.AutoSize = true;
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
            this.numericUpDown_BTheFirstScanDarkCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_BTheFirstScanDarkCompensation.Name = "numericUpDown_BTheFirstScanDarkCompensation";
            this.numericUpDown_BTheFirstScanDarkCompensation.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_BTheFirstScanDarkCompensation.TabIndex = 454;
            this.numericUpDown_BTheFirstScanDarkCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_RTheFirstScanDarkCompensation_ValueChanged);
            // 
            // numericUpDown_GTheFirstScanDarkCompensation
            // 
            this.numericUpDown_GTheFirstScanDarkCompensation.Location = new System.Drawing.Point(173, 77);
            this.numericUpDown_GTheFirstScanDarkCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GTheFirstScanDarkCompensation.Name = "numericUpDown_GTheFirstScanDarkCompensation";
            this.numericUpDown_GTheFirstScanDarkCompensation.Size = new System.Drawing.Size(53, 21);
            this.numericUpDown_GTheFirstScanDarkCompensation.TabIndex = 453;
            this.numericUpDown_GTheFirstScanDarkCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_RTheFirstScanDarkCompensation_ValueChanged);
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
            this.numericUpDown_RTheFirstScanDarkCompensation.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_RTheFirstScanDarkCompensation.Name = "numericUpDown_RTheFirstScanDarkCompensation";
            this.numericUpDown_RTheFirstScanDarkCompensation.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_RTheFirstScanDarkCompensation.TabIndex = 451;
            this.numericUpDown_RTheFirstScanDarkCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_RTheFirstScanDarkCompensation_ValueChanged);
            // 
            // label_TheFirstScanDarkCompensation
            // 
            this.label_TheFirstScanDarkCompensation.AutoSize = true;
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
            this.numericUpDown_MinPWM.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDown_MinPWM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MinPWM.Name = "numericUpDown_MinPWM";
            this.numericUpDown_MinPWM.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_MinPWM.TabIndex = 456;
            this.numericUpDown_MinPWM.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MinPWM.ValueChanged += new System.EventHandler(this.numericUpDown_MinPWM_ValueChanged);
            // 
            // label_MinPWM
            // 
            this.label_MinPWM.AutoSize = true;
            this.label_MinPWM.Location = new System.Drawing.Point(9, 166);
            this.label_MinPWM.Name = "label_MinPWM";
            this.label_MinPWM.Size = new System.Drawing.Size(53, 12);
            this.label_MinPWM.TabIndex = 455;
            this.label_MinPWM.Text = "最小脉宽";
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
            this.numericUpDown_CommunicationPWMHigh.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CommunicationPWMHigh.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CommunicationPWMHigh.Name = "numericUpDown_CommunicationPWMHigh";
            this.numericUpDown_CommunicationPWMHigh.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_CommunicationPWMHigh.TabIndex = 459;
            this.numericUpDown_CommunicationPWMHigh.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CommunicationPWMHigh.ValueChanged += new System.EventHandler(this.numericUpDown_CommunicationPWMHigh_ValueChanged);
            // 
            // label_CommunicationPWM
            // 
            this.label_CommunicationPWM.AutoSize = true;
            this.label_CommunicationPWM.Location = new System.Drawing.Point(9, 193);
            this.label_CommunicationPWM.Name = "label_CommunicationPWM";
            this.label_CommunicationPWM.Size = new System.Drawing.Size(83, 12);
            this.label_CommunicationPWM.TabIndex = 458;
            this.label_CommunicationPWM.Text = "通讯脉宽高/低";
            // 
            // numericUpDown_CommunicationPWMLow
            // 
            this.numericUpDown_CommunicationPWMLow.Location = new System.Drawing.Point(173, 187);
            this.numericUpDown_CommunicationPWMLow.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_CommunicationPWMLow.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CommunicationPWMLow.Name = "numericUpDown_CommunicationPWMLow";
            this.numericUpDown_CommunicationPWMLow.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_CommunicationPWMLow.TabIndex = 461;
            this.numericUpDown_CommunicationPWMLow.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_CommunicationPWMLow.ValueChanged += new System.EventHandler(this.numericUpDown_CommunicationPWMLow_ValueChanged);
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
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.floatNumberTextbox_BCurrentGain);
            this.groupBox1.Controls.Add(this.floatNumberTextbox_GCurrentGain);
            this.groupBox1.Controls.Add(this.floatNumberTextbox_RCurrentGain);
            this.groupBox1.Controls.Add(this.checkBox_Synchronization);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.hScrollBar_BCurrentGain);
            this.groupBox1.Controls.Add(this.hScrollBar_GCurrentGain);
            this.groupBox1.Controls.Add(this.hScrollBar_RCurrentGain);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(3, 352);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(729, 136);
            this.groupBox1.TabIndex = 253;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "电流增益";
            // 
            // floatNumberTextbox_BCurrentGain
            // 
            this.floatNumberTextbox_BCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BCurrentGain.Location = new System.Drawing.Point(679, 78);
            this.floatNumberTextbox_BCurrentGain.Name = "floatNumberTextbox_BCurrentGain";
            this.floatNumberTextbox_BCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_BCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_BCurrentGain.Text = "100";
            this.floatNumberTextbox_BCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BCurrentGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_GCurrentGain
            // 
            this.floatNumberTextbox_GCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GCurrentGain.Location = new System.Drawing.Point(679, 49);
            this.floatNumberTextbox_GCurrentGain.Name = "floatNumberTextbox_GCurrentGain";
            this.floatNumberTextbox_GCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_GCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_GCurrentGain.Text = "100";
            this.floatNumberTextbox_GCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GCurrentGain_EnterKeyDownEvent);
            // 
            // floatNumberTextbox_RCurrentGain
            // 
            this.floatNumberTextbox_RCurrentGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RCurrentGain.Location = new System.Drawing.Point(679, 20);
            this.floatNumberTextbox_RCurrentGain.Name = "floatNumberTextbox_RCurrentGain";
            this.floatNumberTextbox_RCurrentGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_RCurrentGain.TabIndex = 38;
            this.floatNumberTextbox_RCurrentGain.Text = "100";
            this.floatNumberTextbox_RCurrentGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RCurrentGain_EnterKeyDownEvent);
            // 
            // checkBox_Synchronization
            // 
            this.checkBox_Synchronization.AutoEllipsis = true;
            this.checkBox_Synchronization.Location = new System.Drawing.Point(10, 112);
            this.checkBox_Synchronization.Name = "checkBox_Synchronization";
            this.checkBox_Synchronization.Size = new System.Drawing.Size(139, 20);
            this.checkBox_Synchronization.TabIndex = 37;
            this.checkBox_Synchronization.Text = "同步";
            this.checkBox_Synchronization.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DodgerBlue;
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
            this.label5.BackColor = System.Drawing.Color.LimeGreen;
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
            this.label6.BackColor = System.Drawing.Color.Red;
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
            this.hScrollBar_BCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BCurrentGain_Scroll);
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
            this.hScrollBar_GCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GCurrentGain_Scroll);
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
            this.hScrollBar_RCurrentGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RCurrentGain_Scroll);
            // 
            // label_ColumnBlankingMode
            // 
            this.label_ColumnBlankingMode.AutoSize = true;
            this.label_ColumnBlankingMode.Location = new System.Drawing.Point(11, 27);
            this.label_ColumnBlankingMode.Name = "label_ColumnBlankingMode";
            this.label_ColumnBlankingMode.Size = new System.Drawing.Size(65, 12);
            this.label_ColumnBlankingMode.TabIndex = 462;
            this.label_ColumnBlankingMode.Text = "列消影模式";
            // 
            // comboBox_RColumnBlankingMode
            // 
            this.comboBox_RColumnBlankingMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_RColumnBlankingMode.FormattingEnabled = true;
            this.comboBox_RColumnBlankingMode.Location = new System.Drawing.Point(117, 24);
            this.comboBox_RColumnBlankingMode.Name = "comboBox_RColumnBlankingMode";
            this.comboBox_RColumnBlankingMode.Size = new System.Drawing.Size(50, 20);
            this.comboBox_RColumnBlankingMode.TabIndex = 463;
            this.comboBox_RColumnBlankingMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_RColumnBlankingMode_SelectedIndexChanged);
            // 
            // comboBox_GColumnBlankingMode
            // 
            this.comboBox_GColumnBlankingMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_GColumnBlankingMode.FormattingEnabled = true;
            this.comboBox_GColumnBlankingMode.Location = new System.Drawing.Point(174, 24);
            this.comboBox_GColumnBlankingMode.Name = "comboBox_GColumnBlankingMode";
            this.comboBox_GColumnBlankingMode.Size = new System.Drawing.Size(52, 20);
            this.comboBox_GColumnBlankingMode.TabIndex = 463;
            this.comboBox_GColumnBlankingMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_RColumnBlankingMode_SelectedIndexChanged);
            // 
            // comboBox_BColumnBlankingMode
            // 
            this.comboBox_BColumnBlankingMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_BColumnBlankingMode.FormattingEnabled = true;
            this.comboBox_BColumnBlankingMode.Location = new System.Drawing.Point(232, 24);
            this.comboBox_BColumnBlankingMode.Name = "comboBox_BColumnBlankingMode";
            this.comboBox_BColumnBlankingMode.Size = new System.Drawing.Size(51, 20);
            this.comboBox_BColumnBlankingMode.TabIndex = 463;
            this.comboBox_BColumnBlankingMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_RColumnBlankingMode_SelectedIndexChanged);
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
            this.numericUpDown_Fieldfreqency.Maximum = new decimal(new int[] { 960, 0, 0, 0 });
            this.numericUpDown_Fieldfreqency.Minimum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDown_Fieldfreqency.Name = "numericUpDown_Fieldfreqency";
            this.numericUpDown_Fieldfreqency.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Fieldfreqency.TabIndex = 463;
            this.numericUpDown_Fieldfreqency.Value = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDown_Fieldfreqency.ValueChanged += new System.EventHandler(this.numericUpDown_Fieldfreqency_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(466, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 52;
            this.label8.Text = "电流修正";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoEllipsis = true;
            this.checkBox1.Location = new System.Drawing.Point(553, 79);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(24, 20);
            this.checkBox1.TabIndex = 39;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // UC_LS9956Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_LS9956Extend";
            this.Size = new System.Drawing.Size(761, 556);
            this.Load += new System.EventHandler(this.UC_LS9956Extend_Load);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.tabPage_Extend.ResumeLayout(false);
            this.groupBox_AnotherShadow.ResumeLayout(false);
            this.groupBox_AnotherShadow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            this.groupBox_AnotherConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            this.groupBox_RowConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineOutPutDalay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineClockPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowMergeMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScanOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColorOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PictureOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTimeDivisionOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTimeDivisionOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTimeDivisionOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCaterpillarOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCaterpillarOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCaterpillarOptimization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCouplingOptimizationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBlankingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBlankingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBlankingLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RVC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GVC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BVC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BLowGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_JumpGrayCompensationOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_JumpGrayCompensationTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BrightnessMaximum)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCorrectionDispersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCorrectionDispersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BCalibrationcorrectionparameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCalibrationcorrectionparameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCalibrationcorrectionparameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RCorrectionDispersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BColumnClampSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GColumnClampSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RColumnClampSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BMiddleGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GMiddleGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RMiddleGrayColorCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BHighGraySacleCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GHighGraySacleCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RHighGraySacleCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BTheFirstScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GTheFirstScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RTheFirstScanDarkCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinPWM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommunicationPWMHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CommunicationPWMLow)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Fieldfreqency)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NumericUpDown numericUpDown_TotalNumber;
        private System.Windows.Forms.Label label_TotalNumber;
        private System.Windows.Forms.CheckBox checkBox_LowPower;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_BrightnessMaximumUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_BrightnessMaximum;
        private System.Windows.Forms.Label label_BrightnessMaximum;
        private System.Windows.Forms.NumericUpDown numericUpDown_JumpGrayCompensationTwo;
        private System.Windows.Forms.Label label_JumpGrayCompensationOneOrTwoRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_JumpGrayCompensationOne;
        private System.Windows.Forms.Label label_JumpGrayCompensationOneOrTwo;
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayColorCompensation;
        private System.Windows.Forms.Label label_LowGrayColorCompensationUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayColorCompensation;
        private System.Windows.Forms.Label label_LowGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BVC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_GVC1;
        private System.Windows.Forms.Label label_VC1Range;
        private System.Windows.Forms.NumericUpDown numericUpDown_RVC1;
        private System.Windows.Forms.Label label_VC1;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBlankingLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBlankingLevel;
        private System.Windows.Forms.Label label_BlankingLevelRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBlankingLevel;
        private System.Windows.Forms.Label label_BlankingLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private System.Windows.Forms.Label label_CouplingOptimizationOneRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private System.Windows.Forms.Label label_CouplingOptimizationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCaterpillarOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCaterpillarOptimization;
        private System.Windows.Forms.Label label_CaterpillarOptimizationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCaterpillarOptimization;
        private System.Windows.Forms.Label label_CaterpillarOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTimeDivisionOpen;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTimeDivisionOpen;
        private System.Windows.Forms.Label label_TimeDivisionOpenRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTimeDivisionOpen;
        private System.Windows.Forms.Label label_TimeDivisionOpen;
        private System.Windows.Forms.Label label_PictureOptimizationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_PictureOptimization;
        private System.Windows.Forms.Label label_PictureOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDown_BMiddleGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GMiddleGrayColorCompensation;
        private System.Windows.Forms.Label label_MiddleGrayColorCompensationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RMiddleGrayColorCompensation;
        private System.Windows.Forms.Label label_MiddleGrayColorCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BColumnClampSwitch;
        private System.Windows.Forms.NumericUpDown numericUpDown_GColumnClampSwitch;
        private System.Windows.Forms.Label label_ColumnClampSwitchRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RColumnClampSwitch;
        private System.Windows.Forms.Label label_ColumnClampSwitch;
        private System.Windows.Forms.NumericUpDown numericUpDown_BHighGraySacleCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GHighGraySacleCompensation;
        private System.Windows.Forms.Label label_HighGraySacleCompensationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RHighGraySacleCompensation;
        private System.Windows.Forms.Label label_HighGraySacleCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_BTheFirstScanDarkCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GTheFirstScanDarkCompensation;
        private System.Windows.Forms.Label label_TheFirstScanDarkCompensationRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTheFirstScanDarkCompensation;
        private System.Windows.Forms.Label label_TheFirstScanDarkCompensation;
        private System.Windows.Forms.Label label_3DParamRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_3DParam;
        private System.Windows.Forms.Label label_3DParam;
        private System.Windows.Forms.NumericUpDown numericUpDown_CommunicationPWMLow;
        private System.Windows.Forms.Label label_CommunicationPWMRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_CommunicationPWMHigh;
        private System.Windows.Forms.Label label_CommunicationPWM;
        private System.Windows.Forms.Label label_MinPWMRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_MinPWM;
        private System.Windows.Forms.Label label_MinPWM;
        private System.Windows.Forms.Label label_ScanTimes;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckBox checkBox_Synchronization;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.HScrollBar hScrollBar_BCurrentGain;
        public System.Windows.Forms.HScrollBar hScrollBar_GCurrentGain;
        public System.Windows.Forms.HScrollBar hScrollBar_RCurrentGain;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_RCurrentGain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_BCurrentGain;
        public Nova.Control.FloatNumberTextbox floatNumberTextbox_GCurrentGain;
        private System.Windows.Forms.ComboBox comboBox_BColumnBlankingMode;
        private System.Windows.Forms.ComboBox comboBox_GColumnBlankingMode;
        private System.Windows.Forms.ComboBox comboBox_RColumnBlankingMode;
        private System.Windows.Forms.Label label_ColumnBlankingMode;
        private System.Windows.Forms.Label label_FieldFrequencyRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_Fieldfreqency;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCalibrationcorrectionparameters;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCalibrationcorrectionparameters;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCalibrationcorrectionparameters;
        private System.Windows.Forms.Label label_Calibrationcorrectionparameters;
        private System.Windows.Forms.Label label299;
        private System.Windows.Forms.NumericUpDown numericUpDown_RCorrectionDispersion;
        private System.Windows.Forms.Label label_RCorrectionDispersion;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDown_BCorrectionDispersion;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCorrectionDispersion;
    }
}
