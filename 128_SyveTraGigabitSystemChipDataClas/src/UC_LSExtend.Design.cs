/*
 * Builds the two-tab chip settings layout and hooks up the input change handlers.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS扩展配置界面
    /// </summary>
    public partial class UC_LSExtend
    {

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// BeginInit and EndInit let Minimum, Maximum and Value be set in any order.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_Extend = new System.Windows.Forms.TabControl();
            this.tabPage_Common = new System.Windows.Forms.TabPage();
            this.groupBox_NormalSet = new System.Windows.Forms.GroupBox();
            this.numericUpDown_blueJumpOne = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayOffsetCompsentionRange = new System.Windows.Forms.Label();
            this.label_GreyColorCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_greenJumpOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_blueJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpThree = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayOffsetCompsention = new System.Windows.Forms.Label();
            this.label_LowGrayRange = new System.Windows.Forms.Label();
            this.label_HighGrayRange = new System.Windows.Forms.Label();
            this.label_MidGrayCompsention = new System.Windows.Forms.Label();
            this.crystalButton_Test = new Nova.Control.CrystalButton();
            this.label_OpenTestGradeRange = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numericUpDown_blueJumpFive = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpFive = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpFive = new System.Windows.Forms.NumericUpDown();
            this.label_HighGrayCompsentionRange = new System.Windows.Forms.Label();
            this.numericUpDown_blueJumpFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenJumpFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_redJumpFour = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayCompsentionRange = new System.Windows.Forms.Label();
            this.label_LowGrayCompsention = new System.Windows.Forms.Label();
            this.label_HighGrayCompsention = new System.Windows.Forms.Label();
            this.checkBox_GammaParameter = new System.Windows.Forms.CheckBox();
            this.numericUpDown_blueOpenTest = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDown_greenOpenTest = new System.Windows.Forms.NumericUpDown();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.label_OpenTestGrade = new System.Windows.Forms.Label();
            this.label_EliminateTheWordGhost = new System.Windows.Forms.Label();
            this.numericUpDown_redOpenTest = new System.Windows.Forms.NumericUpDown();
            this.panel_GammaParan = new System.Windows.Forms.Panel();
            this.label_GammaParaRange = new System.Windows.Forms.Label();
            this.label_GammaShiftRange = new System.Windows.Forms.Label();
            this.numericUpDown_GammaValue = new System.Windows.Forms.NumericUpDown();
            this.label_GammaModulus9960 = new System.Windows.Forms.Label();
            this.textBox_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.label_minGama = new System.Windows.Forms.Label();
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.label_contrast = new System.Windows.Forms.Label();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.textBox_contrast = new System.Windows.Forms.TextBox();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.numericUpDown_ColEliminateUpPointTwo = new System.Windows.Forms.NumericUpDown();
            this.checkBox_OpenTestSwitch = new System.Windows.Forms.CheckBox();
            this.numericUpDown_FirstLineBlue = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineGreen = new System.Windows.Forms.NumericUpDown();
            this.label_ColEliminateUpPointLimit = new System.Windows.Forms.Label();
            this.label_FirstLineRedL = new System.Windows.Forms.Label();
            this.numericUpDown_ColEliminateUpPointOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineRed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColEliminateUpPointThree = new System.Windows.Forms.NumericUpDown();
            this.label_FirstCompsation = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpVoltateOne = new System.Windows.Forms.NumericUpDown();
            this.label__ColUpVoltateLimit = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpVoltateThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpVoltateTwo = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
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
            this.tabPage_Extend = new System.Windows.Forms.TabPage();
            this.groupBox_AnotherShadow = new System.Windows.Forms.GroupBox();
            this.numericUpDown_LineCharge = new System.Windows.Forms.NumericUpDown();
            this.label_LineChargeval = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_EliminateModle = new Nova.Control.ComboBoxWithTooltip();
            this.label_LineCharge9929 = new System.Windows.Forms.Label();
            this.label_EliminateModle = new System.Windows.Forms.Label();
            this.label_ModePinControlRange = new System.Windows.Forms.Label();
            this.numericUpDown_ModePinControlThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModePinControlTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModePinControlOne = new System.Windows.Forms.NumericUpDown();
            this.label_ModePinControl = new System.Windows.Forms.Label();
            this.label_CourrentThresholdVoltageLimit = new System.Windows.Forms.Label();
            this.numericUpDown_CourrentThresholdVoltageThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_CourrentThresholdVoltageTwo = new System.Windows.Forms.NumericUpDown();
            this.label_CourrentThresholdVoltage = new System.Windows.Forms.Label();
            this.numericUpDown_CourrentThresholdVoltageOne = new System.Windows.Forms.NumericUpDown();
            this.groupBox_AnotherConfig = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_Conpensate_range = new System.Windows.Forms.Label();
            this.label_sysClkAndPhase_range = new System.Windows.Forms.Label();
            this.numericUpDown_sysClkAndPhase = new System.Windows.Forms.NumericUpDown();
            this.label_Frame_range = new System.Windows.Forms.Label();
            this.numericUpDown_Frame = new System.Windows.Forms.NumericUpDown();
            this.label_16To16 = new System.Windows.Forms.Label();
            this.comboBox_16To16 = new Nova.Control.ComboBoxWithTooltip();
            this.label_FixValueRange = new System.Windows.Forms.Label();
            this.label_FixValue = new System.Windows.Forms.Label();
            this.label_ROScaleRange = new System.Windows.Forms.Label();
            this.numericUpDown_FixValue = new System.Windows.Forms.NumericUpDown();
            this.label_PrePullParameterArange = new System.Windows.Forms.Label();
            this.label_PrePullParameter = new System.Windows.Forms.Label();
            this.numericUpDownVal2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal0 = new System.Windows.Forms.NumericUpDown();
            this.comboBox_StartRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_highNumber = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RGBSort = new System.Windows.Forms.ComboBox();
            this.label_highNumber = new System.Windows.Forms.Label();
            this.label_Hz = new System.Windows.Forms.Label();
            this.label_RGBSort = new System.Windows.Forms.Label();
            this.label_StartRefresh = new System.Windows.Forms.Label();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.label_MHz = new System.Windows.Forms.Label();
            this.label_Frequence = new System.Windows.Forms.Label();
            this.label_Frame = new System.Windows.Forms.Label();
            this.checkBox_IsNewPcbVersion = new System.Windows.Forms.CheckBox();
            this.crystalButton_Conpensate = new Nova.Control.CrystalButton();
            this.checkBox_32Port9929 = new System.Windows.Forms.CheckBox();
            this.checkBox_PassThrough = new System.Windows.Forms.CheckBox();
            this.label_ConpenSation = new System.Windows.Forms.Label();
            this.numericUpDown_ROScale = new System.Windows.Forms.NumericUpDown();
            this.label_ROScale = new System.Windows.Forms.Label();
            this.groupBox_RowConfig = new System.Windows.Forms.GroupBox();
            this.crystalButton_LineClockPhaseDefual = new Nova.Control.CrystalButton();
            this.label_LineOutPutDalayLimit = new System.Windows.Forms.Label();
            this.numericUpDown_LineOutPutDalay = new System.Windows.Forms.NumericUpDown();
            this.label_LineOutPutDalay = new System.Windows.Forms.Label();
            this.label_LineDutyCycleLimit = new System.Windows.Forms.Label();
            this.label_LineDutyCycle = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_LineDutyCycle = new Nova.Control.ComboBoxWithTooltip();
            this.label_LineClockPhaseLimit = new System.Windows.Forms.Label();
            this.numericUpDown_LineClockPhase = new System.Windows.Forms.NumericUpDown();
            this.label_LineClockPhase = new System.Windows.Forms.Label();
            this.label_RowMergeModeLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RowMergeMode = new System.Windows.Forms.NumericUpDown();
            this.label_RowMergeMode = new System.Windows.Forms.Label();
            this.numericUpDown_StartScanFour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StartColorFour = new System.Windows.Forms.NumericUpDown();
            this.label_StartScanLimit = new System.Windows.Forms.Label();
            this.numericUpDown_StartScanThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StartScanTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StartScanOne = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan = new System.Windows.Forms.Label();
            this.label_StartColorLimit = new System.Windows.Forms.Label();
            this.numericUpDown_StartColorThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StartColorTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StartColorOne = new System.Windows.Forms.NumericUpDown();
            this.label_StartColor = new System.Windows.Forms.Label();
            this.checkBox_RowJiangPing = new System.Windows.Forms.CheckBox();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.label_GrayBits = new System.Windows.Forms.Label();
            this.textBox_GrayLevel = new System.Windows.Forms.TextBox();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).BeginInit();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).BeginInit();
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
            this.SuspendLayout();
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Controls.Add(this.tabPage_Common);
            this.tabControl_Extend.Controls.Add(this.tabPage_Extend);
            this.tabControl_Extend.Location = new System.Drawing.Point(6, 6);
            this.tabControl_Extend.Name = "tabControl_Extend";
            this.tabControl_Extend.SelectedIndex = 0;
            this.tabControl_Extend.Size = new System.Drawing.Size(718, 492);
            this.tabControl_Extend.TabIndex = 314;
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Controls.Add(this.groupBox_NormalSet);
            this.tabPage_Common.Controls.Add(this.groupBox_Gain);
            this.tabPage_Common.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Common.Name = "tabPage_Common";
            this.tabPage_Common.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Common.Size = new System.Drawing.Size(710, 466);
            this.tabPage_Common.TabIndex = 0;
            this.tabPage_Common.Text = "常规";
            this.tabPage_Common.UseVisualStyleBackColor = true;
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_blueJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.label_lowGrayOffsetCompsentionRange);
            this.groupBox_NormalSet.Controls.Add(this.label_GreyColorCompensation);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_greenJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_redJumpOne);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_blueJumpTwo);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_greenJumpTwo);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_redJumpTwo);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_blueJumpThree);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_greenJumpThree);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_redJumpThree);
            this.groupBox_NormalSet.Controls.Add(this.label_LowGrayOffsetCompsention);
            this.groupBox_NormalSet.Controls.Add(this.label_LowGrayRange);
            this.groupBox_NormalSet.Controls.Add(this.label_HighGrayRange);
            this.groupBox_NormalSet.Controls.Add(this.label_MidGrayCompsention);
            this.groupBox_NormalSet.Controls.Add(this.crystalButton_Test);
            this.groupBox_NormalSet.Controls.Add(this.label_OpenTestGradeRange);
            this.groupBox_NormalSet.Controls.Add(this.panel1);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_GammaParameter);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_blueOpenTest);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label14);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_greenOpenTest);
            this.groupBox_NormalSet.Controls.Add(this.label_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.label_OpenTestGrade);
            this.groupBox_NormalSet.Controls.Add(this.label_EliminateTheWordGhost);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_redOpenTest);
            this.groupBox_NormalSet.Controls.Add(this.panel_GammaParan);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColEliminateUpPointTwo);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_OpenTestSwitch);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_FirstLineBlue);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_FirstLineGreen);
            this.groupBox_NormalSet.Controls.Add(this.label_ColEliminateUpPointLimit);
            this.groupBox_NormalSet.Controls.Add(this.label_FirstLineRedL);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColEliminateUpPointOne);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_FirstLineRed);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColEliminateUpPointThree);
            this.groupBox_NormalSet.Controls.Add(this.label_FirstCompsation);
            this.groupBox_NormalSet.Controls.Add(this.label_UnderEliminateGhosting);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColUpVoltateOne);
            this.groupBox_NormalSet.Controls.Add(this.label__ColUpVoltateLimit);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColUpVoltateThree);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColUpVoltateTwo);
            this.groupBox_NormalSet.Location = new System.Drawing.Point(6, 6);
            this.groupBox_NormalSet.Name = "groupBox_NormalSet";
            this.groupBox_NormalSet.Size = new System.Drawing.Size(702, 300);
            this.groupBox_NormalSet.TabIndex = 252;
            this.groupBox_NormalSet.TabStop = false;
            // 
            // numericUpDown_blueJumpOne
            // 
            this.numericUpDown_blueJumpOne.Location = new System.Drawing.Point(230, 193);
            this.numericUpDown_blueJumpOne.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_blueJumpOne.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_blueJumpOne.Name = "numericUpDown_blueJumpOne";
            this.numericUpDown_blueJumpOne.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_blueJumpOne.TabIndex = 444;
            this.numericUpDown_blueJumpOne.ValueChanged += new System.EventHandler(this.numericUpDown_blueJumpOne_ValueChanged);
            // 
            // label_lowGrayOffsetCompsentionRange
            // 
            this.label_lowGrayOffsetCompsentionRange.AutoEllipsis = true;
            this.label_lowGrayOffsetCompsentionRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lowGrayOffsetCompsentionRange.Location = new System.Drawing.Point(282, 193);
            this.label_lowGrayOffsetCompsentionRange.Name = "label_lowGrayOffsetCompsentionRange";
            this.label_lowGrayOffsetCompsentionRange.Size = new System.Drawing.Size(83, 21);
            this.label_lowGrayOffsetCompsentionRange.TabIndex = 443;
            this.label_lowGrayOffsetCompsentionRange.Text = "(-64.0~64.0)";
            this.label_lowGrayOffsetCompsentionRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GreyColorCompensation
            // 
            this.label_GreyColorCompensation.AutoEllipsis = true;
            this.label_GreyColorCompensation.Location = new System.Drawing.Point(6, 193);
            this.label_GreyColorCompensation.Name = "label_GreyColorCompensation";
            this.label_GreyColorCompensation.Size = new System.Drawing.Size(114, 20);
            this.label_GreyColorCompensation.TabIndex = 442;
            this.label_GreyColorCompensation.Text = "起灰偏色补偿";
            this.label_GreyColorCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_greenJumpOne
            // 
            this.numericUpDown_greenJumpOne.Location = new System.Drawing.Point(181, 193);
            this.numericUpDown_greenJumpOne.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_greenJumpOne.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_greenJumpOne.Name = "numericUpDown_greenJumpOne";
            this.numericUpDown_greenJumpOne.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenJumpOne.TabIndex = 446;
            this.numericUpDown_greenJumpOne.ValueChanged += new System.EventHandler(this.numericUpDown_greenJumpOne_ValueChanged);
            // 
            // numericUpDown_redJumpOne
            // 
            this.numericUpDown_redJumpOne.Location = new System.Drawing.Point(131, 193);
            this.numericUpDown_redJumpOne.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_redJumpOne.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_redJumpOne.Name = "numericUpDown_redJumpOne";
            this.numericUpDown_redJumpOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redJumpOne.TabIndex = 445;
            this.numericUpDown_redJumpOne.ValueChanged += new System.EventHandler(this.numericUpDown_redJumpOne_ValueChanged);
            // 
            // numericUpDown_blueJumpTwo
            // 
            this.numericUpDown_blueJumpTwo.Location = new System.Drawing.Point(229, 134);
            this.numericUpDown_blueJumpTwo.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_blueJumpTwo.Minimum = new decimal(new int[] {
            63,
            0,
            0,
            -2147483648});
            this.numericUpDown_blueJumpTwo.Name = "numericUpDown_blueJumpTwo";
            this.numericUpDown_blueJumpTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_blueJumpTwo.TabIndex = 441;
            this.numericUpDown_blueJumpTwo.ValueChanged += new System.EventHandler(this.numericUpDown_blueJumpTwo_ValueChanged);
            // 
            // numericUpDown_greenJumpTwo
            // 
            this.numericUpDown_greenJumpTwo.Location = new System.Drawing.Point(180, 134);
            this.numericUpDown_greenJumpTwo.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_greenJumpTwo.Minimum = new decimal(new int[] {
            63,
            0,
            0,
            -2147483648});
            this.numericUpDown_greenJumpTwo.Name = "numericUpDown_greenJumpTwo";
            this.numericUpDown_greenJumpTwo.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenJumpTwo.TabIndex = 440;
            this.numericUpDown_greenJumpTwo.ValueChanged += new System.EventHandler(this.numericUpDown_greenJumpTwo_ValueChanged);
            // 
            // numericUpDown_redJumpTwo
            // 
            this.numericUpDown_redJumpTwo.Location = new System.Drawing.Point(130, 134);
            this.numericUpDown_redJumpTwo.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_redJumpTwo.Minimum = new decimal(new int[] {
            63,
            0,
            0,
            -2147483648});
            this.numericUpDown_redJumpTwo.Name = "numericUpDown_redJumpTwo";
            this.numericUpDown_redJumpTwo.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redJumpTwo.TabIndex = 439;
            this.numericUpDown_redJumpTwo.ValueChanged += new System.EventHandler(this.numericUpDown_redJumpTwo_ValueChanged);
            // 
            // numericUpDown_blueJumpThree
            // 
            this.numericUpDown_blueJumpThree.Location = new System.Drawing.Point(229, 163);
            this.numericUpDown_blueJumpThree.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_blueJumpThree.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_blueJumpThree.Name = "numericUpDown_blueJumpThree";
            this.numericUpDown_blueJumpThree.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_blueJumpThree.TabIndex = 438;
            this.numericUpDown_blueJumpThree.ValueChanged += new System.EventHandler(this.numericUpDown_blueJumpThree_ValueChanged);
            // 
            // numericUpDown_greenJumpThree
            // 
            this.numericUpDown_greenJumpThree.Location = new System.Drawing.Point(180, 163);
            this.numericUpDown_greenJumpThree.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_greenJumpThree.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_greenJumpThree.Name = "numericUpDown_greenJumpThree";
            this.numericUpDown_greenJumpThree.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenJumpThree.TabIndex = 437;
            this.numericUpDown_greenJumpThree.ValueChanged += new System.EventHandler(this.numericUpDown_greenJumpThree_ValueChanged);
            // 
            // numericUpDown_redJumpThree
            // 
            this.numericUpDown_redJumpThree.Location = new System.Drawing.Point(130, 163);
            this.numericUpDown_redJumpThree.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_redJumpThree.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_redJumpThree.Name = "numericUpDown_redJumpThree";
            this.numericUpDown_redJumpThree.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redJumpThree.TabIndex = 436;
            this.numericUpDown_redJumpThree.ValueChanged += new System.EventHandler(this.numericUpDown_redJumpThree_ValueChanged);
            // 
            // label_LowGrayOffsetCompsention
            // 
            this.label_LowGrayOffsetCompsention.AutoEllipsis = true;
            this.label_LowGrayOffsetCompsention.Location = new System.Drawing.Point(5, 134);
            this.label_LowGrayOffsetCompsention.Name = "label_LowGrayOffsetCompsention";
            this.label_LowGrayOffsetCompsention.Size = new System.Drawing.Size(114, 20);
            this.label_LowGrayOffsetCompsention.TabIndex = 432;
            this.label_LowGrayOffsetCompsention.Text = "低灰偏色补偿";
            this.label_LowGrayOffsetCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayRange
            // 
            this.label_LowGrayRange.AutoEllipsis = true;
            this.label_LowGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LowGrayRange.Location = new System.Drawing.Point(281, 134);
            this.label_LowGrayRange.Name = "label_LowGrayRange";
            this.label_LowGrayRange.Size = new System.Drawing.Size(79, 21);
            this.label_LowGrayRange.TabIndex = 434;
            this.label_LowGrayRange.Text = "(-63.0~63.0)";
            this.label_LowGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HighGrayRange
            // 
            this.label_HighGrayRange.AutoEllipsis = true;
            this.label_HighGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_HighGrayRange.Location = new System.Drawing.Point(281, 163);
            this.label_HighGrayRange.Name = "label_HighGrayRange";
            this.label_HighGrayRange.Size = new System.Drawing.Size(77, 21);
            this.label_HighGrayRange.TabIndex = 435;
            this.label_HighGrayRange.Text = "(-64.0~64.0)";
            this.label_HighGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MidGrayCompsention
            // 
            this.label_MidGrayCompsention.AutoEllipsis = true;
            this.label_MidGrayCompsention.Location = new System.Drawing.Point(5, 163);
            this.label_MidGrayCompsention.Name = "label_MidGrayCompsention";
            this.label_MidGrayCompsention.Size = new System.Drawing.Size(114, 20);
            this.label_MidGrayCompsention.TabIndex = 433;
            this.label_MidGrayCompsention.Text = "中灰偏色补偿";
            this.label_MidGrayCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Test
            // 
            this.crystalButton_Test.AutoEllipsis = true;
            this.crystalButton_Test.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Test.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Test.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Test.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Test.ButtonCornorRadius = 3;
            this.crystalButton_Test.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Test.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Test.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Test.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Test.IsButtonFoucs = false;
            this.crystalButton_Test.Location = new System.Drawing.Point(506, 10);
            this.crystalButton_Test.Name = "crystalButton_Test";
            this.crystalButton_Test.Size = new System.Drawing.Size(75, 25);
            this.crystalButton_Test.TabIndex = 431;
            this.crystalButton_Test.Text = "检测";
            this.crystalButton_Test.Transparency = 50;
            this.crystalButton_Test.UseVisualStyleBackColor = false;
            this.crystalButton_Test.Click += new System.EventHandler(this.crystalButton_Test_Click);
            // 
            // label_OpenTestGradeRange
            // 
            this.label_OpenTestGradeRange.AutoEllipsis = true;
            this.label_OpenTestGradeRange.Location = new System.Drawing.Point(635, 45);
            this.label_OpenTestGradeRange.Name = "label_OpenTestGradeRange";
            this.label_OpenTestGradeRange.Size = new System.Drawing.Size(55, 20);
            this.label_OpenTestGradeRange.TabIndex = 430;
            this.label_OpenTestGradeRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numericUpDown_blueJumpFive);
            this.panel1.Controls.Add(this.numericUpDown_greenJumpFive);
            this.panel1.Controls.Add(this.numericUpDown_redJumpFive);
            this.panel1.Controls.Add(this.label_HighGrayCompsentionRange);
            this.panel1.Controls.Add(this.numericUpDown_blueJumpFour);
            this.panel1.Controls.Add(this.numericUpDown_greenJumpFour);
            this.panel1.Controls.Add(this.numericUpDown_redJumpFour);
            this.panel1.Controls.Add(this.label_LowGrayCompsentionRange);
            this.panel1.Controls.Add(this.label_LowGrayCompsention);
            this.panel1.Controls.Add(this.label_HighGrayCompsention);
            this.panel1.Location = new System.Drawing.Point(0, 131);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(376, 147);
            this.panel1.TabIndex = 417;
            // 
            // numericUpDown_blueJumpFive
            // 
            this.numericUpDown_blueJumpFive.Location = new System.Drawing.Point(227, 118);
            this.numericUpDown_blueJumpFive.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_blueJumpFive.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_blueJumpFive.Name = "numericUpDown_blueJumpFive";
            this.numericUpDown_blueJumpFive.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_blueJumpFive.TabIndex = 441;
            this.numericUpDown_blueJumpFive.ValueChanged += new System.EventHandler(this.numericUpDown_blueJumpFive_ValueChanged);
            // 
            // numericUpDown_greenJumpFive
            // 
            this.numericUpDown_greenJumpFive.Location = new System.Drawing.Point(178, 118);
            this.numericUpDown_greenJumpFive.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_greenJumpFive.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_greenJumpFive.Name = "numericUpDown_greenJumpFive";
            this.numericUpDown_greenJumpFive.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenJumpFive.TabIndex = 440;
            this.numericUpDown_greenJumpFive.ValueChanged += new System.EventHandler(this.numericUpDown_greenJumpFive_ValueChanged);
            // 
            // numericUpDown_redJumpFive
            // 
            this.numericUpDown_redJumpFive.Location = new System.Drawing.Point(128, 118);
            this.numericUpDown_redJumpFive.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_redJumpFive.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_redJumpFive.Name = "numericUpDown_redJumpFive";
            this.numericUpDown_redJumpFive.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redJumpFive.TabIndex = 439;
            this.numericUpDown_redJumpFive.ValueChanged += new System.EventHandler(this.numericUpDown_redJumpFive_ValueChanged);
            // 
            // label_HighGrayCompsentionRange
            // 
            this.label_HighGrayCompsentionRange.AutoEllipsis = true;
            this.label_HighGrayCompsentionRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_HighGrayCompsentionRange.Location = new System.Drawing.Point(279, 118);
            this.label_HighGrayCompsentionRange.Name = "label_HighGrayCompsentionRange";
            this.label_HighGrayCompsentionRange.Size = new System.Drawing.Size(77, 21);
            this.label_HighGrayCompsentionRange.TabIndex = 438;
            this.label_HighGrayCompsentionRange.Text = "(-64.0~64.0)";
            this.label_HighGrayCompsentionRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_blueJumpFour
            // 
            this.numericUpDown_blueJumpFour.Location = new System.Drawing.Point(227, 89);
            this.numericUpDown_blueJumpFour.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_blueJumpFour.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_blueJumpFour.Name = "numericUpDown_blueJumpFour";
            this.numericUpDown_blueJumpFour.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_blueJumpFour.TabIndex = 437;
            this.numericUpDown_blueJumpFour.ValueChanged += new System.EventHandler(this.numericUpDown_blueJumpFour_ValueChanged);
            // 
            // numericUpDown_greenJumpFour
            // 
            this.numericUpDown_greenJumpFour.Location = new System.Drawing.Point(178, 89);
            this.numericUpDown_greenJumpFour.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_greenJumpFour.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_greenJumpFour.Name = "numericUpDown_greenJumpFour";
            this.numericUpDown_greenJumpFour.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenJumpFour.TabIndex = 436;
            this.numericUpDown_greenJumpFour.ValueChanged += new System.EventHandler(this.numericUpDown_greenJumpFour_ValueChanged);
            // 
            // numericUpDown_redJumpFour
            // 
            this.numericUpDown_redJumpFour.Location = new System.Drawing.Point(128, 89);
            this.numericUpDown_redJumpFour.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown_redJumpFour.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            -2147483648});
            this.numericUpDown_redJumpFour.Name = "numericUpDown_redJumpFour";
            this.numericUpDown_redJumpFour.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redJumpFour.TabIndex = 435;
            this.numericUpDown_redJumpFour.ValueChanged += new System.EventHandler(this.numericUpDown_redJumpFour_ValueChanged);
            // 
            // label_LowGrayCompsentionRange
            // 
            this.label_LowGrayCompsentionRange.AutoEllipsis = true;
            this.label_LowGrayCompsentionRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LowGrayCompsentionRange.Location = new System.Drawing.Point(279, 89);
            this.label_LowGrayCompsentionRange.Name = "label_LowGrayCompsentionRange";
            this.label_LowGrayCompsentionRange.Size = new System.Drawing.Size(77, 21);
            this.label_LowGrayCompsentionRange.TabIndex = 434;
            this.label_LowGrayCompsentionRange.Text = "(-64.0~64.0)";
            this.label_LowGrayCompsentionRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowGrayCompsention
            // 
            this.label_LowGrayCompsention.AutoEllipsis = true;
            this.label_LowGrayCompsention.Location = new System.Drawing.Point(3, 89);
            this.label_LowGrayCompsention.Name = "label_LowGrayCompsention";
            this.label_LowGrayCompsention.Size = new System.Drawing.Size(114, 20);
            this.label_LowGrayCompsention.TabIndex = 432;
            this.label_LowGrayCompsention.Text = "低灰灰阶补偿";
            this.label_LowGrayCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HighGrayCompsention
            // 
            this.label_HighGrayCompsention.AutoEllipsis = true;
            this.label_HighGrayCompsention.Location = new System.Drawing.Point(3, 118);
            this.label_HighGrayCompsention.Name = "label_HighGrayCompsention";
            this.label_HighGrayCompsention.Size = new System.Drawing.Size(114, 20);
            this.label_HighGrayCompsention.TabIndex = 433;
            this.label_HighGrayCompsention.Text = "高灰灰阶补偿";
            this.label_HighGrayCompsention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.AutoSize = true;
            this.checkBox_GammaParameter.Location = new System.Drawing.Point(395, 78);
            this.checkBox_GammaParameter.Name = "checkBox_GammaParameter";
            this.checkBox_GammaParameter.Size = new System.Drawing.Size(72, 16);
            this.checkBox_GammaParameter.TabIndex = 352;
            this.checkBox_GammaParameter.Text = "伽马参数";
            this.checkBox_GammaParameter.UseVisualStyleBackColor = true;
            this.checkBox_GammaParameter.CheckedChanged += new System.EventHandler(this.checkBox_GammaParameter_CheckedChanged);
            // 
            // numericUpDown_blueOpenTest
            // 
            this.numericUpDown_blueOpenTest.Location = new System.Drawing.Point(585, 45);
            this.numericUpDown_blueOpenTest.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_blueOpenTest.Name = "numericUpDown_blueOpenTest";
            this.numericUpDown_blueOpenTest.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_blueOpenTest.TabIndex = 429;
            this.numericUpDown_blueOpenTest.ValueChanged += new System.EventHandler(this.numericUpDown_OpenTest_ValueChanged);
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(131, 104);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 353;
            this.numericUpDown_maxBrightValue.ValueChanged += new System.EventHandler(this.numericUpDown_maxBrightValue_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(181, 105);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 18);
            this.label14.TabIndex = 352;
            this.label14.Text = "%";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_greenOpenTest
            // 
            this.numericUpDown_greenOpenTest.Location = new System.Drawing.Point(535, 45);
            this.numericUpDown_greenOpenTest.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_greenOpenTest.Name = "numericUpDown_greenOpenTest";
            this.numericUpDown_greenOpenTest.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_greenOpenTest.TabIndex = 428;
            this.numericUpDown_greenOpenTest.ValueChanged += new System.EventHandler(this.numericUpDown_OpenTest_ValueChanged);
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.AutoEllipsis = true;
            this.label_maxBrightValue.Location = new System.Drawing.Point(7, 104);
            this.label_maxBrightValue.Name = "label_maxBrightValue";
            this.label_maxBrightValue.Size = new System.Drawing.Size(113, 20);
            this.label_maxBrightValue.TabIndex = 351;
            this.label_maxBrightValue.Text = "最大亮度：";
            this.label_maxBrightValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenTestGrade
            // 
            this.label_OpenTestGrade.AutoEllipsis = true;
            this.label_OpenTestGrade.Location = new System.Drawing.Point(395, 45);
            this.label_OpenTestGrade.Name = "label_OpenTestGrade";
            this.label_OpenTestGrade.Size = new System.Drawing.Size(90, 20);
            this.label_OpenTestGrade.TabIndex = 427;
            this.label_OpenTestGrade.Text = "检测等级:";
            this.label_OpenTestGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.AutoEllipsis = true;
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(7, 75);
            this.label_EliminateTheWordGhost.Name = "label_EliminateTheWordGhost";
            this.label_EliminateTheWordGhost.Size = new System.Drawing.Size(113, 20);
            this.label_EliminateTheWordGhost.TabIndex = 218;
            this.label_EliminateTheWordGhost.Text = "消除文字鬼影等级";
            this.label_EliminateTheWordGhost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_redOpenTest
            // 
            this.numericUpDown_redOpenTest.Location = new System.Drawing.Point(485, 45);
            this.numericUpDown_redOpenTest.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_redOpenTest.Name = "numericUpDown_redOpenTest";
            this.numericUpDown_redOpenTest.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_redOpenTest.TabIndex = 425;
            this.numericUpDown_redOpenTest.ValueChanged += new System.EventHandler(this.numericUpDown_OpenTest_ValueChanged);
            // 
            // panel_GammaParan
            // 
            this.panel_GammaParan.BackColor = System.Drawing.Color.White;
            this.panel_GammaParan.Controls.Add(this.label_GrayBits);
            this.panel_GammaParan.Controls.Add(this.textBox_GrayLevel);
            this.panel_GammaParan.Controls.Add(this.label_GammaParaRange);
            this.panel_GammaParan.Controls.Add(this.label_GammaShiftRange);
            this.panel_GammaParan.Controls.Add(this.numericUpDown_GammaValue);
            this.panel_GammaParan.Controls.Add(this.label_GammaModulus9960);
            this.panel_GammaParan.Controls.Add(this.textBox_GammaStep);
            this.panel_GammaParan.Controls.Add(this.textBox_minGama);
            this.panel_GammaParan.Controls.Add(this.label_minGama);
            this.panel_GammaParan.Controls.Add(this.crystalButton_DefaultGamma);
            this.panel_GammaParan.Controls.Add(this.label_contrast);
            this.panel_GammaParan.Controls.Add(this.textBox_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_MaxGama);
            this.panel_GammaParan.Controls.Add(this.textBox_contrast);
            this.panel_GammaParan.Controls.Add(this.label_GammaStep);
            this.panel_GammaParan.Location = new System.Drawing.Point(395, 104);
            this.panel_GammaParan.Name = "panel_GammaParan";
            this.panel_GammaParan.Size = new System.Drawing.Size(279, 174);
            this.panel_GammaParan.TabIndex = 314;
            // 
            // label_GammaParaRange
            // 
            this.label_GammaParaRange.AutoSize = true;
            this.label_GammaParaRange.Location = new System.Drawing.Point(203, 97);
            this.label_GammaParaRange.Name = "label_GammaParaRange";
            this.label_GammaParaRange.Size = new System.Drawing.Size(59, 12);
            this.label_GammaParaRange.TabIndex = 354;
            this.label_GammaParaRange.Text = "(1.0~4.0)";
            // 
            // label_GammaShiftRange
            // 
            this.label_GammaShiftRange.AutoSize = true;
            this.label_GammaShiftRange.Location = new System.Drawing.Point(203, 70);
            this.label_GammaShiftRange.Name = "label_GammaShiftRange";
            this.label_GammaShiftRange.Size = new System.Drawing.Size(35, 12);
            this.label_GammaShiftRange.TabIndex = 353;
            this.label_GammaShiftRange.Text = "(>=1)";
            // 
            // numericUpDown_GammaValue
            // 
            this.numericUpDown_GammaValue.DecimalPlaces = 1;
            this.numericUpDown_GammaValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_GammaValue.Location = new System.Drawing.Point(109, 93);
            this.numericUpDown_GammaValue.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            65536});
            this.numericUpDown_GammaValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GammaValue.Name = "numericUpDown_GammaValue";
            this.numericUpDown_GammaValue.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GammaValue.TabIndex = 352;
            this.numericUpDown_GammaValue.Value = new decimal(new int[] {
            28,
            0,
            0,
            65536});
            this.numericUpDown_GammaValue.ValueChanged += new System.EventHandler(this.numericUpDown_GammaValue_ValueChanged);
            // 
            // label_GammaModulus9960
            // 
            this.label_GammaModulus9960.AutoEllipsis = true;
            this.label_GammaModulus9960.Location = new System.Drawing.Point(7, 94);
            this.label_GammaModulus9960.Name = "label_GammaModulus9960";
            this.label_GammaModulus9960.Size = new System.Drawing.Size(92, 18);
            this.label_GammaModulus9960.TabIndex = 351;
            this.label_GammaModulus9960.Text = "Gamma系数：";
            // 
            // textBox_GammaStep
            // 
            this.textBox_GammaStep.Location = new System.Drawing.Point(109, 66);
            this.textBox_GammaStep.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.textBox_GammaStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.Name = "textBox_GammaStep";
            this.textBox_GammaStep.Size = new System.Drawing.Size(83, 21);
            this.textBox_GammaStep.TabIndex = 345;
            this.textBox_GammaStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.ValueChanged += new System.EventHandler(this.textBox_GammaStep_ValueChanged);
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(109, 10);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(83, 21);
            this.textBox_minGama.TabIndex = 340;
            this.textBox_minGama.TextChanged += new System.EventHandler(this.textBox_minGama_TextChanged);
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(7, 13);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(92, 18);
            this.label_minGama.TabIndex = 341;
            this.label_minGama.Text = "Gamma起辉值:";
            // 
            // crystalButton_DefaultGamma
            // 
            this.crystalButton_DefaultGamma.AutoEllipsis = true;
            this.crystalButton_DefaultGamma.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultGamma.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultGamma.ButtonCornorRadius = 3;
            this.crystalButton_DefaultGamma.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultGamma.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultGamma.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultGamma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultGamma.IsButtonFoucs = false;
            this.crystalButton_DefaultGamma.Location = new System.Drawing.Point(203, 11);
            this.crystalButton_DefaultGamma.Name = "crystalButton_DefaultGamma";
            this.crystalButton_DefaultGamma.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_DefaultGamma.TabIndex = 348;
            this.crystalButton_DefaultGamma.Text = "默认";
            this.crystalButton_DefaultGamma.Transparency = 50;
            this.crystalButton_DefaultGamma.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultGamma.Click += new System.EventHandler(this.crystalButton_DefaultGamma_Click);
            // 
            // label_contrast
            // 
            this.label_contrast.AutoEllipsis = true;
            this.label_contrast.Location = new System.Drawing.Point(8, 121);
            this.label_contrast.Name = "label_contrast";
            this.label_contrast.Size = new System.Drawing.Size(92, 18);
            this.label_contrast.TabIndex = 347;
            this.label_contrast.Text = "对比度:";
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(109, 37);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.Size = new System.Drawing.Size(83, 21);
            this.textBox_MaxGama.TabIndex = 342;
            // 
            // label_MaxGama
            // 
            this.label_MaxGama.AutoEllipsis = true;
            this.label_MaxGama.Location = new System.Drawing.Point(7, 40);
            this.label_MaxGama.Name = "label_MaxGama";
            this.label_MaxGama.Size = new System.Drawing.Size(92, 18);
            this.label_MaxGama.TabIndex = 343;
            this.label_MaxGama.Text = "Gamma最大值:";
            // 
            // textBox_contrast
            // 
            this.textBox_contrast.Enabled = false;
            this.textBox_contrast.Location = new System.Drawing.Point(109, 120);
            this.textBox_contrast.Name = "textBox_contrast";
            this.textBox_contrast.Size = new System.Drawing.Size(83, 21);
            this.textBox_contrast.TabIndex = 346;
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoEllipsis = true;
            this.label_GammaStep.Location = new System.Drawing.Point(7, 67);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(92, 18);
            this.label_GammaStep.TabIndex = 344;
            this.label_GammaStep.Text = "Gamma步长：";
            this.label_GammaStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColEliminateUpPointTwo
            // 
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(181, 75);
            this.numericUpDown_ColEliminateUpPointTwo.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_ColEliminateUpPointTwo.Name = "numericUpDown_ColEliminateUpPointTwo";
            this.numericUpDown_ColEliminateUpPointTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ColEliminateUpPointTwo.TabIndex = 220;
            this.numericUpDown_ColEliminateUpPointTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointTwo_ValueChanged);
            // 
            // checkBox_OpenTestSwitch
            // 
            this.checkBox_OpenTestSwitch.AutoEllipsis = true;
            this.checkBox_OpenTestSwitch.Location = new System.Drawing.Point(395, 13);
            this.checkBox_OpenTestSwitch.Name = "checkBox_OpenTestSwitch";
            this.checkBox_OpenTestSwitch.Size = new System.Drawing.Size(101, 18);
            this.checkBox_OpenTestSwitch.TabIndex = 426;
            this.checkBox_OpenTestSwitch.Text = "开路检测开关";
            this.checkBox_OpenTestSwitch.UseVisualStyleBackColor = true;
            this.checkBox_OpenTestSwitch.CheckedChanged += new System.EventHandler(this.checkBox_OpenTestSwitch_CheckedChanged);
            // 
            // numericUpDown_FirstLineBlue
            // 
            this.numericUpDown_FirstLineBlue.Location = new System.Drawing.Point(231, 13);
            this.numericUpDown_FirstLineBlue.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_FirstLineBlue.Minimum = new decimal(new int[] {
            63,
            0,
            0,
            -2147483648});
            this.numericUpDown_FirstLineBlue.Name = "numericUpDown_FirstLineBlue";
            this.numericUpDown_FirstLineBlue.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_FirstLineBlue.TabIndex = 189;
            this.numericUpDown_FirstLineBlue.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineBlue_ValueChanged);
            // 
            // numericUpDown_FirstLineGreen
            // 
            this.numericUpDown_FirstLineGreen.Location = new System.Drawing.Point(181, 13);
            this.numericUpDown_FirstLineGreen.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_FirstLineGreen.Minimum = new decimal(new int[] {
            63,
            0,
            0,
            -2147483648});
            this.numericUpDown_FirstLineGreen.Name = "numericUpDown_FirstLineGreen";
            this.numericUpDown_FirstLineGreen.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_FirstLineGreen.TabIndex = 208;
            this.numericUpDown_FirstLineGreen.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineGreen_ValueChanged);
            // 
            // label_ColEliminateUpPointLimit
            // 
            this.label_ColEliminateUpPointLimit.AutoEllipsis = true;
            this.label_ColEliminateUpPointLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(280, 75);
            this.label_ColEliminateUpPointLimit.Name = "label_ColEliminateUpPointLimit";
            this.label_ColEliminateUpPointLimit.Size = new System.Drawing.Size(64, 20);
            this.label_ColEliminateUpPointLimit.TabIndex = 222;
            this.label_ColEliminateUpPointLimit.Text = "(0~32)";
            this.label_ColEliminateUpPointLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FirstLineRedL
            // 
            this.label_FirstLineRedL.AutoEllipsis = true;
            this.label_FirstLineRedL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FirstLineRedL.Location = new System.Drawing.Point(280, 13);
            this.label_FirstLineRedL.Name = "label_FirstLineRedL";
            this.label_FirstLineRedL.Size = new System.Drawing.Size(64, 20);
            this.label_FirstLineRedL.TabIndex = 206;
            this.label_FirstLineRedL.Text = "(-63~63)";
            this.label_FirstLineRedL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColEliminateUpPointOne
            // 
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(131, 75);
            this.numericUpDown_ColEliminateUpPointOne.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_ColEliminateUpPointOne.Name = "numericUpDown_ColEliminateUpPointOne";
            this.numericUpDown_ColEliminateUpPointOne.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_ColEliminateUpPointOne.TabIndex = 219;
            this.numericUpDown_ColEliminateUpPointOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointOne_ValueChanged);
            // 
            // numericUpDown_FirstLineRed
            // 
            this.numericUpDown_FirstLineRed.Location = new System.Drawing.Point(131, 13);
            this.numericUpDown_FirstLineRed.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_FirstLineRed.Minimum = new decimal(new int[] {
            63,
            0,
            0,
            -2147483648});
            this.numericUpDown_FirstLineRed.Name = "numericUpDown_FirstLineRed";
            this.numericUpDown_FirstLineRed.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_FirstLineRed.TabIndex = 205;
            this.numericUpDown_FirstLineRed.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineRed_ValueChanged);
            // 
            // numericUpDown_ColEliminateUpPointThree
            // 
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(231, 75);
            this.numericUpDown_ColEliminateUpPointThree.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_ColEliminateUpPointThree.Name = "numericUpDown_ColEliminateUpPointThree";
            this.numericUpDown_ColEliminateUpPointThree.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ColEliminateUpPointThree.TabIndex = 221;
            this.numericUpDown_ColEliminateUpPointThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointThree_ValueChanged);
            // 
            // label_FirstCompsation
            // 
            this.label_FirstCompsation.AutoEllipsis = true;
            this.label_FirstCompsation.Location = new System.Drawing.Point(7, 13);
            this.label_FirstCompsation.Name = "label_FirstCompsation";
            this.label_FirstCompsation.Size = new System.Drawing.Size(113, 20);
            this.label_FirstCompsation.TabIndex = 204;
            this.label_FirstCompsation.Text = "第一扫偏暗补偿";
            this.label_FirstCompsation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(7, 44);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(113, 20);
            this.label_UnderEliminateGhosting.TabIndex = 223;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级";
            this.label_UnderEliminateGhosting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColUpVoltateOne
            // 
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(131, 44);
            this.numericUpDown_ColUpVoltateOne.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_ColUpVoltateOne.Name = "numericUpDown_ColUpVoltateOne";
            this.numericUpDown_ColUpVoltateOne.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_ColUpVoltateOne.TabIndex = 224;
            this.numericUpDown_ColUpVoltateOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpVoltateOne_ValueChanged);
            // 
            // label__ColUpVoltateLimit
            // 
            this.label__ColUpVoltateLimit.AutoEllipsis = true;
            this.label__ColUpVoltateLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(280, 44);
            this.label__ColUpVoltateLimit.Name = "label__ColUpVoltateLimit";
            this.label__ColUpVoltateLimit.Size = new System.Drawing.Size(64, 20);
            this.label__ColUpVoltateLimit.TabIndex = 227;
            this.label__ColUpVoltateLimit.Text = "(0~15)";
            this.label__ColUpVoltateLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColUpVoltateThree
            // 
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(231, 44);
            this.numericUpDown_ColUpVoltateThree.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_ColUpVoltateThree.Name = "numericUpDown_ColUpVoltateThree";
            this.numericUpDown_ColUpVoltateThree.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ColUpVoltateThree.TabIndex = 226;
            this.numericUpDown_ColUpVoltateThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpVoltateThree_ValueChanged);
            // 
            // numericUpDown_ColUpVoltateTwo
            // 
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(181, 44);
            this.numericUpDown_ColUpVoltateTwo.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_ColUpVoltateTwo.Name = "numericUpDown_ColUpVoltateTwo";
            this.numericUpDown_ColUpVoltateTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ColUpVoltateTwo.TabIndex = 225;
            this.numericUpDown_ColUpVoltateTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpVoltateTwo_ValueChanged);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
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
            this.groupBox_Gain.Location = new System.Drawing.Point(6, 312);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(702, 138);
            this.groupBox_Gain.TabIndex = 211;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(10, 112);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 37;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(682, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(682, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(682, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(632, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(44, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(631, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(45, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(632, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(44, 21);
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
            this.label_BGain.Size = new System.Drawing.Size(21, 25);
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
            this.label_GGain.Size = new System.Drawing.Size(21, 25);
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
            this.label_RGain.Size = new System.Drawing.Size(21, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(588, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(588, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(589, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Controls.Add(this.groupBox_AnotherShadow);
            this.tabPage_Extend.Controls.Add(this.groupBox_AnotherConfig);
            this.tabPage_Extend.Controls.Add(this.groupBox_RowConfig);
            this.tabPage_Extend.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Extend.Name = "tabPage_Extend";
            this.tabPage_Extend.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Extend.Size = new System.Drawing.Size(710, 466);
            this.tabPage_Extend.TabIndex = 1;
            this.tabPage_Extend.Text = "高级";
            this.tabPage_Extend.UseVisualStyleBackColor = true;
            // 
            // groupBox_AnotherShadow
            // 
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_LineCharge);
            this.groupBox_AnotherShadow.Controls.Add(this.label_LineChargeval);
            this.groupBox_AnotherShadow.Controls.Add(this.comboBoxWithTooltip_EliminateModle);
            this.groupBox_AnotherShadow.Controls.Add(this.label_LineCharge9929);
            this.groupBox_AnotherShadow.Controls.Add(this.label_EliminateModle);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ModePinControlRange);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ModePinControlThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ModePinControlTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ModePinControlOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ModePinControl);
            this.groupBox_AnotherShadow.Controls.Add(this.label_CourrentThresholdVoltageLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CourrentThresholdVoltageThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CourrentThresholdVoltageTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.label_CourrentThresholdVoltage);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CourrentThresholdVoltageOne);
            this.groupBox_AnotherShadow.Location = new System.Drawing.Point(2, 18);
            this.groupBox_AnotherShadow.Name = "groupBox_AnotherShadow";
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(328, 141);
            this.groupBox_AnotherShadow.TabIndex = 313;
            this.groupBox_AnotherShadow.TabStop = false;
            this.groupBox_AnotherShadow.Text = "其它消影";
            // 
            // numericUpDown_LineCharge
            // 
            this.numericUpDown_LineCharge.Location = new System.Drawing.Point(117, 50);
            this.numericUpDown_LineCharge.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_LineCharge.Name = "numericUpDown_LineCharge";
            this.numericUpDown_LineCharge.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LineCharge.TabIndex = 134;
            this.numericUpDown_LineCharge.ValueChanged += new System.EventHandler(this.numericUpDown_LineCharge_ValueChanged);
            // 
            // label_LineChargeval
            // 
            this.label_LineChargeval.AutoEllipsis = true;
            this.label_LineChargeval.Location = new System.Drawing.Point(9, 51);
            this.label_LineChargeval.Name = "label_LineChargeval";
            this.label_LineChargeval.Size = new System.Drawing.Size(103, 20);
            this.label_LineChargeval.TabIndex = 133;
            this.label_LineChargeval.Text = "列消影时间";
            this.label_LineChargeval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxWithTooltip_EliminateModle
            // 
            this.comboBoxWithTooltip_EliminateModle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_EliminateModle.FormattingEnabled = true;
            this.comboBoxWithTooltip_EliminateModle.Items.AddRange(new object[] {
            "增强",
            "关闭",
            "默认",
            "减弱",
            "最弱",
            "模式2",
            "模式4",
            "模式5",
            "模式6"});
            this.comboBoxWithTooltip_EliminateModle.Location = new System.Drawing.Point(117, 22);
            this.comboBoxWithTooltip_EliminateModle.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_EliminateModle.Name = "comboBoxWithTooltip_EliminateModle";
            this.comboBoxWithTooltip_EliminateModle.Size = new System.Drawing.Size(76, 20);
            this.comboBoxWithTooltip_EliminateModle.TabIndex = 186;
            this.comboBoxWithTooltip_EliminateModle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_EliminateModle_SelectedIndexChanged);
            // 
            // label_LineCharge9929
            // 
            this.label_LineCharge9929.AutoEllipsis = true;
            this.label_LineCharge9929.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineCharge9929.Location = new System.Drawing.Point(197, 51);
            this.label_LineCharge9929.Name = "label_LineCharge9929";
            this.label_LineCharge9929.Size = new System.Drawing.Size(55, 20);
            this.label_LineCharge9929.TabIndex = 135;
            this.label_LineCharge9929.Text = "(0~7)";
            this.label_LineCharge9929.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EliminateModle
            // 
            this.label_EliminateModle.Location = new System.Drawing.Point(9, 22);
            this.label_EliminateModle.Name = "label_EliminateModle";
            this.label_EliminateModle.Size = new System.Drawing.Size(103, 20);
            this.label_EliminateModle.TabIndex = 185;
            this.label_EliminateModle.Text = "列消影模式";
            this.label_EliminateModle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ModePinControlRange
            // 
            this.label_ModePinControlRange.AutoEllipsis = true;
            this.label_ModePinControlRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ModePinControlRange.Location = new System.Drawing.Point(267, 109);
            this.label_ModePinControlRange.Name = "label_ModePinControlRange";
            this.label_ModePinControlRange.Size = new System.Drawing.Size(42, 20);
            this.label_ModePinControlRange.TabIndex = 326;
            this.label_ModePinControlRange.Text = "(0~3)";
            this.label_ModePinControlRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ModePinControlThree
            // 
            this.numericUpDown_ModePinControlThree.Location = new System.Drawing.Point(216, 108);
            this.numericUpDown_ModePinControlThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ModePinControlThree.Name = "numericUpDown_ModePinControlThree";
            this.numericUpDown_ModePinControlThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ModePinControlThree.TabIndex = 325;
            this.numericUpDown_ModePinControlThree.ValueChanged += new System.EventHandler(this.numericUpDown_ModePinControlThree_ValueChanged);
            // 
            // numericUpDown_ModePinControlTwo
            // 
            this.numericUpDown_ModePinControlTwo.Location = new System.Drawing.Point(165, 108);
            this.numericUpDown_ModePinControlTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ModePinControlTwo.Name = "numericUpDown_ModePinControlTwo";
            this.numericUpDown_ModePinControlTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ModePinControlTwo.TabIndex = 324;
            this.numericUpDown_ModePinControlTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ModePinControlTwo_ValueChanged);
            // 
            // numericUpDown_ModePinControlOne
            // 
            this.numericUpDown_ModePinControlOne.Location = new System.Drawing.Point(117, 108);
            this.numericUpDown_ModePinControlOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ModePinControlOne.Name = "numericUpDown_ModePinControlOne";
            this.numericUpDown_ModePinControlOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ModePinControlOne.TabIndex = 323;
            this.numericUpDown_ModePinControlOne.ValueChanged += new System.EventHandler(this.numericUpDown_ModePinControlOne_ValueChanged);
            // 
            // label_ModePinControl
            // 
            this.label_ModePinControl.AutoEllipsis = true;
            this.label_ModePinControl.Location = new System.Drawing.Point(9, 109);
            this.label_ModePinControl.Name = "label_ModePinControl";
            this.label_ModePinControl.Size = new System.Drawing.Size(103, 20);
            this.label_ModePinControl.TabIndex = 322;
            this.label_ModePinControl.Text = "模式管脚控制";
            this.label_ModePinControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CourrentThresholdVoltageLimit
            // 
            this.label_CourrentThresholdVoltageLimit.AutoEllipsis = true;
            this.label_CourrentThresholdVoltageLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_CourrentThresholdVoltageLimit.Location = new System.Drawing.Point(267, 80);
            this.label_CourrentThresholdVoltageLimit.Name = "label_CourrentThresholdVoltageLimit";
            this.label_CourrentThresholdVoltageLimit.Size = new System.Drawing.Size(42, 20);
            this.label_CourrentThresholdVoltageLimit.TabIndex = 321;
            this.label_CourrentThresholdVoltageLimit.Text = "(0~3)";
            this.label_CourrentThresholdVoltageLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageThree
            // 
            this.numericUpDown_CourrentThresholdVoltageThree.Location = new System.Drawing.Point(216, 79);
            this.numericUpDown_CourrentThresholdVoltageThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CourrentThresholdVoltageThree.Name = "numericUpDown_CourrentThresholdVoltageThree";
            this.numericUpDown_CourrentThresholdVoltageThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_CourrentThresholdVoltageThree.TabIndex = 320;
            this.numericUpDown_CourrentThresholdVoltageThree.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageThree_ValueChanged);
            // 
            // numericUpDown_CourrentThresholdVoltageTwo
            // 
            this.numericUpDown_CourrentThresholdVoltageTwo.Location = new System.Drawing.Point(165, 79);
            this.numericUpDown_CourrentThresholdVoltageTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CourrentThresholdVoltageTwo.Name = "numericUpDown_CourrentThresholdVoltageTwo";
            this.numericUpDown_CourrentThresholdVoltageTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_CourrentThresholdVoltageTwo.TabIndex = 319;
            this.numericUpDown_CourrentThresholdVoltageTwo.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageTwo_ValueChanged);
            // 
            // label_CourrentThresholdVoltage
            // 
            this.label_CourrentThresholdVoltage.AutoEllipsis = true;
            this.label_CourrentThresholdVoltage.Location = new System.Drawing.Point(9, 80);
            this.label_CourrentThresholdVoltage.Name = "label_CourrentThresholdVoltage";
            this.label_CourrentThresholdVoltage.Size = new System.Drawing.Size(103, 20);
            this.label_CourrentThresholdVoltage.TabIndex = 317;
            this.label_CourrentThresholdVoltage.Text = "恒流阈值电压";
            this.label_CourrentThresholdVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageOne
            // 
            this.numericUpDown_CourrentThresholdVoltageOne.Location = new System.Drawing.Point(117, 79);
            this.numericUpDown_CourrentThresholdVoltageOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_CourrentThresholdVoltageOne.Name = "numericUpDown_CourrentThresholdVoltageOne";
            this.numericUpDown_CourrentThresholdVoltageOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_CourrentThresholdVoltageOne.TabIndex = 318;
            this.numericUpDown_CourrentThresholdVoltageOne.ValueChanged += new System.EventHandler(this.numericUpDown_CourrentThresholdVoltageOne_ValueChanged);
            // 
            // groupBox_AnotherConfig
            // 
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Conpensate_range);
            this.groupBox_AnotherConfig.Controls.Add(this.label_sysClkAndPhase_range);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Frame_range);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_Frame);
            this.groupBox_AnotherConfig.Controls.Add(this.label_16To16);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_16To16);
            this.groupBox_AnotherConfig.Controls.Add(this.label_FixValueRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_FixValue);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScaleRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_FixValue);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameterArange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameter);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal2);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal1);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal0);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_RGBSort);
            this.groupBox_AnotherConfig.Controls.Add(this.label_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Hz);
            this.groupBox_AnotherConfig.Controls.Add(this.label_RGBSort);
            this.groupBox_AnotherConfig.Controls.Add(this.label_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MHz);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Frequence);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Frame);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_IsNewPcbVersion);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_32Port9929);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_PassThrough);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ConpenSation);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ROScale);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScale);
            this.groupBox_AnotherConfig.Location = new System.Drawing.Point(336, 18);
            this.groupBox_AnotherConfig.Name = "groupBox_AnotherConfig";
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(374, 386);
            this.groupBox_AnotherConfig.TabIndex = 314;
            this.groupBox_AnotherConfig.TabStop = false;
            this.groupBox_AnotherConfig.Text = "其它配置";
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(125, 224);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Conpensate.TabIndex = 414;
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler(this.numericUpDown_Conpensate_ValueChanged);
            // 
            // label_Conpensate_range
            // 
            this.label_Conpensate_range.AutoEllipsis = true;
            this.label_Conpensate_range.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Conpensate_range.Location = new System.Drawing.Point(218, 226);
            this.label_Conpensate_range.Name = "label_Conpensate_range";
            this.label_Conpensate_range.Size = new System.Drawing.Size(79, 20);
            this.label_Conpensate_range.TabIndex = 413;
            this.label_Conpensate_range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sysClkAndPhase_range
            // 
            this.label_sysClkAndPhase_range.AutoEllipsis = true;
            this.label_sysClkAndPhase_range.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_sysClkAndPhase_range.Location = new System.Drawing.Point(257, 140);
            this.label_sysClkAndPhase_range.Name = "label_sysClkAndPhase_range";
            this.label_sysClkAndPhase_range.Size = new System.Drawing.Size(79, 20);
            this.label_sysClkAndPhase_range.TabIndex = 412;
            this.label_sysClkAndPhase_range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_sysClkAndPhase
            // 
            this.numericUpDown_sysClkAndPhase.Location = new System.Drawing.Point(125, 140);
            this.numericUpDown_sysClkAndPhase.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown_sysClkAndPhase.Name = "numericUpDown_sysClkAndPhase";
            this.numericUpDown_sysClkAndPhase.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_sysClkAndPhase.TabIndex = 411;
            this.numericUpDown_sysClkAndPhase.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.numericUpDown_sysClkAndPhase.ValueChanged += new System.EventHandler(this.numericUpDown_sysClkAndPhase_ValueChanged);
            // 
            // label_Frame_range
            // 
            this.label_Frame_range.AutoEllipsis = true;
            this.label_Frame_range.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Frame_range.Location = new System.Drawing.Point(257, 111);
            this.label_Frame_range.Name = "label_Frame_range";
            this.label_Frame_range.Size = new System.Drawing.Size(79, 20);
            this.label_Frame_range.TabIndex = 410;
            this.label_Frame_range.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Frame
            // 
            this.numericUpDown_Frame.Location = new System.Drawing.Point(125, 111);
            this.numericUpDown_Frame.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numericUpDown_Frame.Minimum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Frame.Name = "numericUpDown_Frame";
            this.numericUpDown_Frame.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_Frame.TabIndex = 409;
            this.numericUpDown_Frame.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDown_Frame.ValueChanged += new System.EventHandler(this.numericUpDown_Frame_ValueChanged);
            // 
            // label_16To16
            // 
            this.label_16To16.AutoEllipsis = true;
            this.label_16To16.Location = new System.Drawing.Point(10, 285);
            this.label_16To16.Name = "label_16To16";
            this.label_16To16.Size = new System.Drawing.Size(109, 20);
            this.label_16To16.TabIndex = 408;
            this.label_16To16.Text = "16To16:";
            this.label_16To16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_16To16
            // 
            this.comboBox_16To16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_16To16.FormattingEnabled = true;
            this.comboBox_16To16.Location = new System.Drawing.Point(125, 285);
            this.comboBox_16To16.MaxDropDownItems = 60;
            this.comboBox_16To16.Name = "comboBox_16To16";
            this.comboBox_16To16.Size = new System.Drawing.Size(75, 20);
            this.comboBox_16To16.TabIndex = 407;
            this.comboBox_16To16.SelectedIndexChanged += new System.EventHandler(this.comboBox_16To16_SelectedIndexChanged);
            // 
            // label_FixValueRange
            // 
            this.label_FixValueRange.AutoEllipsis = true;
            this.label_FixValueRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FixValueRange.Location = new System.Drawing.Point(218, 53);
            this.label_FixValueRange.Name = "label_FixValueRange";
            this.label_FixValueRange.Size = new System.Drawing.Size(88, 20);
            this.label_FixValueRange.TabIndex = 379;
            this.label_FixValueRange.Text = "(0~2)";
            this.label_FixValueRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_FixValue
            // 
            this.label_FixValue.AutoEllipsis = true;
            this.label_FixValue.Location = new System.Drawing.Point(10, 53);
            this.label_FixValue.Name = "label_FixValue";
            this.label_FixValue.Size = new System.Drawing.Size(109, 20);
            this.label_FixValue.TabIndex = 214;
            this.label_FixValue.Text = "修正值";
            this.label_FixValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ROScaleRange
            // 
            this.label_ROScaleRange.AutoEllipsis = true;
            this.label_ROScaleRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ROScaleRange.Location = new System.Drawing.Point(218, 24);
            this.label_ROScaleRange.Name = "label_ROScaleRange";
            this.label_ROScaleRange.Size = new System.Drawing.Size(79, 20);
            this.label_ROScaleRange.TabIndex = 383;
            this.label_ROScaleRange.Text = "(1.0~8.0)";
            this.label_ROScaleRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FixValue
            // 
            this.numericUpDown_FixValue.Location = new System.Drawing.Point(125, 53);
            this.numericUpDown_FixValue.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_FixValue.Name = "numericUpDown_FixValue";
            this.numericUpDown_FixValue.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FixValue.TabIndex = 215;
            this.numericUpDown_FixValue.ValueChanged += new System.EventHandler(this.numericUpDown_FixValue_ValueChanged);
            // 
            // label_PrePullParameterArange
            // 
            this.label_PrePullParameterArange.AutoEllipsis = true;
            this.label_PrePullParameterArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_PrePullParameterArange.Location = new System.Drawing.Point(277, 82);
            this.label_PrePullParameterArange.Name = "label_PrePullParameterArange";
            this.label_PrePullParameterArange.Size = new System.Drawing.Size(85, 20);
            this.label_PrePullParameterArange.TabIndex = 378;
            this.label_PrePullParameterArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.AutoEllipsis = true;
            this.label_PrePullParameter.Location = new System.Drawing.Point(10, 82);
            this.label_PrePullParameter.Name = "label_PrePullParameter";
            this.label_PrePullParameter.Size = new System.Drawing.Size(109, 20);
            this.label_PrePullParameter.TabIndex = 377;
            this.label_PrePullParameter.Text = "预下拉参数";
            this.label_PrePullParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownVal2
            // 
            this.numericUpDownVal2.Location = new System.Drawing.Point(226, 81);
            this.numericUpDownVal2.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownVal2.Name = "numericUpDownVal2";
            this.numericUpDownVal2.Size = new System.Drawing.Size(46, 21);
            this.numericUpDownVal2.TabIndex = 376;
            this.numericUpDownVal2.ValueChanged += new System.EventHandler(this.numericUpDownVal2_ValueChanged);
            // 
            // numericUpDownVal1
            // 
            this.numericUpDownVal1.Location = new System.Drawing.Point(177, 81);
            this.numericUpDownVal1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownVal1.Name = "numericUpDownVal1";
            this.numericUpDownVal1.Size = new System.Drawing.Size(43, 21);
            this.numericUpDownVal1.TabIndex = 375;
            this.numericUpDownVal1.ValueChanged += new System.EventHandler(this.numericUpDownVal1_ValueChanged);
            // 
            // numericUpDownVal0
            // 
            this.numericUpDownVal0.Location = new System.Drawing.Point(125, 81);
            this.numericUpDownVal0.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownVal0.Name = "numericUpDownVal0";
            this.numericUpDownVal0.Size = new System.Drawing.Size(44, 21);
            this.numericUpDownVal0.TabIndex = 374;
            this.numericUpDownVal0.ValueChanged += new System.EventHandler(this.numericUpDownVal0_ValueChanged);
            // 
            // comboBox_StartRefresh
            // 
            this.comboBox_StartRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartRefresh.FormattingEnabled = true;
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(125, 198);
            this.comboBox_StartRefresh.MaxDropDownItems = 60;
            this.comboBox_StartRefresh.Name = "comboBox_StartRefresh";
            this.comboBox_StartRefresh.Size = new System.Drawing.Size(75, 20);
            this.comboBox_StartRefresh.TabIndex = 354;
            this.comboBox_StartRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_StartRefresh_SelectedIndexChanged);
            // 
            // comboBox_highNumber
            // 
            this.comboBox_highNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_highNumber.FormattingEnabled = true;
            this.comboBox_highNumber.Location = new System.Drawing.Point(125, 169);
            this.comboBox_highNumber.MaxDropDownItems = 60;
            this.comboBox_highNumber.Name = "comboBox_highNumber";
            this.comboBox_highNumber.Size = new System.Drawing.Size(75, 20);
            this.comboBox_highNumber.TabIndex = 353;
            this.comboBox_highNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_highNumber_SelectedIndexChanged);
            // 
            // comboBox_RGBSort
            // 
            this.comboBox_RGBSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RGBSort.FormattingEnabled = true;
            this.comboBox_RGBSort.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RGBSort.Location = new System.Drawing.Point(125, 253);
            this.comboBox_RGBSort.Name = "comboBox_RGBSort";
            this.comboBox_RGBSort.Size = new System.Drawing.Size(75, 20);
            this.comboBox_RGBSort.TabIndex = 345;
            this.comboBox_RGBSort.SelectedIndexChanged += new System.EventHandler(this.comboBox_RGBSort_SelectedIndexChanged);
            // 
            // label_highNumber
            // 
            this.label_highNumber.AutoEllipsis = true;
            this.label_highNumber.Location = new System.Drawing.Point(10, 169);
            this.label_highNumber.Name = "label_highNumber";
            this.label_highNumber.Size = new System.Drawing.Size(109, 20);
            this.label_highNumber.TabIndex = 352;
            this.label_highNumber.Text = "模式:";
            this.label_highNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Hz
            // 
            this.label_Hz.AutoEllipsis = true;
            this.label_Hz.Location = new System.Drawing.Point(218, 198);
            this.label_Hz.Name = "label_Hz";
            this.label_Hz.Size = new System.Drawing.Size(33, 20);
            this.label_Hz.TabIndex = 351;
            this.label_Hz.Text = "Hz";
            this.label_Hz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Location = new System.Drawing.Point(10, 253);
            this.label_RGBSort.Name = "label_RGBSort";
            this.label_RGBSort.Size = new System.Drawing.Size(109, 20);
            this.label_RGBSort.TabIndex = 344;
            this.label_RGBSort.Text = "RGB顺序:";
            this.label_RGBSort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.AutoEllipsis = true;
            this.label_StartRefresh.Location = new System.Drawing.Point(10, 198);
            this.label_StartRefresh.Name = "label_StartRefresh";
            this.label_StartRefresh.Size = new System.Drawing.Size(109, 20);
            this.label_StartRefresh.TabIndex = 350;
            this.label_StartRefresh.Text = "起辉刷新率:";
            this.label_StartRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(10, 140);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(109, 20);
            this.label_sysClkAndPhase.TabIndex = 347;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHz
            // 
            this.label_MHz.AutoEllipsis = true;
            this.label_MHz.Location = new System.Drawing.Point(218, 140);
            this.label_MHz.Name = "label_MHz";
            this.label_MHz.Size = new System.Drawing.Size(33, 20);
            this.label_MHz.TabIndex = 349;
            this.label_MHz.Text = "MHz";
            this.label_MHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Frequence
            // 
            this.label_Frequence.AutoEllipsis = true;
            this.label_Frequence.Location = new System.Drawing.Point(218, 111);
            this.label_Frequence.Name = "label_Frequence";
            this.label_Frequence.Size = new System.Drawing.Size(33, 20);
            this.label_Frequence.TabIndex = 343;
            this.label_Frequence.Text = "Hz";
            this.label_Frequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(10, 111);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(109, 20);
            this.label_Frame.TabIndex = 341;
            this.label_Frame.Text = "场频:";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_IsNewPcbVersion
            // 
            this.checkBox_IsNewPcbVersion.AutoEllipsis = true;
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(10, 337);
            this.checkBox_IsNewPcbVersion.Name = "checkBox_IsNewPcbVersion";
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(184, 20);
            this.checkBox_IsNewPcbVersion.TabIndex = 333;
            this.checkBox_IsNewPcbVersion.Text = "新版PCB";
            this.checkBox_IsNewPcbVersion.UseVisualStyleBackColor = true;
            this.checkBox_IsNewPcbVersion.CheckedChanged += new System.EventHandler(this.checkBox_IsNewPcbVersion_CheckedChanged);
            // 
            // crystalButton_Conpensate
            // 
            this.crystalButton_Conpensate.AutoEllipsis = true;
            this.crystalButton_Conpensate.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Conpensate.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Conpensate.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Conpensate.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Conpensate.ButtonCornorRadius = 3;
            this.crystalButton_Conpensate.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Conpensate.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Conpensate.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Conpensate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Conpensate.IsButtonFoucs = false;
            this.crystalButton_Conpensate.Location = new System.Drawing.Point(303, 225);
            this.crystalButton_Conpensate.Name = "crystalButton_Conpensate";
            this.crystalButton_Conpensate.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Conpensate.TabIndex = 311;
            this.crystalButton_Conpensate.Text = "默认";
            this.crystalButton_Conpensate.Transparency = 50;
            this.crystalButton_Conpensate.UseVisualStyleBackColor = false;
            this.crystalButton_Conpensate.Click += new System.EventHandler(this.crystalButton_Conpensate_Click);
            // 
            // checkBox_32Port9929
            // 
            this.checkBox_32Port9929.AutoEllipsis = true;
            this.checkBox_32Port9929.Location = new System.Drawing.Point(199, 309);
            this.checkBox_32Port9929.Name = "checkBox_32Port9929";
            this.checkBox_32Port9929.Size = new System.Drawing.Size(159, 20);
            this.checkBox_32Port9929.TabIndex = 187;
            this.checkBox_32Port9929.Text = "32端口扩展";
            this.checkBox_32Port9929.UseVisualStyleBackColor = true;
            this.checkBox_32Port9929.CheckedChanged += new System.EventHandler(this.checkBox_32Port_CheckedChanged);
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.AutoEllipsis = true;
            this.checkBox_PassThrough.Location = new System.Drawing.Point(10, 309);
            this.checkBox_PassThrough.Name = "checkBox_PassThrough";
            this.checkBox_PassThrough.Size = new System.Drawing.Size(184, 20);
            this.checkBox_PassThrough.TabIndex = 220;
            this.checkBox_PassThrough.Text = "直通";
            this.checkBox_PassThrough.UseVisualStyleBackColor = true;
            this.checkBox_PassThrough.CheckedChanged += new System.EventHandler(this.checkBox_PassThrough_CheckedChanged);
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.AutoEllipsis = true;
            this.label_ConpenSation.Location = new System.Drawing.Point(10, 227);
            this.label_ConpenSation.Name = "label_ConpenSation";
            this.label_ConpenSation.Size = new System.Drawing.Size(109, 20);
            this.label_ConpenSation.TabIndex = 119;
            this.label_ConpenSation.Text = "补偿";
            this.label_ConpenSation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ROScale
            // 
            this.numericUpDown_ROScale.DecimalPlaces = 2;
            this.numericUpDown_ROScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_ROScale.Location = new System.Drawing.Point(125, 23);
            this.numericUpDown_ROScale.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_ROScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ROScale.Name = "numericUpDown_ROScale";
            this.numericUpDown_ROScale.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ROScale.TabIndex = 217;
            this.numericUpDown_ROScale.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_ROScale.ValueChanged += new System.EventHandler(this.numericUpDown_ROScale_ValueChanged);
            // 
            // label_ROScale
            // 
            this.label_ROScale.AutoEllipsis = true;
            this.label_ROScale.Location = new System.Drawing.Point(10, 24);
            this.label_ROScale.Name = "label_ROScale";
            this.label_ROScale.Size = new System.Drawing.Size(109, 20);
            this.label_ROScale.TabIndex = 216;
            this.label_ROScale.Text = "小脉宽增益";
            this.label_ROScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_RowConfig
            // 
            this.groupBox_RowConfig.Controls.Add(this.crystalButton_LineClockPhaseDefual);
            this.groupBox_RowConfig.Controls.Add(this.label_LineOutPutDalayLimit);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_LineOutPutDalay);
            this.groupBox_RowConfig.Controls.Add(this.label_LineOutPutDalay);
            this.groupBox_RowConfig.Controls.Add(this.label_LineDutyCycleLimit);
            this.groupBox_RowConfig.Controls.Add(this.label_LineDutyCycle);
            this.groupBox_RowConfig.Controls.Add(this.comboBoxWithTooltip_LineDutyCycle);
            this.groupBox_RowConfig.Controls.Add(this.label_LineClockPhaseLimit);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_LineClockPhase);
            this.groupBox_RowConfig.Controls.Add(this.label_LineClockPhase);
            this.groupBox_RowConfig.Controls.Add(this.label_RowMergeModeLimit);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_RowMergeMode);
            this.groupBox_RowConfig.Controls.Add(this.label_RowMergeMode);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_StartScanFour);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_StartColorFour);
            this.groupBox_RowConfig.Controls.Add(this.label_StartScanLimit);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_StartScanThree);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_StartScanTwo);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_StartScanOne);
            this.groupBox_RowConfig.Controls.Add(this.label_StartScan);
            this.groupBox_RowConfig.Controls.Add(this.label_StartColorLimit);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_StartColorThree);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_StartColorTwo);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_StartColorOne);
            this.groupBox_RowConfig.Controls.Add(this.label_StartColor);
            this.groupBox_RowConfig.Controls.Add(this.checkBox_RowJiangPing);
            this.groupBox_RowConfig.Location = new System.Drawing.Point(2, 165);
            this.groupBox_RowConfig.Name = "groupBox_RowConfig";
            this.groupBox_RowConfig.Size = new System.Drawing.Size(328, 239);
            this.groupBox_RowConfig.TabIndex = 218;
            this.groupBox_RowConfig.TabStop = false;
            this.groupBox_RowConfig.Text = "其他行配置";
            // 
            // crystalButton_LineClockPhaseDefual
            // 
            this.crystalButton_LineClockPhaseDefual.AutoEllipsis = true;
            this.crystalButton_LineClockPhaseDefual.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LineClockPhaseDefual.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LineClockPhaseDefual.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LineClockPhaseDefual.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LineClockPhaseDefual.ButtonCornorRadius = 3;
            this.crystalButton_LineClockPhaseDefual.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LineClockPhaseDefual.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LineClockPhaseDefual.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LineClockPhaseDefual.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LineClockPhaseDefual.IsButtonFoucs = false;
            this.crystalButton_LineClockPhaseDefual.Location = new System.Drawing.Point(222, 113);
            this.crystalButton_LineClockPhaseDefual.Name = "crystalButton_LineClockPhaseDefual";
            this.crystalButton_LineClockPhaseDefual.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_LineClockPhaseDefual.TabIndex = 312;
            this.crystalButton_LineClockPhaseDefual.Text = "默认";
            this.crystalButton_LineClockPhaseDefual.Transparency = 50;
            this.crystalButton_LineClockPhaseDefual.UseVisualStyleBackColor = false;
            this.crystalButton_LineClockPhaseDefual.Click += new System.EventHandler(this.crystalButton_LineClockPhaseDefual_Click);
            // 
            // label_LineOutPutDalayLimit
            // 
            this.label_LineOutPutDalayLimit.AutoEllipsis = true;
            this.label_LineOutPutDalayLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineOutPutDalayLimit.Location = new System.Drawing.Point(180, 173);
            this.label_LineOutPutDalayLimit.Name = "label_LineOutPutDalayLimit";
            this.label_LineOutPutDalayLimit.Size = new System.Drawing.Size(42, 20);
            this.label_LineOutPutDalayLimit.TabIndex = 262;
            this.label_LineOutPutDalayLimit.Text = "(0~3)";
            this.label_LineOutPutDalayLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineOutPutDalay
            // 
            this.numericUpDown_LineOutPutDalay.Location = new System.Drawing.Point(117, 173);
            this.numericUpDown_LineOutPutDalay.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LineOutPutDalay.Name = "numericUpDown_LineOutPutDalay";
            this.numericUpDown_LineOutPutDalay.Size = new System.Drawing.Size(54, 21);
            this.numericUpDown_LineOutPutDalay.TabIndex = 261;
            this.numericUpDown_LineOutPutDalay.ValueChanged += new System.EventHandler(this.numericUpDown_LineOutPutDalay_ValueChanged);
            // 
            // label_LineOutPutDalay
            // 
            this.label_LineOutPutDalay.AutoEllipsis = true;
            this.label_LineOutPutDalay.Location = new System.Drawing.Point(7, 173);
            this.label_LineOutPutDalay.Name = "label_LineOutPutDalay";
            this.label_LineOutPutDalay.Size = new System.Drawing.Size(104, 20);
            this.label_LineOutPutDalay.TabIndex = 260;
            this.label_LineOutPutDalay.Text = "行输出延时";
            this.label_LineOutPutDalay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineDutyCycleLimit
            // 
            this.label_LineDutyCycleLimit.AutoEllipsis = true;
            this.label_LineDutyCycleLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineDutyCycleLimit.Location = new System.Drawing.Point(181, 143);
            this.label_LineDutyCycleLimit.Name = "label_LineDutyCycleLimit";
            this.label_LineDutyCycleLimit.Size = new System.Drawing.Size(20, 20);
            this.label_LineDutyCycleLimit.TabIndex = 259;
            this.label_LineDutyCycleLimit.Text = "%";
            this.label_LineDutyCycleLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineDutyCycle
            // 
            this.label_LineDutyCycle.Location = new System.Drawing.Point(7, 143);
            this.label_LineDutyCycle.Name = "label_LineDutyCycle";
            this.label_LineDutyCycle.Size = new System.Drawing.Size(104, 20);
            this.label_LineDutyCycle.TabIndex = 257;
            this.label_LineDutyCycle.Text = "行占空比";
            this.label_LineDutyCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxWithTooltip_LineDutyCycle
            // 
            this.comboBoxWithTooltip_LineDutyCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_LineDutyCycle.FormattingEnabled = true;
            this.comboBoxWithTooltip_LineDutyCycle.Items.AddRange(new object[] {
            "增强",
            "关闭",
            "默认",
            "减弱",
            "最弱",
            "模式2",
            "模式4",
            "模式5",
            "模式6"});
            this.comboBoxWithTooltip_LineDutyCycle.Location = new System.Drawing.Point(117, 143);
            this.comboBoxWithTooltip_LineDutyCycle.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_LineDutyCycle.Name = "comboBoxWithTooltip_LineDutyCycle";
            this.comboBoxWithTooltip_LineDutyCycle.Size = new System.Drawing.Size(55, 20);
            this.comboBoxWithTooltip_LineDutyCycle.TabIndex = 258;
            this.comboBoxWithTooltip_LineDutyCycle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged);
            // 
            // label_LineClockPhaseLimit
            // 
            this.label_LineClockPhaseLimit.AutoEllipsis = true;
            this.label_LineClockPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineClockPhaseLimit.Location = new System.Drawing.Point(177, 113);
            this.label_LineClockPhaseLimit.Name = "label_LineClockPhaseLimit";
            this.label_LineClockPhaseLimit.Size = new System.Drawing.Size(42, 20);
            this.label_LineClockPhaseLimit.TabIndex = 256;
            this.label_LineClockPhaseLimit.Text = "(0~63)";
            this.label_LineClockPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineClockPhase
            // 
            this.numericUpDown_LineClockPhase.Location = new System.Drawing.Point(117, 113);
            this.numericUpDown_LineClockPhase.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_LineClockPhase.Name = "numericUpDown_LineClockPhase";
            this.numericUpDown_LineClockPhase.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_LineClockPhase.TabIndex = 255;
            this.numericUpDown_LineClockPhase.ValueChanged += new System.EventHandler(this.numericUpDown_LineClockPhase_ValueChanged);
            // 
            // label_LineClockPhase
            // 
            this.label_LineClockPhase.AutoEllipsis = true;
            this.label_LineClockPhase.Location = new System.Drawing.Point(7, 113);
            this.label_LineClockPhase.Name = "label_LineClockPhase";
            this.label_LineClockPhase.Size = new System.Drawing.Size(104, 20);
            this.label_LineClockPhase.TabIndex = 254;
            this.label_LineClockPhase.Text = "行时钟相位";
            this.label_LineClockPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowMergeModeLimit
            // 
            this.label_RowMergeModeLimit.AutoEllipsis = true;
            this.label_RowMergeModeLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowMergeModeLimit.Location = new System.Drawing.Point(177, 83);
            this.label_RowMergeModeLimit.Name = "label_RowMergeModeLimit";
            this.label_RowMergeModeLimit.Size = new System.Drawing.Size(42, 20);
            this.label_RowMergeModeLimit.TabIndex = 242;
            this.label_RowMergeModeLimit.Text = "(0~3)";
            this.label_RowMergeModeLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RowMergeMode
            // 
            this.numericUpDown_RowMergeMode.Location = new System.Drawing.Point(117, 83);
            this.numericUpDown_RowMergeMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RowMergeMode.Name = "numericUpDown_RowMergeMode";
            this.numericUpDown_RowMergeMode.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_RowMergeMode.TabIndex = 241;
            this.numericUpDown_RowMergeMode.ValueChanged += new System.EventHandler(this.numericUpDown_RowMergeMode_ValueChanged);
            // 
            // label_RowMergeMode
            // 
            this.label_RowMergeMode.AutoEllipsis = true;
            this.label_RowMergeMode.Location = new System.Drawing.Point(7, 83);
            this.label_RowMergeMode.Name = "label_RowMergeMode";
            this.label_RowMergeMode.Size = new System.Drawing.Size(104, 20);
            this.label_RowMergeMode.TabIndex = 240;
            this.label_RowMergeMode.Text = "行合并模式";
            this.label_RowMergeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScanFour
            // 
            this.numericUpDown_StartScanFour.Location = new System.Drawing.Point(232, 53);
            this.numericUpDown_StartScanFour.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_StartScanFour.Name = "numericUpDown_StartScanFour";
            this.numericUpDown_StartScanFour.Size = new System.Drawing.Size(35, 21);
            this.numericUpDown_StartScanFour.TabIndex = 239;
            this.numericUpDown_StartScanFour.ValueChanged += new System.EventHandler(this.numericUpDown_StartScanFour_ValueChanged);
            // 
            // numericUpDown_StartColorFour
            // 
            this.numericUpDown_StartColorFour.Location = new System.Drawing.Point(232, 22);
            this.numericUpDown_StartColorFour.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_StartColorFour.Name = "numericUpDown_StartColorFour";
            this.numericUpDown_StartColorFour.Size = new System.Drawing.Size(35, 21);
            this.numericUpDown_StartColorFour.TabIndex = 238;
            this.numericUpDown_StartColorFour.ValueChanged += new System.EventHandler(this.numericUpDown_StartColorFour_ValueChanged);
            // 
            // label_StartScanLimit
            // 
            this.label_StartScanLimit.AutoEllipsis = true;
            this.label_StartScanLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_StartScanLimit.Location = new System.Drawing.Point(267, 53);
            this.label_StartScanLimit.Name = "label_StartScanLimit";
            this.label_StartScanLimit.Size = new System.Drawing.Size(50, 20);
            this.label_StartScanLimit.TabIndex = 237;
            this.label_StartScanLimit.Text = "(0~128)";
            this.label_StartScanLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScanThree
            // 
            this.numericUpDown_StartScanThree.Location = new System.Drawing.Point(190, 53);
            this.numericUpDown_StartScanThree.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_StartScanThree.Name = "numericUpDown_StartScanThree";
            this.numericUpDown_StartScanThree.Size = new System.Drawing.Size(35, 21);
            this.numericUpDown_StartScanThree.TabIndex = 236;
            this.numericUpDown_StartScanThree.ValueChanged += new System.EventHandler(this.numericUpDown_StartScanThree_ValueChanged);
            // 
            // numericUpDown_StartScanTwo
            // 
            this.numericUpDown_StartScanTwo.Location = new System.Drawing.Point(143, 53);
            this.numericUpDown_StartScanTwo.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_StartScanTwo.Name = "numericUpDown_StartScanTwo";
            this.numericUpDown_StartScanTwo.Size = new System.Drawing.Size(35, 21);
            this.numericUpDown_StartScanTwo.TabIndex = 235;
            this.numericUpDown_StartScanTwo.ValueChanged += new System.EventHandler(this.numericUpDown_StartScanTwo_ValueChanged);
            // 
            // numericUpDown_StartScanOne
            // 
            this.numericUpDown_StartScanOne.Location = new System.Drawing.Point(99, 53);
            this.numericUpDown_StartScanOne.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_StartScanOne.Name = "numericUpDown_StartScanOne";
            this.numericUpDown_StartScanOne.Size = new System.Drawing.Size(35, 21);
            this.numericUpDown_StartScanOne.TabIndex = 234;
            this.numericUpDown_StartScanOne.ValueChanged += new System.EventHandler(this.numericUpDown_StartScanOne_ValueChanged);
            // 
            // label_StartScan
            // 
            this.label_StartScan.AutoEllipsis = true;
            this.label_StartScan.Location = new System.Drawing.Point(7, 53);
            this.label_StartScan.Name = "label_StartScan";
            this.label_StartScan.Size = new System.Drawing.Size(87, 20);
            this.label_StartScan.TabIndex = 233;
            this.label_StartScan.Text = "起始扫描";
            this.label_StartScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StartColorLimit
            // 
            this.label_StartColorLimit.AutoEllipsis = true;
            this.label_StartColorLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_StartColorLimit.Location = new System.Drawing.Point(267, 22);
            this.label_StartColorLimit.Name = "label_StartColorLimit";
            this.label_StartColorLimit.Size = new System.Drawing.Size(45, 20);
            this.label_StartColorLimit.TabIndex = 232;
            this.label_StartColorLimit.Text = "(0~3)";
            this.label_StartColorLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartColorThree
            // 
            this.numericUpDown_StartColorThree.Location = new System.Drawing.Point(190, 22);
            this.numericUpDown_StartColorThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_StartColorThree.Name = "numericUpDown_StartColorThree";
            this.numericUpDown_StartColorThree.Size = new System.Drawing.Size(35, 21);
            this.numericUpDown_StartColorThree.TabIndex = 231;
            this.numericUpDown_StartColorThree.ValueChanged += new System.EventHandler(this.numericUpDown_StartColorThree_ValueChanged);
            // 
            // numericUpDown_StartColorTwo
            // 
            this.numericUpDown_StartColorTwo.Location = new System.Drawing.Point(143, 22);
            this.numericUpDown_StartColorTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_StartColorTwo.Name = "numericUpDown_StartColorTwo";
            this.numericUpDown_StartColorTwo.Size = new System.Drawing.Size(35, 21);
            this.numericUpDown_StartColorTwo.TabIndex = 230;
            this.numericUpDown_StartColorTwo.ValueChanged += new System.EventHandler(this.numericUpDown_StartColorTwo_ValueChanged);
            // 
            // numericUpDown_StartColorOne
            // 
            this.numericUpDown_StartColorOne.Location = new System.Drawing.Point(99, 22);
            this.numericUpDown_StartColorOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_StartColorOne.Name = "numericUpDown_StartColorOne";
            this.numericUpDown_StartColorOne.Size = new System.Drawing.Size(35, 21);
            this.numericUpDown_StartColorOne.TabIndex = 229;
            this.numericUpDown_StartColorOne.ValueChanged += new System.EventHandler(this.numericUpDown_StartColorOne_ValueChanged);
            // 
            // label_StartColor
            // 
            this.label_StartColor.AutoEllipsis = true;
            this.label_StartColor.Location = new System.Drawing.Point(7, 22);
            this.label_StartColor.Name = "label_StartColor";
            this.label_StartColor.Size = new System.Drawing.Size(87, 20);
            this.label_StartColor.TabIndex = 228;
            this.label_StartColor.Text = "起始颜色";
            this.label_StartColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RowJiangPing
            // 
            this.checkBox_RowJiangPing.AutoEllipsis = true;
            this.checkBox_RowJiangPing.Location = new System.Drawing.Point(7, 203);
            this.checkBox_RowJiangPing.Name = "checkBox_RowJiangPing";
            this.checkBox_RowJiangPing.Size = new System.Drawing.Size(302, 20);
            this.checkBox_RowJiangPing.TabIndex = 242;
            this.checkBox_RowJiangPing.Text = "行降频";
            this.checkBox_RowJiangPing.UseVisualStyleBackColor = true;
            this.checkBox_RowJiangPing.CheckedChanged += new System.EventHandler(this.checkBox_RowJiangPing_CheckedChanged);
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(619, 513);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 315;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // label_GrayBits
            // 
            this.label_GrayBits.AutoEllipsis = true;
            this.label_GrayBits.Location = new System.Drawing.Point(9, 145);
            this.label_GrayBits.Name = "label_GrayBits";
            this.label_GrayBits.Size = new System.Drawing.Size(84, 20);
            this.label_GrayBits.TabIndex = 371;
            this.label_GrayBits.Text = "伽马位数:";
            this.label_GrayBits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GrayBits.Visible = false;
            // 
            // textBox_GrayLevel
            // 
            this.textBox_GrayLevel.Enabled = false;
            this.textBox_GrayLevel.Location = new System.Drawing.Point(109, 144);
            this.textBox_GrayLevel.Name = "textBox_GrayLevel";
            this.textBox_GrayLevel.ReadOnly = true;
            this.textBox_GrayLevel.Size = new System.Drawing.Size(83, 21);
            this.textBox_GrayLevel.TabIndex = 372;
            this.textBox_GrayLevel.Visible = false;
            // 
            // UC_LSExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.tabControl_Extend);
            this.Name = "UC_LSExtend";
            this.Size = new System.Drawing.Size(729, 544);
            this.Load += new System.EventHandler(this.UC_LSExtend_Load);
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpThree)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redJumpFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redOpenTest)).EndInit();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GammaValue)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sysClkAndPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Frame)).EndInit();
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
            this.ResumeLayout(false);

        }

        #endregion
    }
}
