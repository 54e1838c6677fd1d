using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 扩展功能界面(LS9935功能)
    /// </summary>
    public partial class UC_LS9935Extend : UC_ChipExtendBase
    {
#if UC_LS9935EXTEND_COPY // repeats members that UC_LS9935Extend.cs holds fuller
        private Label label_ConpenSation;
        private TextBox textBox_Conpensate;
        private Label label_LineCharge9929;
        private NumericUpDown numericUpDown_LineCharge;
        private Label label_LineChargeval;
        private Label label_EliminateModle;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_EliminateModle;
        private CheckBox checkBox_32Port9929;
        private NumericUpDown numericUpDown_FirstLineBlue;
        private Label label_FirstLineRedL;
        private NumericUpDown numericUpDown_FirstLineRed;
        private NumericUpDown numericUpDown_FirstLineGreen;
        private GroupBox groupBox_Gain;
        private Label label_BGainUnit;
        private Label label_GGainUnit;
        private Label label_RGainUnit;
        /// <summary>
        /// The three gain text boxes start with the text "100", next to a % label.
        /// </summary>
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        /// <summary>
        /// LargeChange is 1 on all three gain scroll bars. Because of this, the largest value a
        /// user can reach by scrolling equals Maximum.
        /// </summary>
        private HScrollBar hScrollBar_RGain;
        private Nova.Control.CrystalButton crystalButton_Conpensate;
        private Nova.Control.CrystalButton crystalButton_LoadTestData;
        private NumericUpDown numericUpDown_FixValue;
        private Label label_FixValue;
        private NumericUpDown numericUpDown_ROScale;
        private Label label_ROScale;
        private GroupBox groupBox_RowConfig;
        private Label label_TotalNumberRange;
        private Nova.Control.CrystalButton crystalButton_LineClockPhaseDefual;
        private NumericUpDown numericUpDown_TotalNumber;
        private Label label_TotalNumber;
        private Label label_LineOutPutDalayLimit;
        private NumericUpDown numericUpDown_LineOutPutDalay;
        private Label label_LineOutPutDalay;
        private Label label_LineDutyCycleLimit;
        private Label label_LineDutyCycle;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_LineDutyCycle;
        private Label label_LineClockPhaseLimit;
        private NumericUpDown numericUpDown_LineClockPhase;
        private Label label_LineClockPhase;
        private Label label_RowMergeModeLimit;
        private NumericUpDown numericUpDown_RowMergeMode;
        private Label label_RowMergeMode;
        private NumericUpDown numericUpDown_StartScanFour;
        private NumericUpDown numericUpDown_StartColorFour;
        private Label label_StartScanLimit;
        private Label label_PreParaRange;
        /// <summary>
        /// DecimalPlaces is 2, but the increment is 0.1 because the decimal scale bits encode one
        /// decimal place. The range is 0..2.
        /// </summary>
        private NumericUpDown numericUpDown_PreParamValue;
        private CheckBox checkBox_PreSwitch;
        private Label label_3dRange;
        private NumericUpDown numericUpDown_3DParam;
        private Label label_3DParam;
        private NumericUpDown numericUpDown_StartScanThree;
        private NumericUpDown numericUpDown_StartScanTwo;
        private NumericUpDown numericUpDown_StartScanOne;
        private Label label_StartScan;
        private Label label_StartColorLimit;
        private NumericUpDown numericUpDown_StartColorThree;
        private NumericUpDown numericUpDown_StartColorTwo;
        private NumericUpDown numericUpDown_StartColorOne;
        private Label label_StartColor;
        private CheckBox checkBox_RowJiangPing;
        private NumericUpDown numericUpDown_ColUpVoltateOne;
        private NumericUpDown numericUpDown_ColUpVoltateTwo;
        private NumericUpDown numericUpDown_ColUpVoltateThree;
        private Label label__ColUpVoltateLimit;
        private Label label_ColEliminateUpPointLimit;
        private NumericUpDown numericUpDown_ColEliminateUpPointThree;
        private NumericUpDown numericUpDown_ColEliminateUpPointTwo;
        private NumericUpDown numericUpDown_ColEliminateUpPointOne;
        /// <summary>
        /// Val0, Val1 and Val2 share one ValueChanged handler, and each is limited to 0..3. The
        /// handler has to work out from the sender which box changed.
        /// </summary>
        private NumericUpDown numericUpDownVal2;
        private NumericUpDown numericUpDownVal1;
        private NumericUpDown numericUpDownVal0;
        /// <summary>
        /// This box, FixValue and the 3D parameter sit in groupBox1, which is hidden. Their
        /// ValueChanged handlers are still wired, so setting their values in code still raises
        /// those events.
        /// </summary>
        private NumericUpDown numericUpDown_ErrorBegin;
        private Label label_ErrorStartValue;
        private Label label_ErrorBegin;
        private Label label_PrePullParameterArange;
        private Label label_PrePullParameter;
        private CheckBox checkBox_PassThrough;
        /// <summary>
        /// The six jump boxes and the three compensation boxes all share
        /// textBox_redJumpTwo_Validating. Changing that handler changes validation for all nine
        /// fields.
        /// </summary>
        private TextBox textBox_redJumpTwo;
        private TextBox textBox_redJumpFour;
        private TextBox textBox_greenJumpTwo;
        private TextBox textBox_greenJumpFour;
        private TextBox textBox_blueJumpTwo;
        private TextBox textBox_blueJumpFour;
        /// <summary>
        /// This checkbox starts hidden, but its CheckedChanged handler is still wired.
        /// </summary>
        private CheckBox checkBox_backMode;
        private Label label_RedDataPhaseLimit;
        private NumericUpDown numericUpDown_RedDataPhase;
        /// <summary>
        /// Green data phase is limited to 0..1, while red data phase allows 0..3.
        /// </summary>
        private NumericUpDown numericUpDown_GreenDataPhase;
        private Label label_GreenDataPhase;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private GroupBox groupBox1;
        private TabControl tabControl_Extend;
        private TabPage tabPage_Common;
        private GroupBox groupBox_NormalSet;
        private Panel panel_GammaParan;
        private Label label_minGama;
        private TextBox textBox_minGama;
        private TextBox textBox_MaxGama;
        private Label label_MaxGama;
        private Label label_GammaStep;
        /// <summary>
        /// This field is a NumericUpDown despite its textBox_ name. It is limited to 1..9999 and
        /// starts at 1, so the gamma step can never be zero.
        /// </summary>
        private NumericUpDown textBox_GammaStep;
        private TextBox textBox_contrast;
        private Label label_contrast;
        /// <summary>
        /// This button, crystalButton_Conpensate and crystalButton_LineClockPhaseDefual all show
        /// the same default caption. Each one is wired to its own Click handler.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_DefaultGamma;
        private NumericUpDown numericUpDown_maxBrightValue;
        private CheckBox checkBox_GammaParameter;
        private Label label14;
        private ComboBox comboBox_GraySelect;
        private Label label_LowGrayFirstLine;
        private Label label_GrayIndex;
        private Label label_maxBrightValue;
        private ComboBox comboBox_LeakageTotal;
        private Label label_EliminateTheWordGhost;
        private Label label_LeakageTotal;
        private Label label_OpenTestGrade;
        private NumericUpDown numericUpDown_blueFirstLineLowGray;
        private Nova.Control.CrystalButton crystalButton_Test;
        private Label label_FirstLineGreySweepOffset;
        private Label label_OpenTestRange;
        private Label label_UnderEliminateGhosting;
        private NumericUpDown numericUpDown_blueOpenTest;
        private NumericUpDown numericUpDown_greenFirstLineLowGray;
        private CheckBox checkBox_OpenTestSwitch;
        private Label label_FirstCompsation;
        private NumericUpDown numericUpDown_redFirstLineLowGray;
        private Label label_GreyColorCompensation;
        private TabPage tabPage_Extend;
        private GroupBox groupBox_AnotherShadow;
        private Label label_ColUpDriveLimit;
        private NumericUpDown numericUpDown_ColUpDriveThree;
        private NumericUpDown numericUpDown_ColUpDriveTwo;
        private NumericUpDown numericUpDown_ColUpDriveOne;
        private Label label_ColUpDrive;
        private Label label15;
        private NumericUpDown numericUpDown_ModePinControlThree;
        private NumericUpDown numericUpDown_ModePinControlTwo;
        private NumericUpDown numericUpDown_ModePinControlOne;
        private Label label_ModePinControl;
        private Label label_CourrentThresholdVoltageLimit;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        private Label label_CourrentThresholdVoltage;
        private NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        private GroupBox groupBox_AnotherConfig;
        private CheckBox checkBox_LowPower;
        private CheckBox checkBox_HighFrequence;
        /// <summary>
        /// The designer adds no items to this box or to comboBox_highNumber. SelectedIndex
        /// therefore stays -1 until items are added, and as DropDownList boxes they cannot take
        /// free text.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_StartRefresh;
        private Nova.Control.ComboBoxWithTooltip comboBox_highNumber;
        private Label label_highNumber;
        private Label label_Hz;
        private Label label_StartRefresh;
        private TextBox textBox_sysClkAndPhase;
        private Label label_sysClkAndPhase;
        private Label label_MHz;
        private Label label_RedDataPhaseLimit1;
        private Label label_ROScaleRange;
        private Label label3;
        private Label label_presentGain;
        private NumericUpDown numericUpDown_bluePersentGain;
        private TextBox textBox_blueCompsention;
        private NumericUpDown numericUpDown_greenPersentGain;
        private TextBox textBox_redCompsention;
        /// <summary>
        /// The RGB, BGR, RBG, GRB, GBR, BRG order is the same here and in the leakage and gray
        /// combos. Reordering it changes which index each order has.
        /// </summary>
        private ComboBox comboBox_RGBSort;
        private Label label_RGBSort;
        private NumericUpDown numericUpDown_redPersentGain;
        private Label label_Frequence;
        private TextBox textBox_Frame;
        private Label label_Frame;
        private CheckBox checkBox_IsNewPcbVersion;
        private Label label_lowGrayOffsetCompsentionRange;
        private Label label_LowAshColorCastCompensation;
        private TextBox textBox_greenCompsention;
        private Label label_MidGrayCompsention;
        private Label label_HighGrayRange;
        private Label label_LowGrayRange;
#endif




        /// <summary>
        /// Builds the control tree. Every NumericUpDown is wrapped in BeginInit/EndInit and every
        /// container in SuspendLayout/ResumeLayout, so Minimum, Maximum and Value are applied
        /// together and layout runs once. AutoScaleMode is None, so all positions are fixed pixels
        /// and do not scale with system DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ConpenSation = new System.Windows.Forms.Label();
            this.textBox_Conpensate = new System.Windows.Forms.TextBox();
            this.label_LineCharge9929 = new System.Windows.Forms.Label();
            this.numericUpDown_LineCharge = new System.Windows.Forms.NumericUpDown();
            this.label_LineChargeval = new System.Windows.Forms.Label();
            this.label_EliminateModle = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_EliminateModle = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_32Port9929 = new System.Windows.Forms.CheckBox();
            this.numericUpDown_FirstLineBlue = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLineRedL = new System.Windows.Forms.Label();
            this.numericUpDown_FirstLineRed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineGreen = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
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
            this.crystalButton_LoadTestData = new Nova.Control.CrystalButton();
            this.numericUpDown_FixValue = new System.Windows.Forms.NumericUpDown();
            this.label_FixValue = new System.Windows.Forms.Label();
            this.numericUpDown_ROScale = new System.Windows.Forms.NumericUpDown();
            this.label_ROScale = new System.Windows.Forms.Label();
            this.groupBox_RowConfig = new System.Windows.Forms.GroupBox();
            this.label_TotalNumberRange = new System.Windows.Forms.Label();
            this.crystalButton_LineClockPhaseDefual = new Nova.Control.CrystalButton();
            this.numericUpDown_TotalNumber = new System.Windows.Forms.NumericUpDown();
            this.label_TotalNumber = new System.Windows.Forms.Label();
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
            this.label_PreParaRange = new System.Windows.Forms.Label();
            this.numericUpDown_PreParamValue = new System.Windows.Forms.NumericUpDown();
            this.checkBox_PreSwitch = new System.Windows.Forms.CheckBox();
            this.label_3dRange = new System.Windows.Forms.Label();
            this.numericUpDown_3DParam = new System.Windows.Forms.NumericUpDown();
            this.label_3DParam = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpVoltateOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpVoltateTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpVoltateThree = new System.Windows.Forms.NumericUpDown();
            this.label__ColUpVoltateLimit = new System.Windows.Forms.Label();
            this.label_ColEliminateUpPointLimit = new System.Windows.Forms.Label();
            this.numericUpDown_ColEliminateUpPointThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColEliminateUpPointTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColEliminateUpPointOne = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVal0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ErrorBegin = new System.Windows.Forms.NumericUpDown();
            this.checkBox_PassThrough = new System.Windows.Forms.CheckBox();
            this.textBox_redJumpTwo = new System.Windows.Forms.TextBox();
            this.textBox_redJumpFour = new System.Windows.Forms.TextBox();
            this.textBox_greenJumpTwo = new System.Windows.Forms.TextBox();
            this.textBox_greenJumpFour = new System.Windows.Forms.TextBox();
            this.textBox_blueJumpTwo = new System.Windows.Forms.TextBox();
            this.textBox_blueJumpFour = new System.Windows.Forms.TextBox();
            this.checkBox_backMode = new System.Windows.Forms.CheckBox();
            this.label_RedDataPhaseLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RedDataPhase = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GreenDataPhase = new System.Windows.Forms.NumericUpDown();
            this.label_GreenDataPhase = new System.Windows.Forms.Label();
            this.crystalButton_Conpensate = new Nova.Control.CrystalButton();
            this.tabControl_Extend = new System.Windows.Forms.TabControl();
            this.tabPage_Common = new System.Windows.Forms.TabPage();
            this.groupBox_NormalSet = new System.Windows.Forms.GroupBox();
            this.panel_GammaParan = new System.Windows.Forms.Panel();
            this.label_minGama = new System.Windows.Forms.Label();
            this.textBox_minGama = new System.Windows.Forms.TextBox();
            this.textBox_MaxGama = new System.Windows.Forms.TextBox();
            this.label_MaxGama = new System.Windows.Forms.Label();
            this.label_GammaStep = new System.Windows.Forms.Label();
            this.textBox_GammaStep = new System.Windows.Forms.NumericUpDown();
            this.textBox_contrast = new System.Windows.Forms.TextBox();
            this.label_contrast = new System.Windows.Forms.Label();
            this.crystalButton_DefaultGamma = new Nova.Control.CrystalButton();
            this.numericUpDown_maxBrightValue = new System.Windows.Forms.NumericUpDown();
            this.checkBox_GammaParameter = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_GraySelect = new System.Windows.Forms.ComboBox();
            this.label_LowGrayFirstLine = new System.Windows.Forms.Label();
            this.label_GrayIndex = new System.Windows.Forms.Label();
            this.label_maxBrightValue = new System.Windows.Forms.Label();
            this.comboBox_LeakageTotal = new System.Windows.Forms.ComboBox();
            this.label_EliminateTheWordGhost = new System.Windows.Forms.Label();
            this.label_LeakageTotal = new System.Windows.Forms.Label();
            this.label_OpenTestGrade = new System.Windows.Forms.Label();
            this.numericUpDown_blueFirstLineLowGray = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Test = new Nova.Control.CrystalButton();
            this.label_FirstLineGreySweepOffset = new System.Windows.Forms.Label();
            this.label_OpenTestRange = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.numericUpDown_blueOpenTest = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_greenFirstLineLowGray = new System.Windows.Forms.NumericUpDown();
            this.checkBox_OpenTestSwitch = new System.Windows.Forms.CheckBox();
            this.label_FirstCompsation = new System.Windows.Forms.Label();
            this.numericUpDown_redFirstLineLowGray = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayOffsetCompsentionRange = new System.Windows.Forms.Label();
            this.label_GreyColorCompensation = new System.Windows.Forms.Label();
            this.tabPage_Extend = new System.Windows.Forms.TabPage();
            this.groupBox_AnotherShadow = new System.Windows.Forms.GroupBox();
            this.label_ColUpDriveLimit = new System.Windows.Forms.Label();
            this.numericUpDown_ColUpDriveThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ColUpDriveOne = new System.Windows.Forms.NumericUpDown();
            this.label_ColUpDrive = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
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
            this.checkBox_LowPower = new System.Windows.Forms.CheckBox();
            this.checkBox_HighFrequence = new System.Windows.Forms.CheckBox();
            this.label_HighGrayRange = new System.Windows.Forms.Label();
            this.comboBox_StartRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_highNumber = new Nova.Control.ComboBoxWithTooltip();
            this.label_highNumber = new System.Windows.Forms.Label();
            this.label_Hz = new System.Windows.Forms.Label();
            this.label_StartRefresh = new System.Windows.Forms.Label();
            this.textBox_sysClkAndPhase = new System.Windows.Forms.TextBox();
            this.label_LowGrayRange = new System.Windows.Forms.Label();
            this.label_sysClkAndPhase = new System.Windows.Forms.Label();
            this.label_MHz = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            this.label_MidGrayCompsention = new System.Windows.Forms.Label();
            this.label_RedDataPhaseLimit1 = new System.Windows.Forms.Label();
            this.label_ROScaleRange = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_greenCompsention = new System.Windows.Forms.TextBox();
            this.label_presentGain = new System.Windows.Forms.Label();
            this.numericUpDown_bluePersentGain = new System.Windows.Forms.NumericUpDown();
            this.textBox_blueCompsention = new System.Windows.Forms.TextBox();
            this.numericUpDown_greenPersentGain = new System.Windows.Forms.NumericUpDown();
            this.textBox_redCompsention = new System.Windows.Forms.TextBox();
            this.comboBox_RGBSort = new System.Windows.Forms.ComboBox();
            this.label_RGBSort = new System.Windows.Forms.Label();
            this.numericUpDown_redPersentGain = new System.Windows.Forms.NumericUpDown();
            this.label_Frequence = new System.Windows.Forms.Label();
            this.textBox_Frame = new System.Windows.Forms.TextBox();
            this.label_Frame = new System.Windows.Forms.Label();
            this.checkBox_IsNewPcbVersion = new System.Windows.Forms.CheckBox();
            this.label_PrePullParameterArange = new System.Windows.Forms.Label();
            this.label_PrePullParameter = new System.Windows.Forms.Label();
            this.label_ErrorBegin = new System.Windows.Forms.Label();
            this.label_ErrorStartValue = new System.Windows.Forms.Label();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).BeginInit();
            this.groupBox_Gain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).BeginInit();
            this.groupBox_RowConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreParamValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrorBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedDataPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenDataPhase)).BeginInit();
            this.tabControl_Extend.SuspendLayout();
            this.tabPage_Common.SuspendLayout();
            this.groupBox_NormalSet.SuspendLayout();
            this.panel_GammaParan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstLineLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstLineLowGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstLineLowGray)).BeginInit();
            this.tabPage_Extend.SuspendLayout();
            this.groupBox_AnotherShadow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).BeginInit();
            this.groupBox_AnotherConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.AutoEllipsis = true;
            this.label_ConpenSation.Location = new System.Drawing.Point(12, 278);
            this.label_ConpenSation.Name = "label_ConpenSation";
            this.label_ConpenSation.Size = new System.Drawing.Size(77, 18);
            this.label_ConpenSation.TabIndex = 119;
            this.label_ConpenSation.Text = "补偿";
            this.label_ConpenSation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Conpensate
            // 
            this.textBox_Conpensate.Location = new System.Drawing.Point(124, 279);
            this.textBox_Conpensate.Name = "textBox_Conpensate";
            this.textBox_Conpensate.Size = new System.Drawing.Size(76, 21);
            this.textBox_Conpensate.TabIndex = 120;
            this.textBox_Conpensate.TextChanged += new System.EventHandler(this.textBox_Conpensate_TextChanged);
            this.textBox_Conpensate.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Conpensate_Validating);
            // 
            // label_LineCharge9929
            // 
            this.label_LineCharge9929.AutoEllipsis = true;
            this.label_LineCharge9929.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineCharge9929.Location = new System.Drawing.Point(186, 50);
            this.label_LineCharge9929.Name = "label_LineCharge9929";
            this.label_LineCharge9929.Size = new System.Drawing.Size(55, 20);
            this.label_LineCharge9929.TabIndex = 135;
            this.label_LineCharge9929.Text = "(0~7)";
            this.label_LineCharge9929.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineCharge
            // 
            this.numericUpDown_LineCharge.Location = new System.Drawing.Point(94, 50);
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
            this.label_LineChargeval.Location = new System.Drawing.Point(7, 51);
            this.label_LineChargeval.Name = "label_LineChargeval";
            this.label_LineChargeval.Size = new System.Drawing.Size(78, 18);
            this.label_LineChargeval.TabIndex = 133;
            this.label_LineChargeval.Text = "列消影时间";
            this.label_LineChargeval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EliminateModle
            // 
            this.label_EliminateModle.Location = new System.Drawing.Point(6, 24);
            this.label_EliminateModle.Name = "label_EliminateModle";
            this.label_EliminateModle.Size = new System.Drawing.Size(74, 18);
            this.label_EliminateModle.TabIndex = 185;
            this.label_EliminateModle.Text = "列消影模式";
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
            this.comboBoxWithTooltip_EliminateModle.Location = new System.Drawing.Point(94, 24);
            this.comboBoxWithTooltip_EliminateModle.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_EliminateModle.Name = "comboBoxWithTooltip_EliminateModle";
            this.comboBoxWithTooltip_EliminateModle.Size = new System.Drawing.Size(76, 20);
            this.comboBoxWithTooltip_EliminateModle.TabIndex = 186;
            this.comboBoxWithTooltip_EliminateModle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged);
            // 
            // checkBox_32Port9929
            // 
            this.checkBox_32Port9929.Location = new System.Drawing.Point(14, 435);
            this.checkBox_32Port9929.Name = "checkBox_32Port9929";
            this.checkBox_32Port9929.Size = new System.Drawing.Size(89, 18);
            this.checkBox_32Port9929.TabIndex = 187;
            this.checkBox_32Port9929.Text = "32端口扩展";
            this.checkBox_32Port9929.UseVisualStyleBackColor = true;
            this.checkBox_32Port9929.CheckedChanged += new System.EventHandler(this.checkBox_32Port_CheckedChanged);
            // 
            // numericUpDown_FirstLineBlue
            // 
            this.numericUpDown_FirstLineBlue.Location = new System.Drawing.Point(239, 20);
            this.numericUpDown_FirstLineBlue.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_FirstLineBlue.Name = "numericUpDown_FirstLineBlue";
            this.numericUpDown_FirstLineBlue.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_FirstLineBlue.TabIndex = 189;
            this.numericUpDown_FirstLineBlue.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineBlue_ValueChanged);
            // 
            // label_FirstLineRedL
            // 
            this.label_FirstLineRedL.AutoEllipsis = true;
            this.label_FirstLineRedL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FirstLineRedL.Location = new System.Drawing.Point(288, 20);
            this.label_FirstLineRedL.Name = "label_FirstLineRedL";
            this.label_FirstLineRedL.Size = new System.Drawing.Size(41, 20);
            this.label_FirstLineRedL.TabIndex = 206;
            this.label_FirstLineRedL.Text = "(0~15)";
            this.label_FirstLineRedL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FirstLineRed
            // 
            this.numericUpDown_FirstLineRed.Location = new System.Drawing.Point(135, 20);
            this.numericUpDown_FirstLineRed.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_FirstLineRed.Name = "numericUpDown_FirstLineRed";
            this.numericUpDown_FirstLineRed.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_FirstLineRed.TabIndex = 205;
            this.numericUpDown_FirstLineRed.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineRed_ValueChanged);
            // 
            // numericUpDown_FirstLineGreen
            // 
            this.numericUpDown_FirstLineGreen.Location = new System.Drawing.Point(185, 20);
            this.numericUpDown_FirstLineGreen.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_FirstLineGreen.Name = "numericUpDown_FirstLineGreen";
            this.numericUpDown_FirstLineGreen.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_FirstLineGreen.TabIndex = 208;
            this.numericUpDown_FirstLineGreen.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLineGreen_ValueChanged);
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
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
            this.groupBox_Gain.Location = new System.Drawing.Point(8, 356);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(678, 113);
            this.groupBox_Gain.TabIndex = 211;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(658, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(658, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(658, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(608, 78);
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
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(607, 49);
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
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(608, 21);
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
            this.hScrollBar_BGain.Size = new System.Drawing.Size(564, 20);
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
            this.hScrollBar_GGain.Size = new System.Drawing.Size(564, 20);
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
            this.hScrollBar_RGain.Size = new System.Drawing.Size(565, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // crystalButton_LoadTestData
            // 
            this.crystalButton_LoadTestData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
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
            this.crystalButton_LoadTestData.Location = new System.Drawing.Point(286, 428);
            this.crystalButton_LoadTestData.Name = "crystalButton_LoadTestData";
            this.crystalButton_LoadTestData.Size = new System.Drawing.Size(68, 25);
            this.crystalButton_LoadTestData.TabIndex = 213;
            this.crystalButton_LoadTestData.Text = "Load Data";
            this.crystalButton_LoadTestData.Transparency = 50;
            this.crystalButton_LoadTestData.UseVisualStyleBackColor = false;
            this.crystalButton_LoadTestData.Click += new System.EventHandler(this.crystalButton_LoadTestData_Click);
            // 
            // numericUpDown_FixValue
            // 
            this.numericUpDown_FixValue.Location = new System.Drawing.Point(87, 71);
            this.numericUpDown_FixValue.Name = "numericUpDown_FixValue";
            this.numericUpDown_FixValue.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_FixValue.TabIndex = 215;
            this.numericUpDown_FixValue.ValueChanged += new System.EventHandler(this.numericUpDown_FixValue_ValueChanged);
            // 
            // label_FixValue
            // 
            this.label_FixValue.AutoEllipsis = true;
            this.label_FixValue.Location = new System.Drawing.Point(5, 70);
            this.label_FixValue.Name = "label_FixValue";
            this.label_FixValue.Size = new System.Drawing.Size(77, 23);
            this.label_FixValue.TabIndex = 214;
            this.label_FixValue.Text = "修正值";
            this.label_FixValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ROScale
            // 
            this.numericUpDown_ROScale.Location = new System.Drawing.Point(124, 24);
            this.numericUpDown_ROScale.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_ROScale.Name = "numericUpDown_ROScale";
            this.numericUpDown_ROScale.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ROScale.TabIndex = 217;
            this.numericUpDown_ROScale.ValueChanged += new System.EventHandler(this.numericUpDown_ROScale_ValueChanged);
            // 
            // label_ROScale
            // 
            this.label_ROScale.AutoEllipsis = true;
            this.label_ROScale.Location = new System.Drawing.Point(12, 26);
            this.label_ROScale.Name = "label_ROScale";
            this.label_ROScale.Size = new System.Drawing.Size(77, 19);
            this.label_ROScale.TabIndex = 216;
            this.label_ROScale.Text = "小脉宽增益";
            this.label_ROScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_RowConfig
            // 
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumberRange);
            this.groupBox_RowConfig.Controls.Add(this.crystalButton_LineClockPhaseDefual);
            this.groupBox_RowConfig.Controls.Add(this.numericUpDown_TotalNumber);
            this.groupBox_RowConfig.Controls.Add(this.label_TotalNumber);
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
            this.groupBox_RowConfig.Location = new System.Drawing.Point(6, 215);
            this.groupBox_RowConfig.Name = "groupBox_RowConfig";
            this.groupBox_RowConfig.Size = new System.Drawing.Size(318, 256);
            this.groupBox_RowConfig.TabIndex = 218;
            this.groupBox_RowConfig.TabStop = false;
            this.groupBox_RowConfig.Text = "其他行配置";
            // 
            // label_TotalNumberRange
            // 
            this.label_TotalNumberRange.AutoEllipsis = true;
            this.label_TotalNumberRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_TotalNumberRange.Location = new System.Drawing.Point(156, 182);
            this.label_TotalNumberRange.Name = "label_TotalNumberRange";
            this.label_TotalNumberRange.Size = new System.Drawing.Size(54, 20);
            this.label_TotalNumberRange.TabIndex = 314;
            this.label_TotalNumberRange.Text = "(0~3)";
            this.label_TotalNumberRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_LineClockPhaseDefual.Location = new System.Drawing.Point(197, 120);
            this.crystalButton_LineClockPhaseDefual.Name = "crystalButton_LineClockPhaseDefual";
            this.crystalButton_LineClockPhaseDefual.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_LineClockPhaseDefual.TabIndex = 312;
            this.crystalButton_LineClockPhaseDefual.Text = "默认";
            this.crystalButton_LineClockPhaseDefual.Transparency = 50;
            this.crystalButton_LineClockPhaseDefual.UseVisualStyleBackColor = false;
            this.crystalButton_LineClockPhaseDefual.Click += new System.EventHandler(this.crystalButton_LineClockPhaseDefual_Click);
            // 
            // numericUpDown_TotalNumber
            // 
            this.numericUpDown_TotalNumber.Location = new System.Drawing.Point(98, 181);
            this.numericUpDown_TotalNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_TotalNumber.Name = "numericUpDown_TotalNumber";
            this.numericUpDown_TotalNumber.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_TotalNumber.TabIndex = 264;
            this.numericUpDown_TotalNumber.ValueChanged += new System.EventHandler(this.numericUpDown_TotalNumber_ValueChanged);
            // 
            // label_TotalNumber
            // 
            this.label_TotalNumber.AutoEllipsis = true;
            this.label_TotalNumber.Location = new System.Drawing.Point(7, 182);
            this.label_TotalNumber.Name = "label_TotalNumber";
            this.label_TotalNumber.Size = new System.Drawing.Size(78, 20);
            this.label_TotalNumber.TabIndex = 263;
            this.label_TotalNumber.Text = "总行数：";
            this.label_TotalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_TotalNumber.TextChanged += new System.EventHandler(this.label_TotalNumber_TextChanged);
            // 
            // label_LineOutPutDalayLimit
            // 
            this.label_LineOutPutDalayLimit.AutoEllipsis = true;
            this.label_LineOutPutDalayLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineOutPutDalayLimit.Location = new System.Drawing.Point(151, 213);
            this.label_LineOutPutDalayLimit.Name = "label_LineOutPutDalayLimit";
            this.label_LineOutPutDalayLimit.Size = new System.Drawing.Size(42, 20);
            this.label_LineOutPutDalayLimit.TabIndex = 262;
            this.label_LineOutPutDalayLimit.Text = "(0~3)";
            this.label_LineOutPutDalayLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineOutPutDalay
            // 
            this.numericUpDown_LineOutPutDalay.Location = new System.Drawing.Point(98, 212);
            this.numericUpDown_LineOutPutDalay.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_LineOutPutDalay.Name = "numericUpDown_LineOutPutDalay";
            this.numericUpDown_LineOutPutDalay.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LineOutPutDalay.TabIndex = 261;
            this.numericUpDown_LineOutPutDalay.ValueChanged += new System.EventHandler(this.numericUpDown_LineOutPutDalay_ValueChanged);
            // 
            // label_LineOutPutDalay
            // 
            this.label_LineOutPutDalay.AutoEllipsis = true;
            this.label_LineOutPutDalay.Location = new System.Drawing.Point(6, 212);
            this.label_LineOutPutDalay.Name = "label_LineOutPutDalay";
            this.label_LineOutPutDalay.Size = new System.Drawing.Size(78, 20);
            this.label_LineOutPutDalay.TabIndex = 260;
            this.label_LineOutPutDalay.Text = "行输出延时";
            this.label_LineOutPutDalay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineDutyCycleLimit
            // 
            this.label_LineDutyCycleLimit.AutoEllipsis = true;
            this.label_LineDutyCycleLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineDutyCycleLimit.Location = new System.Drawing.Point(152, 151);
            this.label_LineDutyCycleLimit.Name = "label_LineDutyCycleLimit";
            this.label_LineDutyCycleLimit.Size = new System.Drawing.Size(20, 20);
            this.label_LineDutyCycleLimit.TabIndex = 259;
            this.label_LineDutyCycleLimit.Text = "%";
            this.label_LineDutyCycleLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineDutyCycle
            // 
            this.label_LineDutyCycle.Location = new System.Drawing.Point(6, 152);
            this.label_LineDutyCycle.Name = "label_LineDutyCycle";
            this.label_LineDutyCycle.Size = new System.Drawing.Size(65, 19);
            this.label_LineDutyCycle.TabIndex = 257;
            this.label_LineDutyCycle.Text = "行占空比";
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
            this.comboBoxWithTooltip_LineDutyCycle.Location = new System.Drawing.Point(98, 151);
            this.comboBoxWithTooltip_LineDutyCycle.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_LineDutyCycle.Name = "comboBoxWithTooltip_LineDutyCycle";
            this.comboBoxWithTooltip_LineDutyCycle.Size = new System.Drawing.Size(52, 20);
            this.comboBoxWithTooltip_LineDutyCycle.TabIndex = 258;
            this.comboBoxWithTooltip_LineDutyCycle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged);
            // 
            // label_LineClockPhaseLimit
            // 
            this.label_LineClockPhaseLimit.AutoEllipsis = true;
            this.label_LineClockPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineClockPhaseLimit.Location = new System.Drawing.Point(152, 120);
            this.label_LineClockPhaseLimit.Name = "label_LineClockPhaseLimit";
            this.label_LineClockPhaseLimit.Size = new System.Drawing.Size(42, 20);
            this.label_LineClockPhaseLimit.TabIndex = 256;
            this.label_LineClockPhaseLimit.Text = "(0~63)";
            this.label_LineClockPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineClockPhase
            // 
            this.numericUpDown_LineClockPhase.Location = new System.Drawing.Point(98, 120);
            this.numericUpDown_LineClockPhase.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numericUpDown_LineClockPhase.Name = "numericUpDown_LineClockPhase";
            this.numericUpDown_LineClockPhase.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LineClockPhase.TabIndex = 255;
            this.numericUpDown_LineClockPhase.ValueChanged += new System.EventHandler(this.numericUpDown_LineClockPhase_ValueChanged);
            // 
            // label_LineClockPhase
            // 
            this.label_LineClockPhase.AutoEllipsis = true;
            this.label_LineClockPhase.Location = new System.Drawing.Point(6, 120);
            this.label_LineClockPhase.Name = "label_LineClockPhase";
            this.label_LineClockPhase.Size = new System.Drawing.Size(78, 20);
            this.label_LineClockPhase.TabIndex = 254;
            this.label_LineClockPhase.Text = "行时钟相位";
            this.label_LineClockPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowMergeModeLimit
            // 
            this.label_RowMergeModeLimit.AutoEllipsis = true;
            this.label_RowMergeModeLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowMergeModeLimit.Location = new System.Drawing.Point(152, 90);
            this.label_RowMergeModeLimit.Name = "label_RowMergeModeLimit";
            this.label_RowMergeModeLimit.Size = new System.Drawing.Size(42, 20);
            this.label_RowMergeModeLimit.TabIndex = 242;
            this.label_RowMergeModeLimit.Text = "(0~3)";
            this.label_RowMergeModeLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RowMergeMode
            // 
            this.numericUpDown_RowMergeMode.Location = new System.Drawing.Point(98, 90);
            this.numericUpDown_RowMergeMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RowMergeMode.Name = "numericUpDown_RowMergeMode";
            this.numericUpDown_RowMergeMode.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowMergeMode.TabIndex = 241;
            this.numericUpDown_RowMergeMode.ValueChanged += new System.EventHandler(this.numericUpDown_RowMergeMode_ValueChanged);
            // 
            // label_RowMergeMode
            // 
            this.label_RowMergeMode.AutoEllipsis = true;
            this.label_RowMergeMode.Location = new System.Drawing.Point(6, 90);
            this.label_RowMergeMode.Name = "label_RowMergeMode";
            this.label_RowMergeMode.Size = new System.Drawing.Size(78, 20);
            this.label_RowMergeMode.TabIndex = 240;
            this.label_RowMergeMode.Text = "行合并模式";
            this.label_RowMergeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScanFour
            // 
            this.numericUpDown_StartScanFour.Location = new System.Drawing.Point(232, 61);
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
            this.numericUpDown_StartColorFour.Location = new System.Drawing.Point(232, 31);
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
            this.label_StartScanLimit.Location = new System.Drawing.Point(267, 61);
            this.label_StartScanLimit.Name = "label_StartScanLimit";
            this.label_StartScanLimit.Size = new System.Drawing.Size(50, 20);
            this.label_StartScanLimit.TabIndex = 237;
            this.label_StartScanLimit.Text = "(0~128)";
            this.label_StartScanLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScanThree
            // 
            this.numericUpDown_StartScanThree.Location = new System.Drawing.Point(190, 61);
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
            this.numericUpDown_StartScanTwo.Location = new System.Drawing.Point(143, 61);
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
            this.numericUpDown_StartScanOne.Location = new System.Drawing.Point(98, 61);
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
            this.label_StartScan.Location = new System.Drawing.Point(6, 61);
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
            this.label_StartColorLimit.Location = new System.Drawing.Point(267, 31);
            this.label_StartColorLimit.Name = "label_StartColorLimit";
            this.label_StartColorLimit.Size = new System.Drawing.Size(50, 20);
            this.label_StartColorLimit.TabIndex = 232;
            this.label_StartColorLimit.Text = "(0~3)";
            this.label_StartColorLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartColorThree
            // 
            this.numericUpDown_StartColorThree.Location = new System.Drawing.Point(190, 31);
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
            this.numericUpDown_StartColorTwo.Location = new System.Drawing.Point(143, 31);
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
            this.numericUpDown_StartColorOne.Location = new System.Drawing.Point(98, 31);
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
            this.label_StartColor.Location = new System.Drawing.Point(6, 31);
            this.label_StartColor.Name = "label_StartColor";
            this.label_StartColor.Size = new System.Drawing.Size(87, 20);
            this.label_StartColor.TabIndex = 228;
            this.label_StartColor.Text = "起始颜色";
            this.label_StartColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_RowJiangPing
            // 
            this.checkBox_RowJiangPing.AutoEllipsis = true;
            this.checkBox_RowJiangPing.Location = new System.Drawing.Point(214, 214);
            this.checkBox_RowJiangPing.Name = "checkBox_RowJiangPing";
            this.checkBox_RowJiangPing.Size = new System.Drawing.Size(73, 21);
            this.checkBox_RowJiangPing.TabIndex = 242;
            this.checkBox_RowJiangPing.Text = "行降频";
            this.checkBox_RowJiangPing.UseVisualStyleBackColor = true;
            this.checkBox_RowJiangPing.CheckedChanged += new System.EventHandler(this.checkBox_RowJiangPing_CheckedChanged);
            // 
            // label_PreParaRange
            // 
            this.label_PreParaRange.AutoEllipsis = true;
            this.label_PreParaRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_PreParaRange.Location = new System.Drawing.Point(191, 372);
            this.label_PreParaRange.Name = "label_PreParaRange";
            this.label_PreParaRange.Size = new System.Drawing.Size(74, 20);
            this.label_PreParaRange.TabIndex = 315;
            this.label_PreParaRange.Text = "(0.0~2.0)";
            this.label_PreParaRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_PreParamValue
            // 
            this.numericUpDown_PreParamValue.DecimalPlaces = 2;
            this.numericUpDown_PreParamValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_PreParamValue.Location = new System.Drawing.Point(128, 371);
            this.numericUpDown_PreParamValue.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_PreParamValue.Name = "numericUpDown_PreParamValue";
            this.numericUpDown_PreParamValue.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_PreParamValue.TabIndex = 314;
            this.numericUpDown_PreParamValue.ValueChanged += new System.EventHandler(this.numericUpDown_PreParamValue_ValueChanged);
            // 
            // checkBox_PreSwitch
            // 
            this.checkBox_PreSwitch.AutoEllipsis = true;
            this.checkBox_PreSwitch.Location = new System.Drawing.Point(14, 371);
            this.checkBox_PreSwitch.Name = "checkBox_PreSwitch";
            this.checkBox_PreSwitch.Size = new System.Drawing.Size(73, 21);
            this.checkBox_PreSwitch.TabIndex = 313;
            this.checkBox_PreSwitch.Text = "预拉开关";
            this.checkBox_PreSwitch.UseVisualStyleBackColor = true;
            this.checkBox_PreSwitch.CheckedChanged += new System.EventHandler(this.checkBox_PreSwitch_CheckedChanged);
            // 
            // label_3dRange
            // 
            this.label_3dRange.AutoEllipsis = true;
            this.label_3dRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_3dRange.Location = new System.Drawing.Point(188, 20);
            this.label_3dRange.Name = "label_3dRange";
            this.label_3dRange.Size = new System.Drawing.Size(54, 20);
            this.label_3dRange.TabIndex = 340;
            this.label_3dRange.Text = "(0~4559)";
            this.label_3dRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_3dRange.Visible = false;
            // 
            // numericUpDown_3DParam
            // 
            this.numericUpDown_3DParam.Location = new System.Drawing.Point(88, 20);
            this.numericUpDown_3DParam.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_3DParam.Name = "numericUpDown_3DParam";
            this.numericUpDown_3DParam.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_3DParam.TabIndex = 339;
            this.numericUpDown_3DParam.Visible = false;
            this.numericUpDown_3DParam.ValueChanged += new System.EventHandler(this.numericUpDown_3DParam_ValueChanged);
            // 
            // label_3DParam
            // 
            this.label_3DParam.AutoEllipsis = true;
            this.label_3DParam.Location = new System.Drawing.Point(5, 20);
            this.label_3DParam.Name = "label_3DParam";
            this.label_3DParam.Size = new System.Drawing.Size(77, 20);
            this.label_3DParam.TabIndex = 338;
            this.label_3DParam.Text = "3D参数";
            this.label_3DParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_3DParam.Visible = false;
            // 
            // numericUpDown_ColUpVoltateOne
            // 
            this.numericUpDown_ColUpVoltateOne.Location = new System.Drawing.Point(135, 86);
            this.numericUpDown_ColUpVoltateOne.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_ColUpVoltateOne.Name = "numericUpDown_ColUpVoltateOne";
            this.numericUpDown_ColUpVoltateOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ColUpVoltateOne.TabIndex = 224;
            this.numericUpDown_ColUpVoltateOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpVoltateOne_ValueChanged);
            // 
            // numericUpDown_ColUpVoltateTwo
            // 
            this.numericUpDown_ColUpVoltateTwo.Location = new System.Drawing.Point(185, 86);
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
            // numericUpDown_ColUpVoltateThree
            // 
            this.numericUpDown_ColUpVoltateThree.Location = new System.Drawing.Point(239, 87);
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
            // label__ColUpVoltateLimit
            // 
            this.label__ColUpVoltateLimit.AutoEllipsis = true;
            this.label__ColUpVoltateLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label__ColUpVoltateLimit.Location = new System.Drawing.Point(288, 86);
            this.label__ColUpVoltateLimit.Name = "label__ColUpVoltateLimit";
            this.label__ColUpVoltateLimit.Size = new System.Drawing.Size(42, 20);
            this.label__ColUpVoltateLimit.TabIndex = 227;
            this.label__ColUpVoltateLimit.Text = "(0~15)";
            this.label__ColUpVoltateLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ColEliminateUpPointLimit
            // 
            this.label_ColEliminateUpPointLimit.AutoEllipsis = true;
            this.label_ColEliminateUpPointLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ColEliminateUpPointLimit.Location = new System.Drawing.Point(291, 117);
            this.label_ColEliminateUpPointLimit.Name = "label_ColEliminateUpPointLimit";
            this.label_ColEliminateUpPointLimit.Size = new System.Drawing.Size(42, 20);
            this.label_ColEliminateUpPointLimit.TabIndex = 222;
            this.label_ColEliminateUpPointLimit.Text = "(0~7)";
            this.label_ColEliminateUpPointLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColEliminateUpPointThree
            // 
            this.numericUpDown_ColEliminateUpPointThree.Location = new System.Drawing.Point(240, 117);
            this.numericUpDown_ColEliminateUpPointThree.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ColEliminateUpPointThree.Name = "numericUpDown_ColEliminateUpPointThree";
            this.numericUpDown_ColEliminateUpPointThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColEliminateUpPointThree.TabIndex = 221;
            this.numericUpDown_ColEliminateUpPointThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointThree_ValueChanged);
            // 
            // numericUpDown_ColEliminateUpPointTwo
            // 
            this.numericUpDown_ColEliminateUpPointTwo.Location = new System.Drawing.Point(186, 116);
            this.numericUpDown_ColEliminateUpPointTwo.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ColEliminateUpPointTwo.Name = "numericUpDown_ColEliminateUpPointTwo";
            this.numericUpDown_ColEliminateUpPointTwo.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown_ColEliminateUpPointTwo.TabIndex = 220;
            this.numericUpDown_ColEliminateUpPointTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointTwo_ValueChanged);
            // 
            // numericUpDown_ColEliminateUpPointOne
            // 
            this.numericUpDown_ColEliminateUpPointOne.Location = new System.Drawing.Point(134, 116);
            this.numericUpDown_ColEliminateUpPointOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ColEliminateUpPointOne.Name = "numericUpDown_ColEliminateUpPointOne";
            this.numericUpDown_ColEliminateUpPointOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ColEliminateUpPointOne.TabIndex = 219;
            this.numericUpDown_ColEliminateUpPointOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColEliminateUpPointOne_ValueChanged);
            // 
            // numericUpDownVal2
            // 
            this.numericUpDownVal2.Location = new System.Drawing.Point(222, 55);
            this.numericUpDownVal2.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownVal2.Name = "numericUpDownVal2";
            this.numericUpDownVal2.Size = new System.Drawing.Size(46, 21);
            this.numericUpDownVal2.TabIndex = 316;
            this.numericUpDownVal2.ValueChanged += new System.EventHandler(this.numericUpDownVal_ValueChanged);
            // 
            // numericUpDownVal1
            // 
            this.numericUpDownVal1.Location = new System.Drawing.Point(173, 55);
            this.numericUpDownVal1.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownVal1.Name = "numericUpDownVal1";
            this.numericUpDownVal1.Size = new System.Drawing.Size(43, 21);
            this.numericUpDownVal1.TabIndex = 315;
            this.numericUpDownVal1.ValueChanged += new System.EventHandler(this.numericUpDownVal_ValueChanged);
            // 
            // numericUpDownVal0
            // 
            this.numericUpDownVal0.Location = new System.Drawing.Point(124, 55);
            this.numericUpDownVal0.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownVal0.Name = "numericUpDownVal0";
            this.numericUpDownVal0.Size = new System.Drawing.Size(44, 21);
            this.numericUpDownVal0.TabIndex = 314;
            this.numericUpDownVal0.ValueChanged += new System.EventHandler(this.numericUpDownVal_ValueChanged);
            // 
            // numericUpDown_ErrorBegin
            // 
            this.numericUpDown_ErrorBegin.Location = new System.Drawing.Point(87, 47);
            this.numericUpDown_ErrorBegin.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ErrorBegin.Name = "numericUpDown_ErrorBegin";
            this.numericUpDown_ErrorBegin.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ErrorBegin.TabIndex = 313;
            this.numericUpDown_ErrorBegin.ValueChanged += new System.EventHandler(this.numericUpDown_ErrorBegin_ValueChanged);
            // 
            // checkBox_PassThrough
            // 
            this.checkBox_PassThrough.AutoEllipsis = true;
            this.checkBox_PassThrough.Location = new System.Drawing.Point(14, 401);
            this.checkBox_PassThrough.Name = "checkBox_PassThrough";
            this.checkBox_PassThrough.Size = new System.Drawing.Size(68, 18);
            this.checkBox_PassThrough.TabIndex = 220;
            this.checkBox_PassThrough.Text = "直通";
            this.checkBox_PassThrough.UseVisualStyleBackColor = true;
            this.checkBox_PassThrough.CheckedChanged += new System.EventHandler(this.checkBox_PassThrough_CheckedChanged);
            // 
            // textBox_redJumpTwo
            // 
            this.textBox_redJumpTwo.Location = new System.Drawing.Point(135, 152);
            this.textBox_redJumpTwo.Name = "textBox_redJumpTwo";
            this.textBox_redJumpTwo.Size = new System.Drawing.Size(39, 21);
            this.textBox_redJumpTwo.TabIndex = 221;
            this.textBox_redJumpTwo.TextChanged += new System.EventHandler(this.textBox_redJumpTwo_TextChanged);
            this.textBox_redJumpTwo.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
            // 
            // textBox_redJumpFour
            // 
            this.textBox_redJumpFour.Location = new System.Drawing.Point(124, 251);
            this.textBox_redJumpFour.Name = "textBox_redJumpFour";
            this.textBox_redJumpFour.Size = new System.Drawing.Size(43, 21);
            this.textBox_redJumpFour.TabIndex = 223;
            this.textBox_redJumpFour.TextChanged += new System.EventHandler(this.textBox_redJumpFour_TextChanged);
            this.textBox_redJumpFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
            // 
            // textBox_greenJumpTwo
            // 
            this.textBox_greenJumpTwo.Location = new System.Drawing.Point(185, 153);
            this.textBox_greenJumpTwo.Name = "textBox_greenJumpTwo";
            this.textBox_greenJumpTwo.Size = new System.Drawing.Size(44, 21);
            this.textBox_greenJumpTwo.TabIndex = 224;
            this.textBox_greenJumpTwo.TextChanged += new System.EventHandler(this.textBox_greenJumpTwo_TextChanged);
            this.textBox_greenJumpTwo.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
            // 
            // textBox_greenJumpFour
            // 
            this.textBox_greenJumpFour.Location = new System.Drawing.Point(178, 252);
            this.textBox_greenJumpFour.Name = "textBox_greenJumpFour";
            this.textBox_greenJumpFour.Size = new System.Drawing.Size(44, 21);
            this.textBox_greenJumpFour.TabIndex = 226;
            this.textBox_greenJumpFour.TextChanged += new System.EventHandler(this.textBox_greenJumpFour_TextChanged);
            this.textBox_greenJumpFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
            // 
            // textBox_blueJumpTwo
            // 
            this.textBox_blueJumpTwo.Location = new System.Drawing.Point(239, 152);
            this.textBox_blueJumpTwo.Name = "textBox_blueJumpTwo";
            this.textBox_blueJumpTwo.Size = new System.Drawing.Size(39, 21);
            this.textBox_blueJumpTwo.TabIndex = 227;
            this.textBox_blueJumpTwo.TextChanged += new System.EventHandler(this.textBox_blueJumpTwo_TextChanged);
            this.textBox_blueJumpTwo.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
            // 
            // textBox_blueJumpFour
            // 
            this.textBox_blueJumpFour.Location = new System.Drawing.Point(232, 253);
            this.textBox_blueJumpFour.Name = "textBox_blueJumpFour";
            this.textBox_blueJumpFour.Size = new System.Drawing.Size(39, 21);
            this.textBox_blueJumpFour.TabIndex = 229;
            this.textBox_blueJumpFour.TextChanged += new System.EventHandler(this.textBox_blueJumpFour_TextChanged);
            this.textBox_blueJumpFour.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
            // 
            // checkBox_backMode
            // 
            this.checkBox_backMode.AutoEllipsis = true;
            this.checkBox_backMode.Location = new System.Drawing.Point(203, 433);
            this.checkBox_backMode.Name = "checkBox_backMode";
            this.checkBox_backMode.Size = new System.Drawing.Size(77, 20);
            this.checkBox_backMode.TabIndex = 235;
            this.checkBox_backMode.Text = "后台";
            this.checkBox_backMode.UseVisualStyleBackColor = true;
            this.checkBox_backMode.Visible = false;
            this.checkBox_backMode.CheckedChanged += new System.EventHandler(this.checkBox_backMode_CheckedChanged);
            // 
            // label_RedDataPhaseLimit
            // 
            this.label_RedDataPhaseLimit.AutoEllipsis = true;
            this.label_RedDataPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RedDataPhaseLimit.Location = new System.Drawing.Point(170, 82);
            this.label_RedDataPhaseLimit.Name = "label_RedDataPhaseLimit";
            this.label_RedDataPhaseLimit.Size = new System.Drawing.Size(54, 20);
            this.label_RedDataPhaseLimit.TabIndex = 238;
            this.label_RedDataPhaseLimit.Text = "(0~3)";
            this.label_RedDataPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RedDataPhase
            // 
            this.numericUpDown_RedDataPhase.Location = new System.Drawing.Point(124, 81);
            this.numericUpDown_RedDataPhase.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_RedDataPhase.Name = "numericUpDown_RedDataPhase";
            this.numericUpDown_RedDataPhase.Size = new System.Drawing.Size(40, 21);
            this.numericUpDown_RedDataPhase.TabIndex = 237;
            this.numericUpDown_RedDataPhase.ValueChanged += new System.EventHandler(this.numericUpDown_RedDataPhase_ValueChanged);
            // 
            // numericUpDown_GreenDataPhase
            // 
            this.numericUpDown_GreenDataPhase.Location = new System.Drawing.Point(222, 78);
            this.numericUpDown_GreenDataPhase.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GreenDataPhase.Name = "numericUpDown_GreenDataPhase";
            this.numericUpDown_GreenDataPhase.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_GreenDataPhase.TabIndex = 240;
            this.numericUpDown_GreenDataPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GreenDataPhase_ValueChanged);
            // 
            // label_GreenDataPhase
            // 
            this.label_GreenDataPhase.AutoEllipsis = true;
            this.label_GreenDataPhase.Location = new System.Drawing.Point(12, 79);
            this.label_GreenDataPhase.Name = "label_GreenDataPhase";
            this.label_GreenDataPhase.Size = new System.Drawing.Size(77, 20);
            this.label_GreenDataPhase.TabIndex = 239;
            this.label_GreenDataPhase.Text = "数据相位";
            this.label_GreenDataPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_Conpensate.Location = new System.Drawing.Point(219, 277);
            this.crystalButton_Conpensate.Name = "crystalButton_Conpensate";
            this.crystalButton_Conpensate.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Conpensate.TabIndex = 311;
            this.crystalButton_Conpensate.Text = "默认";
            this.crystalButton_Conpensate.Transparency = 50;
            this.crystalButton_Conpensate.UseVisualStyleBackColor = false;
            this.crystalButton_Conpensate.Click += new System.EventHandler(this.crystalButton_Conpensate_Click);
            // 
            // tabControl_Extend
            // 
            this.tabControl_Extend.Controls.Add(this.tabPage_Common);
            this.tabControl_Extend.Controls.Add(this.tabPage_Extend);
            this.tabControl_Extend.Location = new System.Drawing.Point(14, 9);
            this.tabControl_Extend.Name = "tabControl_Extend";
            this.tabControl_Extend.SelectedIndex = 0;
            this.tabControl_Extend.Size = new System.Drawing.Size(718, 515);
            this.tabControl_Extend.TabIndex = 312;
            // 
            // tabPage_Common
            // 
            this.tabPage_Common.Controls.Add(this.groupBox_NormalSet);
            this.tabPage_Common.Controls.Add(this.groupBox_Gain);
            this.tabPage_Common.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Common.Name = "tabPage_Common";
            this.tabPage_Common.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Common.Size = new System.Drawing.Size(710, 489);
            this.tabPage_Common.TabIndex = 0;
            this.tabPage_Common.Text = "常规";
            this.tabPage_Common.UseVisualStyleBackColor = true;
            // 
            // groupBox_NormalSet
            // 
            this.groupBox_NormalSet.Controls.Add(this.panel_GammaParan);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_GammaParameter);
            this.groupBox_NormalSet.Controls.Add(this.label14);
            this.groupBox_NormalSet.Controls.Add(this.comboBox_GraySelect);
            this.groupBox_NormalSet.Controls.Add(this.label_LowGrayFirstLine);
            this.groupBox_NormalSet.Controls.Add(this.label_GrayIndex);
            this.groupBox_NormalSet.Controls.Add(this.label_maxBrightValue);
            this.groupBox_NormalSet.Controls.Add(this.comboBox_LeakageTotal);
            this.groupBox_NormalSet.Controls.Add(this.label_EliminateTheWordGhost);
            this.groupBox_NormalSet.Controls.Add(this.label_LeakageTotal);
            this.groupBox_NormalSet.Controls.Add(this.label_OpenTestGrade);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_blueFirstLineLowGray);
            this.groupBox_NormalSet.Controls.Add(this.crystalButton_Test);
            this.groupBox_NormalSet.Controls.Add(this.label_FirstLineGreySweepOffset);
            this.groupBox_NormalSet.Controls.Add(this.label_OpenTestRange);
            this.groupBox_NormalSet.Controls.Add(this.label_UnderEliminateGhosting);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_blueOpenTest);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_greenFirstLineLowGray);
            this.groupBox_NormalSet.Controls.Add(this.checkBox_OpenTestSwitch);
            this.groupBox_NormalSet.Controls.Add(this.label_FirstCompsation);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_redFirstLineLowGray);
            this.groupBox_NormalSet.Controls.Add(this.label_lowGrayOffsetCompsentionRange);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColEliminateUpPointThree);
            this.groupBox_NormalSet.Controls.Add(this.label_ColEliminateUpPointLimit);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColEliminateUpPointTwo);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_FirstLineGreen);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColEliminateUpPointOne);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_FirstLineRed);
            this.groupBox_NormalSet.Controls.Add(this.label_FirstLineRedL);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_FirstLineBlue);
            this.groupBox_NormalSet.Controls.Add(this.label_GreyColorCompensation);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColUpVoltateOne);
            this.groupBox_NormalSet.Controls.Add(this.label__ColUpVoltateLimit);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColUpVoltateThree);
            this.groupBox_NormalSet.Controls.Add(this.numericUpDown_ColUpVoltateTwo);
            this.groupBox_NormalSet.Controls.Add(this.textBox_blueJumpTwo);
            this.groupBox_NormalSet.Controls.Add(this.textBox_redJumpTwo);
            this.groupBox_NormalSet.Controls.Add(this.textBox_greenJumpTwo);
            this.groupBox_NormalSet.Location = new System.Drawing.Point(6, 8);
            this.groupBox_NormalSet.Name = "groupBox_NormalSet";
            this.groupBox_NormalSet.Size = new System.Drawing.Size(685, 329);
            this.groupBox_NormalSet.TabIndex = 252;
            this.groupBox_NormalSet.TabStop = false;
            // 
            // panel_GammaParan
            // 
            this.panel_GammaParan.Controls.Add(this.label_minGama);
            this.panel_GammaParan.Controls.Add(this.textBox_minGama);
            this.panel_GammaParan.Controls.Add(this.textBox_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_MaxGama);
            this.panel_GammaParan.Controls.Add(this.label_GammaStep);
            this.panel_GammaParan.Controls.Add(this.textBox_GammaStep);
            this.panel_GammaParan.Controls.Add(this.textBox_contrast);
            this.panel_GammaParan.Controls.Add(this.label_contrast);
            this.panel_GammaParan.Controls.Add(this.crystalButton_DefaultGamma);
            this.panel_GammaParan.Location = new System.Drawing.Point(385, 161);
            this.panel_GammaParan.Name = "panel_GammaParan";
            this.panel_GammaParan.Size = new System.Drawing.Size(285, 127);
            this.panel_GammaParan.TabIndex = 366;
            // 
            // label_minGama
            // 
            this.label_minGama.AutoEllipsis = true;
            this.label_minGama.Location = new System.Drawing.Point(3, 14);
            this.label_minGama.Name = "label_minGama";
            this.label_minGama.Size = new System.Drawing.Size(83, 20);
            this.label_minGama.TabIndex = 350;
            this.label_minGama.Text = "Gamma起辉值:";
            // 
            // textBox_minGama
            // 
            this.textBox_minGama.Location = new System.Drawing.Point(98, 12);
            this.textBox_minGama.Name = "textBox_minGama";
            this.textBox_minGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_minGama.TabIndex = 349;
            this.textBox_minGama.TextChanged += new System.EventHandler(this.textBox_minGama_TextChanged);
            // 
            // textBox_MaxGama
            // 
            this.textBox_MaxGama.Enabled = false;
            this.textBox_MaxGama.Location = new System.Drawing.Point(98, 39);
            this.textBox_MaxGama.Name = "textBox_MaxGama";
            this.textBox_MaxGama.Size = new System.Drawing.Size(96, 21);
            this.textBox_MaxGama.TabIndex = 351;
            // 
            // label_MaxGama
            // 
            this.label_MaxGama.AutoEllipsis = true;
            this.label_MaxGama.Location = new System.Drawing.Point(3, 42);
            this.label_MaxGama.Name = "label_MaxGama";
            this.label_MaxGama.Size = new System.Drawing.Size(83, 20);
            this.label_MaxGama.TabIndex = 352;
            this.label_MaxGama.Text = "Gamma最大值:";
            // 
            // label_GammaStep
            // 
            this.label_GammaStep.AutoEllipsis = true;
            this.label_GammaStep.Location = new System.Drawing.Point(4, 70);
            this.label_GammaStep.Name = "label_GammaStep";
            this.label_GammaStep.Size = new System.Drawing.Size(82, 18);
            this.label_GammaStep.TabIndex = 353;
            this.label_GammaStep.Text = "Gamma步长：";
            // 
            // textBox_GammaStep
            // 
            this.textBox_GammaStep.Location = new System.Drawing.Point(98, 65);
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
            this.textBox_GammaStep.Size = new System.Drawing.Size(96, 21);
            this.textBox_GammaStep.TabIndex = 354;
            this.textBox_GammaStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textBox_GammaStep.ValueChanged += new System.EventHandler(this.textBox_GammaStep_ValueChanged);
            // 
            // textBox_contrast
            // 
            this.textBox_contrast.Enabled = false;
            this.textBox_contrast.Location = new System.Drawing.Point(98, 93);
            this.textBox_contrast.Name = "textBox_contrast";
            this.textBox_contrast.Size = new System.Drawing.Size(96, 21);
            this.textBox_contrast.TabIndex = 355;
            // 
            // label_contrast
            // 
            this.label_contrast.AutoEllipsis = true;
            this.label_contrast.Location = new System.Drawing.Point(4, 95);
            this.label_contrast.Name = "label_contrast";
            this.label_contrast.Size = new System.Drawing.Size(71, 20);
            this.label_contrast.TabIndex = 356;
            this.label_contrast.Text = "对比度:";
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
            this.crystalButton_DefaultGamma.Location = new System.Drawing.Point(215, 11);
            this.crystalButton_DefaultGamma.Name = "crystalButton_DefaultGamma";
            this.crystalButton_DefaultGamma.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_DefaultGamma.TabIndex = 357;
            this.crystalButton_DefaultGamma.Text = "默认";
            this.crystalButton_DefaultGamma.Transparency = 50;
            this.crystalButton_DefaultGamma.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultGamma.Click += new System.EventHandler(this.crystalButton_DefaultGamma_Click);
            // 
            // numericUpDown_maxBrightValue
            // 
            this.numericUpDown_maxBrightValue.Location = new System.Drawing.Point(135, 185);
            this.numericUpDown_maxBrightValue.Name = "numericUpDown_maxBrightValue";
            this.numericUpDown_maxBrightValue.Size = new System.Drawing.Size(57, 21);
            this.numericUpDown_maxBrightValue.TabIndex = 362;
            this.numericUpDown_maxBrightValue.ValueChanged += new System.EventHandler(this.numericUpDown_maxBrightValue_ValueChanged);
            // 
            // checkBox_GammaParameter
            // 
            this.checkBox_GammaParameter.AutoSize = true;
            this.checkBox_GammaParameter.Location = new System.Drawing.Point(391, 141);
            this.checkBox_GammaParameter.Name = "checkBox_GammaParameter";
            this.checkBox_GammaParameter.Size = new System.Drawing.Size(72, 16);
            this.checkBox_GammaParameter.TabIndex = 365;
            this.checkBox_GammaParameter.Text = "伽马参数";
            this.checkBox_GammaParameter.UseVisualStyleBackColor = true;
            this.checkBox_GammaParameter.CheckedChanged += new System.EventHandler(this.checkBox_GammaParameter_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.Location = new System.Drawing.Point(200, 190);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 18);
            this.label14.TabIndex = 361;
            this.label14.Text = "%";
            // 
            // comboBox_GraySelect
            // 
            this.comboBox_GraySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GraySelect.FormattingEnabled = true;
            this.comboBox_GraySelect.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_GraySelect.Location = new System.Drawing.Point(498, 44);
            this.comboBox_GraySelect.Name = "comboBox_GraySelect";
            this.comboBox_GraySelect.Size = new System.Drawing.Size(75, 20);
            this.comboBox_GraySelect.TabIndex = 337;
            // 
            // label_LowGrayFirstLine
            // 
            this.label_LowGrayFirstLine.AutoSize = true;
            this.label_LowGrayFirstLine.Location = new System.Drawing.Point(291, 56);
            this.label_LowGrayFirstLine.Name = "label_LowGrayFirstLine";
            this.label_LowGrayFirstLine.Size = new System.Drawing.Size(41, 12);
            this.label_LowGrayFirstLine.TabIndex = 364;
            this.label_LowGrayFirstLine.Text = "(0~15)";
            // 
            // label_GrayIndex
            // 
            this.label_GrayIndex.AutoEllipsis = true;
            this.label_GrayIndex.Location = new System.Drawing.Point(387, 47);
            this.label_GrayIndex.Name = "label_GrayIndex";
            this.label_GrayIndex.Size = new System.Drawing.Size(77, 20);
            this.label_GrayIndex.TabIndex = 336;
            this.label_GrayIndex.Text = "灰阶调节";
            this.label_GrayIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_maxBrightValue
            // 
            this.label_maxBrightValue.AutoEllipsis = true;
            this.label_maxBrightValue.Location = new System.Drawing.Point(8, 190);
            this.label_maxBrightValue.Name = "label_maxBrightValue";
            this.label_maxBrightValue.Size = new System.Drawing.Size(85, 20);
            this.label_maxBrightValue.TabIndex = 360;
            this.label_maxBrightValue.Text = "最大亮度：";
            // 
            // comboBox_LeakageTotal
            // 
            this.comboBox_LeakageTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LeakageTotal.FormattingEnabled = true;
            this.comboBox_LeakageTotal.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_LeakageTotal.Location = new System.Drawing.Point(498, 14);
            this.comboBox_LeakageTotal.Name = "comboBox_LeakageTotal";
            this.comboBox_LeakageTotal.Size = new System.Drawing.Size(75, 20);
            this.comboBox_LeakageTotal.TabIndex = 341;
            // 
            // label_EliminateTheWordGhost
            // 
            this.label_EliminateTheWordGhost.AutoEllipsis = true;
            this.label_EliminateTheWordGhost.Location = new System.Drawing.Point(4, 117);
            this.label_EliminateTheWordGhost.Name = "label_EliminateTheWordGhost";
            this.label_EliminateTheWordGhost.Size = new System.Drawing.Size(124, 20);
            this.label_EliminateTheWordGhost.TabIndex = 338;
            this.label_EliminateTheWordGhost.Text = "消除文字鬼影等级";
            this.label_EliminateTheWordGhost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LeakageTotal
            // 
            this.label_LeakageTotal.AutoEllipsis = true;
            this.label_LeakageTotal.Location = new System.Drawing.Point(387, 17);
            this.label_LeakageTotal.Name = "label_LeakageTotal";
            this.label_LeakageTotal.Size = new System.Drawing.Size(76, 20);
            this.label_LeakageTotal.TabIndex = 340;
            this.label_LeakageTotal.Text = "漏电检测";
            this.label_LeakageTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenTestGrade
            // 
            this.label_OpenTestGrade.AutoEllipsis = true;
            this.label_OpenTestGrade.Location = new System.Drawing.Point(391, 108);
            this.label_OpenTestGrade.Name = "label_OpenTestGrade";
            this.label_OpenTestGrade.Size = new System.Drawing.Size(90, 20);
            this.label_OpenTestGrade.TabIndex = 369;
            this.label_OpenTestGrade.Text = "检测等级:";
            this.label_OpenTestGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_blueFirstLineLowGray
            // 
            this.numericUpDown_blueFirstLineLowGray.Location = new System.Drawing.Point(238, 52);
            this.numericUpDown_blueFirstLineLowGray.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_blueFirstLineLowGray.Name = "numericUpDown_blueFirstLineLowGray";
            this.numericUpDown_blueFirstLineLowGray.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_blueFirstLineLowGray.TabIndex = 357;
            this.numericUpDown_blueFirstLineLowGray.ValueChanged += new System.EventHandler(this.numericUpDown_blueFirstLineLowGray_ValueChanged);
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
            this.crystalButton_Test.Location = new System.Drawing.Point(498, 76);
            this.crystalButton_Test.Name = "crystalButton_Test";
            this.crystalButton_Test.Size = new System.Drawing.Size(75, 25);
            this.crystalButton_Test.TabIndex = 370;
            this.crystalButton_Test.Text = "检测";
            this.crystalButton_Test.Transparency = 50;
            this.crystalButton_Test.UseVisualStyleBackColor = false;
            this.crystalButton_Test.Click += new System.EventHandler(this.crystalButton_Test_Click);
            // 
            // label_FirstLineGreySweepOffset
            // 
            this.label_FirstLineGreySweepOffset.AutoEllipsis = true;
            this.label_FirstLineGreySweepOffset.Location = new System.Drawing.Point(10, 53);
            this.label_FirstLineGreySweepOffset.Name = "label_FirstLineGreySweepOffset";
            this.label_FirstLineGreySweepOffset.Size = new System.Drawing.Size(119, 20);
            this.label_FirstLineGreySweepOffset.TabIndex = 358;
            this.label_FirstLineGreySweepOffset.Text = "第一扫起灰偏暗补偿";
            this.label_FirstLineGreySweepOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OpenTestRange
            // 
            this.label_OpenTestRange.AutoSize = true;
            this.label_OpenTestRange.Location = new System.Drawing.Point(581, 116);
            this.label_OpenTestRange.Name = "label_OpenTestRange";
            this.label_OpenTestRange.Size = new System.Drawing.Size(41, 12);
            this.label_OpenTestRange.TabIndex = 363;
            this.label_OpenTestRange.Text = "(0~31)";
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(6, 88);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(123, 20);
            this.label_UnderEliminateGhosting.TabIndex = 342;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级";
            this.label_UnderEliminateGhosting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_blueOpenTest
            // 
            this.numericUpDown_blueOpenTest.Location = new System.Drawing.Point(503, 113);
            this.numericUpDown_blueOpenTest.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_blueOpenTest.Name = "numericUpDown_blueOpenTest";
            this.numericUpDown_blueOpenTest.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_blueOpenTest.TabIndex = 353;
            this.numericUpDown_blueOpenTest.ValueChanged += new System.EventHandler(this.numericUpDown_blueOpenTest_ValueChanged);
            // 
            // numericUpDown_greenFirstLineLowGray
            // 
            this.numericUpDown_greenFirstLineLowGray.Location = new System.Drawing.Point(186, 52);
            this.numericUpDown_greenFirstLineLowGray.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_greenFirstLineLowGray.Name = "numericUpDown_greenFirstLineLowGray";
            this.numericUpDown_greenFirstLineLowGray.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenFirstLineLowGray.TabIndex = 356;
            this.numericUpDown_greenFirstLineLowGray.ValueChanged += new System.EventHandler(this.numericUpDown_greenFirstLineLowGray_ValueChanged);
            // 
            // checkBox_OpenTestSwitch
            // 
            this.checkBox_OpenTestSwitch.AutoEllipsis = true;
            this.checkBox_OpenTestSwitch.Location = new System.Drawing.Point(391, 82);
            this.checkBox_OpenTestSwitch.Name = "checkBox_OpenTestSwitch";
            this.checkBox_OpenTestSwitch.Size = new System.Drawing.Size(101, 18);
            this.checkBox_OpenTestSwitch.TabIndex = 368;
            this.checkBox_OpenTestSwitch.Text = "开路检测开关";
            this.checkBox_OpenTestSwitch.UseVisualStyleBackColor = true;
            this.checkBox_OpenTestSwitch.CheckedChanged += new System.EventHandler(this.checkBox_OpenTestSwitch_CheckedChanged);
            // 
            // label_FirstCompsation
            // 
            this.label_FirstCompsation.AutoEllipsis = true;
            this.label_FirstCompsation.Location = new System.Drawing.Point(9, 21);
            this.label_FirstCompsation.Name = "label_FirstCompsation";
            this.label_FirstCompsation.Size = new System.Drawing.Size(96, 20);
            this.label_FirstCompsation.TabIndex = 339;
            this.label_FirstCompsation.Text = "第一扫偏暗补偿";
            this.label_FirstCompsation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_redFirstLineLowGray
            // 
            this.numericUpDown_redFirstLineLowGray.Location = new System.Drawing.Point(135, 52);
            this.numericUpDown_redFirstLineLowGray.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_redFirstLineLowGray.Name = "numericUpDown_redFirstLineLowGray";
            this.numericUpDown_redFirstLineLowGray.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redFirstLineLowGray.TabIndex = 355;
            this.numericUpDown_redFirstLineLowGray.ValueChanged += new System.EventHandler(this.numericUpDown_redFirstLineLowGray_ValueChanged);
            // 
            // label_lowGrayOffsetCompsentionRange
            // 
            this.label_lowGrayOffsetCompsentionRange.AutoEllipsis = true;
            this.label_lowGrayOffsetCompsentionRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lowGrayOffsetCompsentionRange.Location = new System.Drawing.Point(282, 151);
            this.label_lowGrayOffsetCompsentionRange.Name = "label_lowGrayOffsetCompsentionRange";
            this.label_lowGrayOffsetCompsentionRange.Size = new System.Drawing.Size(77, 21);
            this.label_lowGrayOffsetCompsentionRange.TabIndex = 359;
            this.label_lowGrayOffsetCompsentionRange.Text = "(-64.0~64.0)";
            this.label_lowGrayOffsetCompsentionRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GreyColorCompensation
            // 
            this.label_GreyColorCompensation.AutoEllipsis = true;
            this.label_GreyColorCompensation.Location = new System.Drawing.Point(6, 154);
            this.label_GreyColorCompensation.Name = "label_GreyColorCompensation";
            this.label_GreyColorCompensation.Size = new System.Drawing.Size(110, 20);
            this.label_GreyColorCompensation.TabIndex = 239;
            this.label_GreyColorCompensation.Text = "起灰偏色补偿：";
            // 
            // tabPage_Extend
            // 
            this.tabPage_Extend.Controls.Add(this.groupBox_AnotherShadow);
            this.tabPage_Extend.Controls.Add(this.groupBox_AnotherConfig);
            this.tabPage_Extend.Controls.Add(this.groupBox_RowConfig);
            this.tabPage_Extend.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Extend.Name = "tabPage_Extend";
            this.tabPage_Extend.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Extend.Size = new System.Drawing.Size(710, 489);
            this.tabPage_Extend.TabIndex = 1;
            this.tabPage_Extend.Text = "高级";
            this.tabPage_Extend.UseVisualStyleBackColor = true;
            // 
            // groupBox_AnotherShadow
            // 
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDriveLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ColUpDriveOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ColUpDrive);
            this.groupBox_AnotherShadow.Controls.Add(this.label15);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ModePinControlThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ModePinControlTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_ModePinControlOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_ModePinControl);
            this.groupBox_AnotherShadow.Controls.Add(this.label_CourrentThresholdVoltageLimit);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CourrentThresholdVoltageThree);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CourrentThresholdVoltageTwo);
            this.groupBox_AnotherShadow.Controls.Add(this.comboBoxWithTooltip_EliminateModle);
            this.groupBox_AnotherShadow.Controls.Add(this.label_CourrentThresholdVoltage);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_CourrentThresholdVoltageOne);
            this.groupBox_AnotherShadow.Controls.Add(this.label_EliminateModle);
            this.groupBox_AnotherShadow.Controls.Add(this.numericUpDown_LineCharge);
            this.groupBox_AnotherShadow.Controls.Add(this.label_LineCharge9929);
            this.groupBox_AnotherShadow.Controls.Add(this.label_LineChargeval);
            this.groupBox_AnotherShadow.Location = new System.Drawing.Point(4, 9);
            this.groupBox_AnotherShadow.Name = "groupBox_AnotherShadow";
            this.groupBox_AnotherShadow.Size = new System.Drawing.Size(317, 189);
            this.groupBox_AnotherShadow.TabIndex = 313;
            this.groupBox_AnotherShadow.TabStop = false;
            this.groupBox_AnotherShadow.Text = "其它消影";
            // 
            // label_ColUpDriveLimit
            // 
            this.label_ColUpDriveLimit.AutoEllipsis = true;
            this.label_ColUpDriveLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ColUpDriveLimit.Location = new System.Drawing.Point(247, 137);
            this.label_ColUpDriveLimit.Name = "label_ColUpDriveLimit";
            this.label_ColUpDriveLimit.Size = new System.Drawing.Size(42, 20);
            this.label_ColUpDriveLimit.TabIndex = 337;
            this.label_ColUpDriveLimit.Text = "(0~3)";
            this.label_ColUpDriveLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ColUpDriveThree
            // 
            this.numericUpDown_ColUpDriveThree.Location = new System.Drawing.Point(196, 137);
            this.numericUpDown_ColUpDriveThree.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveThree.Name = "numericUpDown_ColUpDriveThree";
            this.numericUpDown_ColUpDriveThree.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveThree.TabIndex = 336;
            this.numericUpDown_ColUpDriveThree.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDriveThree_ValueChanged);
            // 
            // numericUpDown_ColUpDriveTwo
            // 
            this.numericUpDown_ColUpDriveTwo.Location = new System.Drawing.Point(145, 137);
            this.numericUpDown_ColUpDriveTwo.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveTwo.Name = "numericUpDown_ColUpDriveTwo";
            this.numericUpDown_ColUpDriveTwo.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_ColUpDriveTwo.TabIndex = 335;
            this.numericUpDown_ColUpDriveTwo.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDriveTwo_ValueChanged);
            // 
            // numericUpDown_ColUpDriveOne
            // 
            this.numericUpDown_ColUpDriveOne.Location = new System.Drawing.Point(97, 137);
            this.numericUpDown_ColUpDriveOne.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ColUpDriveOne.Name = "numericUpDown_ColUpDriveOne";
            this.numericUpDown_ColUpDriveOne.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_ColUpDriveOne.TabIndex = 334;
            this.numericUpDown_ColUpDriveOne.ValueChanged += new System.EventHandler(this.numericUpDown_ColUpDriveOne_ValueChanged);
            // 
            // label_ColUpDrive
            // 
            this.label_ColUpDrive.AutoEllipsis = true;
            this.label_ColUpDrive.Location = new System.Drawing.Point(6, 138);
            this.label_ColUpDrive.Name = "label_ColUpDrive";
            this.label_ColUpDrive.Size = new System.Drawing.Size(83, 20);
            this.label_ColUpDrive.TabIndex = 333;
            this.label_ColUpDrive.Text = "列消影驱动";
            this.label_ColUpDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Location = new System.Drawing.Point(246, 106);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 20);
            this.label15.TabIndex = 326;
            this.label15.Text = "(0~3)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ModePinControlThree
            // 
            this.numericUpDown_ModePinControlThree.Location = new System.Drawing.Point(195, 106);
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
            this.numericUpDown_ModePinControlTwo.Location = new System.Drawing.Point(144, 106);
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
            this.numericUpDown_ModePinControlOne.Location = new System.Drawing.Point(96, 106);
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
            this.label_ModePinControl.Location = new System.Drawing.Point(5, 108);
            this.label_ModePinControl.Name = "label_ModePinControl";
            this.label_ModePinControl.Size = new System.Drawing.Size(83, 20);
            this.label_ModePinControl.TabIndex = 322;
            this.label_ModePinControl.Text = "模式管脚控制";
            this.label_ModePinControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CourrentThresholdVoltageLimit
            // 
            this.label_CourrentThresholdVoltageLimit.AutoEllipsis = true;
            this.label_CourrentThresholdVoltageLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_CourrentThresholdVoltageLimit.Location = new System.Drawing.Point(244, 77);
            this.label_CourrentThresholdVoltageLimit.Name = "label_CourrentThresholdVoltageLimit";
            this.label_CourrentThresholdVoltageLimit.Size = new System.Drawing.Size(42, 20);
            this.label_CourrentThresholdVoltageLimit.TabIndex = 321;
            this.label_CourrentThresholdVoltageLimit.Text = "(0~3)";
            this.label_CourrentThresholdVoltageLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageThree
            // 
            this.numericUpDown_CourrentThresholdVoltageThree.Location = new System.Drawing.Point(193, 77);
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
            this.numericUpDown_CourrentThresholdVoltageTwo.Location = new System.Drawing.Point(143, 77);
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
            this.label_CourrentThresholdVoltage.Location = new System.Drawing.Point(6, 78);
            this.label_CourrentThresholdVoltage.Name = "label_CourrentThresholdVoltage";
            this.label_CourrentThresholdVoltage.Size = new System.Drawing.Size(83, 20);
            this.label_CourrentThresholdVoltage.TabIndex = 317;
            this.label_CourrentThresholdVoltage.Text = "恒流阈值电压";
            this.label_CourrentThresholdVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CourrentThresholdVoltageOne
            // 
            this.numericUpDown_CourrentThresholdVoltageOne.Location = new System.Drawing.Point(95, 77);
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
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_LowPower);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_HighFrequence);
            this.groupBox_AnotherConfig.Controls.Add(this.label_HighGrayRange);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PreParaRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_highNumber);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_PreParamValue);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_PreSwitch);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ConpenSation);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Hz);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_Conpensate);
            this.groupBox_AnotherConfig.Controls.Add(this.label_StartRefresh);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_LowGrayRange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_sysClkAndPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MHz);
            this.groupBox_AnotherConfig.Controls.Add(this.label_LowAshColorCastCompensation);
            this.groupBox_AnotherConfig.Controls.Add(this.label_MidGrayCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.label_RedDataPhaseLimit1);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_redJumpFour);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScaleRange);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_ROScale);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_blueJumpFour);
            this.groupBox_AnotherConfig.Controls.Add(this.label_ROScale);
            this.groupBox_AnotherConfig.Controls.Add(this.label3);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_greenJumpFour);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_greenCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.label_presentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_bluePersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_blueCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_greenPersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_redCompsention);
            this.groupBox_AnotherConfig.Controls.Add(this.comboBox_RGBSort);
            this.groupBox_AnotherConfig.Controls.Add(this.label_RGBSort);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_redPersentGain);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Frequence);
            this.groupBox_AnotherConfig.Controls.Add(this.textBox_Frame);
            this.groupBox_AnotherConfig.Controls.Add(this.label_Frame);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_IsNewPcbVersion);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameterArange);
            this.groupBox_AnotherConfig.Controls.Add(this.label_PrePullParameter);
            this.groupBox_AnotherConfig.Controls.Add(this.crystalButton_LoadTestData);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_backMode);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_32Port9929);
            this.groupBox_AnotherConfig.Controls.Add(this.checkBox_PassThrough);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_GreenDataPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal2);
            this.groupBox_AnotherConfig.Controls.Add(this.label_RedDataPhaseLimit);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDown_RedDataPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.label_GreenDataPhase);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal1);
            this.groupBox_AnotherConfig.Controls.Add(this.numericUpDownVal0);
            this.groupBox_AnotherConfig.Location = new System.Drawing.Point(340, 9);
            this.groupBox_AnotherConfig.Name = "groupBox_AnotherConfig";
            this.groupBox_AnotherConfig.Size = new System.Drawing.Size(366, 462);
            this.groupBox_AnotherConfig.TabIndex = 314;
            this.groupBox_AnotherConfig.TabStop = false;
            this.groupBox_AnotherConfig.Text = "其它配置";
            // 
            // checkBox_LowPower
            // 
            this.checkBox_LowPower.AutoEllipsis = true;
            this.checkBox_LowPower.Location = new System.Drawing.Point(120, 434);
            this.checkBox_LowPower.Name = "checkBox_LowPower";
            this.checkBox_LowPower.Size = new System.Drawing.Size(60, 20);
            this.checkBox_LowPower.TabIndex = 380;
            this.checkBox_LowPower.Text = "低功耗";
            this.checkBox_LowPower.UseVisualStyleBackColor = true;
            this.checkBox_LowPower.CheckedChanged += new System.EventHandler(this.checkBox_LowPower_CheckedChanged);
            // 
            // checkBox_HighFrequence
            // 
            this.checkBox_HighFrequence.AutoEllipsis = true;
            this.checkBox_HighFrequence.Location = new System.Drawing.Point(120, 404);
            this.checkBox_HighFrequence.Name = "checkBox_HighFrequence";
            this.checkBox_HighFrequence.Size = new System.Drawing.Size(60, 18);
            this.checkBox_HighFrequence.TabIndex = 379;
            this.checkBox_HighFrequence.Text = "降频";
            this.checkBox_HighFrequence.UseVisualStyleBackColor = true;
            this.checkBox_HighFrequence.CheckedChanged += new System.EventHandler(this.checkBox_HighFrequence_CheckedChanged);
            // 
            // label_HighGrayRange
            // 
            this.label_HighGrayRange.AutoEllipsis = true;
            this.label_HighGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_HighGrayRange.Location = new System.Drawing.Point(275, 251);
            this.label_HighGrayRange.Name = "label_HighGrayRange";
            this.label_HighGrayRange.Size = new System.Drawing.Size(77, 21);
            this.label_HighGrayRange.TabIndex = 361;
            this.label_HighGrayRange.Text = "(-64.0~64.0)";
            this.label_HighGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_StartRefresh
            // 
            this.comboBox_StartRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StartRefresh.FormattingEnabled = true;
            this.comboBox_StartRefresh.Location = new System.Drawing.Point(124, 193);
            this.comboBox_StartRefresh.MaxDropDownItems = 60;
            this.comboBox_StartRefresh.Name = "comboBox_StartRefresh";
            this.comboBox_StartRefresh.Size = new System.Drawing.Size(76, 20);
            this.comboBox_StartRefresh.TabIndex = 378;
            this.comboBox_StartRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_StartRefresh_SelectedIndexChanged);
            // 
            // comboBox_highNumber
            // 
            this.comboBox_highNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_highNumber.FormattingEnabled = true;
            this.comboBox_highNumber.Location = new System.Drawing.Point(124, 165);
            this.comboBox_highNumber.MaxDropDownItems = 60;
            this.comboBox_highNumber.Name = "comboBox_highNumber";
            this.comboBox_highNumber.Size = new System.Drawing.Size(75, 20);
            this.comboBox_highNumber.TabIndex = 377;
            this.comboBox_highNumber.SelectedIndexChanged += new System.EventHandler(this.comboBox_highNumber_SelectedIndexChanged);
            // 
            // label_highNumber
            // 
            this.label_highNumber.AutoEllipsis = true;
            this.label_highNumber.Location = new System.Drawing.Point(12, 166);
            this.label_highNumber.Name = "label_highNumber";
            this.label_highNumber.Size = new System.Drawing.Size(91, 20);
            this.label_highNumber.TabIndex = 376;
            this.label_highNumber.Text = "模式:";
            this.label_highNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Hz
            // 
            this.label_Hz.AutoEllipsis = true;
            this.label_Hz.Location = new System.Drawing.Point(211, 195);
            this.label_Hz.Name = "label_Hz";
            this.label_Hz.Size = new System.Drawing.Size(33, 20);
            this.label_Hz.TabIndex = 375;
            this.label_Hz.Text = "Hz";
            // 
            // label_StartRefresh
            // 
            this.label_StartRefresh.AutoEllipsis = true;
            this.label_StartRefresh.Location = new System.Drawing.Point(12, 194);
            this.label_StartRefresh.Name = "label_StartRefresh";
            this.label_StartRefresh.Size = new System.Drawing.Size(81, 20);
            this.label_StartRefresh.TabIndex = 374;
            this.label_StartRefresh.Text = "起辉刷新率:";
            this.label_StartRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_sysClkAndPhase
            // 
            this.textBox_sysClkAndPhase.Location = new System.Drawing.Point(124, 138);
            this.textBox_sysClkAndPhase.Name = "textBox_sysClkAndPhase";
            this.textBox_sysClkAndPhase.Size = new System.Drawing.Size(76, 21);
            this.textBox_sysClkAndPhase.TabIndex = 372;
            this.textBox_sysClkAndPhase.TextChanged += new System.EventHandler(this.textBox_sysClkAndPhase_TextChanged);
            // 
            // label_LowGrayRange
            // 
            this.label_LowGrayRange.AutoEllipsis = true;
            this.label_LowGrayRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LowGrayRange.Location = new System.Drawing.Point(273, 222);
            this.label_LowGrayRange.Name = "label_LowGrayRange";
            this.label_LowGrayRange.Size = new System.Drawing.Size(79, 21);
            this.label_LowGrayRange.TabIndex = 360;
            this.label_LowGrayRange.Text = "(-64.0~64.0)";
            this.label_LowGrayRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sysClkAndPhase
            // 
            this.label_sysClkAndPhase.AutoEllipsis = true;
            this.label_sysClkAndPhase.Location = new System.Drawing.Point(12, 138);
            this.label_sysClkAndPhase.Name = "label_sysClkAndPhase";
            this.label_sysClkAndPhase.Size = new System.Drawing.Size(65, 20);
            this.label_sysClkAndPhase.TabIndex = 371;
            this.label_sysClkAndPhase.Text = "系统时钟:";
            this.label_sysClkAndPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHz
            // 
            this.label_MHz.AutoEllipsis = true;
            this.label_MHz.Location = new System.Drawing.Point(206, 141);
            this.label_MHz.Name = "label_MHz";
            this.label_MHz.Size = new System.Drawing.Size(33, 20);
            this.label_MHz.TabIndex = 373;
            this.label_MHz.Text = "MHz";
            // 
            // label_LowAshColorCastCompensation
            // 
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(12, 256);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(91, 18);
            this.label_LowAshColorCastCompensation.TabIndex = 358;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿";
            // 
            // label_MidGrayCompsention
            // 
            this.label_MidGrayCompsention.AutoEllipsis = true;
            this.label_MidGrayCompsention.Location = new System.Drawing.Point(12, 229);
            this.label_MidGrayCompsention.Name = "label_MidGrayCompsention";
            this.label_MidGrayCompsention.Size = new System.Drawing.Size(91, 18);
            this.label_MidGrayCompsention.TabIndex = 240;
            this.label_MidGrayCompsention.Text = "中灰偏色补偿";
            // 
            // label_RedDataPhaseLimit1
            // 
            this.label_RedDataPhaseLimit1.AutoEllipsis = true;
            this.label_RedDataPhaseLimit1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RedDataPhaseLimit1.Location = new System.Drawing.Point(269, 79);
            this.label_RedDataPhaseLimit1.Name = "label_RedDataPhaseLimit1";
            this.label_RedDataPhaseLimit1.Size = new System.Drawing.Size(44, 20);
            this.label_RedDataPhaseLimit1.TabIndex = 367;
            this.label_RedDataPhaseLimit1.Text = "(0~1)";
            this.label_RedDataPhaseLimit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ROScaleRange
            // 
            this.label_ROScaleRange.AutoEllipsis = true;
            this.label_ROScaleRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ROScaleRange.Location = new System.Drawing.Point(211, 22);
            this.label_ROScaleRange.Name = "label_ROScaleRange";
            this.label_ROScaleRange.Size = new System.Drawing.Size(52, 20);
            this.label_ROScaleRange.TabIndex = 366;
            this.label_ROScaleRange.Text = "(0~2)";
            this.label_ROScaleRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(284, 344);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 365;
            this.label3.Text = "(0~100)";
            // 
            // textBox_greenCompsention
            // 
            this.textBox_greenCompsention.Location = new System.Drawing.Point(178, 223);
            this.textBox_greenCompsention.Name = "textBox_greenCompsention";
            this.textBox_greenCompsention.Size = new System.Drawing.Size(44, 21);
            this.textBox_greenCompsention.TabIndex = 236;
            this.textBox_greenCompsention.TextChanged += new System.EventHandler(this.textBox_greenCompsention_TextChanged);
            this.textBox_greenCompsention.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
            // 
            // label_presentGain
            // 
            this.label_presentGain.AutoEllipsis = true;
            this.label_presentGain.Location = new System.Drawing.Point(12, 339);
            this.label_presentGain.Name = "label_presentGain";
            this.label_presentGain.Size = new System.Drawing.Size(73, 20);
            this.label_presentGain.TabIndex = 362;
            this.label_presentGain.Text = "预下拉电流";
            this.label_presentGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_bluePersentGain
            // 
            this.numericUpDown_bluePersentGain.Location = new System.Drawing.Point(231, 339);
            this.numericUpDown_bluePersentGain.Name = "numericUpDown_bluePersentGain";
            this.numericUpDown_bluePersentGain.Size = new System.Drawing.Size(47, 21);
            this.numericUpDown_bluePersentGain.TabIndex = 361;
            this.numericUpDown_bluePersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_bluePersentGain_ValueChanged);
            // 
            // textBox_blueCompsention
            // 
            this.textBox_blueCompsention.Location = new System.Drawing.Point(232, 223);
            this.textBox_blueCompsention.Name = "textBox_blueCompsention";
            this.textBox_blueCompsention.Size = new System.Drawing.Size(39, 21);
            this.textBox_blueCompsention.TabIndex = 237;
            this.textBox_blueCompsention.TextChanged += new System.EventHandler(this.textBox_blueCompsention_TextChanged);
            this.textBox_blueCompsention.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
            // 
            // numericUpDown_greenPersentGain
            // 
            this.numericUpDown_greenPersentGain.Location = new System.Drawing.Point(179, 339);
            this.numericUpDown_greenPersentGain.Name = "numericUpDown_greenPersentGain";
            this.numericUpDown_greenPersentGain.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown_greenPersentGain.TabIndex = 360;
            this.numericUpDown_greenPersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_greenPersentGain_ValueChanged);
            // 
            // textBox_redCompsention
            // 
            this.textBox_redCompsention.Location = new System.Drawing.Point(124, 223);
            this.textBox_redCompsention.Name = "textBox_redCompsention";
            this.textBox_redCompsention.Size = new System.Drawing.Size(43, 21);
            this.textBox_redCompsention.TabIndex = 235;
            this.textBox_redCompsention.TextChanged += new System.EventHandler(this.textBox_redCompsention_TextChanged);
            this.textBox_redCompsention.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redJumpTwo_Validating);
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
            this.comboBox_RGBSort.Location = new System.Drawing.Point(124, 309);
            this.comboBox_RGBSort.Name = "comboBox_RGBSort";
            this.comboBox_RGBSort.Size = new System.Drawing.Size(76, 20);
            this.comboBox_RGBSort.TabIndex = 350;
            this.comboBox_RGBSort.SelectedIndexChanged += new System.EventHandler(this.comboBox_RGBSort_SelectedIndexChanged);
            // 
            // label_RGBSort
            // 
            this.label_RGBSort.Location = new System.Drawing.Point(12, 310);
            this.label_RGBSort.Name = "label_RGBSort";
            this.label_RGBSort.Size = new System.Drawing.Size(64, 18);
            this.label_RGBSort.TabIndex = 349;
            this.label_RGBSort.Text = "RGB顺序:";
            // 
            // numericUpDown_redPersentGain
            // 
            this.numericUpDown_redPersentGain.Location = new System.Drawing.Point(127, 339);
            this.numericUpDown_redPersentGain.Name = "numericUpDown_redPersentGain";
            this.numericUpDown_redPersentGain.Size = new System.Drawing.Size(44, 21);
            this.numericUpDown_redPersentGain.TabIndex = 359;
            this.numericUpDown_redPersentGain.ValueChanged += new System.EventHandler(this.numericUpDown_redPersentGain_ValueChanged);
            // 
            // label_Frequence
            // 
            this.label_Frequence.AutoEllipsis = true;
            this.label_Frequence.Location = new System.Drawing.Point(210, 108);
            this.label_Frequence.Name = "label_Frequence";
            this.label_Frequence.Size = new System.Drawing.Size(33, 20);
            this.label_Frequence.TabIndex = 348;
            this.label_Frequence.Text = "Hz";
            // 
            // textBox_Frame
            // 
            this.textBox_Frame.Location = new System.Drawing.Point(124, 107);
            this.textBox_Frame.Name = "textBox_Frame";
            this.textBox_Frame.Size = new System.Drawing.Size(76, 21);
            this.textBox_Frame.TabIndex = 347;
            this.textBox_Frame.TextChanged += new System.EventHandler(this.textBox_Frame_TextChanged);
            // 
            // label_Frame
            // 
            this.label_Frame.AutoEllipsis = true;
            this.label_Frame.Location = new System.Drawing.Point(12, 107);
            this.label_Frame.Name = "label_Frame";
            this.label_Frame.Size = new System.Drawing.Size(47, 20);
            this.label_Frame.TabIndex = 346;
            this.label_Frame.Text = "场频:";
            this.label_Frame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_IsNewPcbVersion
            // 
            this.checkBox_IsNewPcbVersion.AutoEllipsis = true;
            this.checkBox_IsNewPcbVersion.Location = new System.Drawing.Point(205, 401);
            this.checkBox_IsNewPcbVersion.Name = "checkBox_IsNewPcbVersion";
            this.checkBox_IsNewPcbVersion.Size = new System.Drawing.Size(77, 21);
            this.checkBox_IsNewPcbVersion.TabIndex = 333;
            this.checkBox_IsNewPcbVersion.Text = "新版PCB";
            this.checkBox_IsNewPcbVersion.UseVisualStyleBackColor = true;
            this.checkBox_IsNewPcbVersion.CheckedChanged += new System.EventHandler(this.checkBox_IsNewPcbVersion_CheckedChanged);
            // 
            // label_PrePullParameterArange
            // 
            this.label_PrePullParameterArange.AutoEllipsis = true;
            this.label_PrePullParameterArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_PrePullParameterArange.Location = new System.Drawing.Point(273, 55);
            this.label_PrePullParameterArange.Name = "label_PrePullParameterArange";
            this.label_PrePullParameterArange.Size = new System.Drawing.Size(52, 20);
            this.label_PrePullParameterArange.TabIndex = 330;
            this.label_PrePullParameterArange.Text = "(0~3)";
            this.label_PrePullParameterArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PrePullParameter
            // 
            this.label_PrePullParameter.AutoEllipsis = true;
            this.label_PrePullParameter.Location = new System.Drawing.Point(12, 55);
            this.label_PrePullParameter.Name = "label_PrePullParameter";
            this.label_PrePullParameter.Size = new System.Drawing.Size(77, 20);
            this.label_PrePullParameter.TabIndex = 327;
            this.label_PrePullParameter.Text = "预下拉参数";
            this.label_PrePullParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorBegin
            // 
            this.label_ErrorBegin.AutoEllipsis = true;
            this.label_ErrorBegin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ErrorBegin.Location = new System.Drawing.Point(169, 47);
            this.label_ErrorBegin.Name = "label_ErrorBegin";
            this.label_ErrorBegin.Size = new System.Drawing.Size(63, 20);
            this.label_ErrorBegin.TabIndex = 329;
            this.label_ErrorBegin.Text = "(>=7)";
            this.label_ErrorBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ErrorStartValue
            // 
            this.label_ErrorStartValue.AutoEllipsis = true;
            this.label_ErrorStartValue.Location = new System.Drawing.Point(5, 47);
            this.label_ErrorStartValue.Name = "label_ErrorStartValue";
            this.label_ErrorStartValue.Size = new System.Drawing.Size(77, 20);
            this.label_ErrorStartValue.TabIndex = 328;
            this.label_ErrorStartValue.Text = "误差启动值";
            this.label_ErrorStartValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(624, 530);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 314;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_FixValue);
            this.groupBox1.Controls.Add(this.numericUpDown_FixValue);
            this.groupBox1.Controls.Add(this.numericUpDown_ErrorBegin);
            this.groupBox1.Controls.Add(this.label_3dRange);
            this.groupBox1.Controls.Add(this.label_ErrorStartValue);
            this.groupBox1.Controls.Add(this.label_ErrorBegin);
            this.groupBox1.Controls.Add(this.numericUpDown_3DParam);
            this.groupBox1.Controls.Add(this.label_3DParam);
            this.groupBox1.Location = new System.Drawing.Point(18, 547);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 13);
            this.groupBox1.TabIndex = 315;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;
            // 
            // UC_LS9935Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.tabControl_Extend);
            this.Name = "UC_LS9935Extend";
            this.Size = new System.Drawing.Size(752, 575);
            this.Load += new System.EventHandler(this.UC_LS9935Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineGreen)).EndInit();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FixValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ROScale)).EndInit();
            this.groupBox_RowConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TotalNumber)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreParamValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_3DParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpVoltateThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColEliminateUpPointOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ErrorBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RedDataPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GreenDataPhase)).EndInit();
            this.tabControl_Extend.ResumeLayout(false);
            this.tabPage_Common.ResumeLayout(false);
            this.groupBox_NormalSet.ResumeLayout(false);
            this.groupBox_NormalSet.PerformLayout();
            this.panel_GammaParan.ResumeLayout(false);
            this.panel_GammaParan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_GammaStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxBrightValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueFirstLineLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_blueOpenTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenFirstLineLowGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redFirstLineLowGray)).EndInit();
            this.tabPage_Extend.ResumeLayout(false);
            this.groupBox_AnotherShadow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ColUpDriveOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModePinControlOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CourrentThresholdVoltageOne)).EndInit();
            this.groupBox_AnotherConfig.ResumeLayout(false);
            this.groupBox_AnotherConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bluePersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_greenPersentGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_redPersentGain)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
