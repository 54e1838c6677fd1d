/*
 * Shows and edits the extended settings of a CT9932 display driver chip on a WinForms user
 * control, keeping them in a ChipLS9932ExtendProperty. Assigning ScanBdProp copies the scan
 * board's chip property into that working object. When the control's Load event fires, OnLoad
 * translates the option texts, calls SetRange, and then InitilizeUI writes each stored value into
 * its control. The constructor builds the controls before it wires the events, so every
 * subscription finds a real control. While InitilizeUI fills the controls it keeps _isChangeValue
 * true, and UpdateGamma checks that flag so programmatic changes do not reload the gamma defaults.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

/// 芯片扩展功能类
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LS9932Extend : UC_ChipExtendBase
    {
        #region 变量

        /// <summary>
        /// Three option texts, filled in the constructor and overwritten in place by Translate;
        /// index 0 is the off option.
        /// </summary>
        private string[] _eliminateModle;
        /// <summary>
        /// Backing store for ScanBdProp; while it is null, InitilizeUI returns without touching any
        /// control.
        /// </summary>
        private ScanBoardProperty _scanBdProp;
        /// <summary>
        /// 值变化标志。
        /// </summary>
        private bool _isChangeValue;
        /// <summary>
        /// Four low power mode texts whose positions are the LowPowerMode values 0 to 3 shown in
        /// comboBoxWithTooltip1; readonly only fixes the array reference, so Translate can still
        /// replace its elements.
        /// </summary>
        private readonly string[] _lowPrower = {"低功耗关闭","低功耗模式1","低功耗模式2","低功耗模式3"};

        /// <summary>
        /// 矫正存储数据
        /// </summary>
        ChipLS9932ExtendProperty extendProperty = new ChipLS9932ExtendProperty();
        #endregion

        /// <summary>
        /// Language table cached by Translate from base.LanguageTable and used for every lookup
        /// there.
        /// </summary>
        private Hashtable _hsTable;

        #region 控件
        private IContainer components;
        private TabControl tabControl_Extend;
        private TabPage tabPage_Common;
        private TabPage tabPage_Extend;
        private GroupBox groupBox_NormalSet;
        private GroupBox groupBox_AnotherConfig;
        public CrystalButton crystalButton_SendData;
        public GroupBox label_Gain;
        /// <summary>
        /// The three gain text boxes have their LostFocus handlers detached and attached again in
        /// AddEventHandlers, so each is registered once.
        /// </summary>
        public FloatNumberTextbox floatNumberTextbox_BCurrentGain;
        public FloatNumberTextbox floatNumberTextbox_GCurrentGain;
        public FloatNumberTextbox floatNumberTextbox_RCurrentGain;
        public CheckBox checkBox_WhiteBalance;
        public Label label4;
        public Label label5;
        public Label label6;
        /// <summary>
        /// OnLoad calls the scroll handlers of these three bars directly, right after the controls
        /// are filled.
        /// </summary>
        public HScrollBar hScrollBar_BCurrentGain;
        public HScrollBar hScrollBar_GCurrentGain;
        public HScrollBar hScrollBar_RCurrentGain;
        private Label label_BrightnessMaximumUnit;
        private NumericUpDown numericUpDown_BrightnessMaximum;
        private Label label_TheBrightness;
        private NumericUpDown numericUpDown_BLowGrayColorCompensation;
        private NumericUpDown numericUpDown_GLowGrayColorCompensation;
        private Label label_LowGrayColorCompensationUnit;
        private NumericUpDown numericUpDown_RLowGrayColorCompensation;
        private Label label_LowAshColorCastCompensation;
        private NumericUpDown numericUpDown_BVC1;
        private NumericUpDown numericUpDown_GVC1;
        private Label label_VC1Range;
        private NumericUpDown numericUpDown_RVC1;
        private Label label_VC1;
        private NumericUpDown numericUpDown_BBlankingLevel;
        private NumericUpDown numericUpDown_GBlankingLevel;
        private Label label_BlankingLevelRange;
        private NumericUpDown numericUpDown_RBlankingLevel;
        private Label label_ShadowEliminationLevel1;
        private NumericUpDown numericUpDown_BCouplingOptimizationOne;
        private NumericUpDown numericUpDown_GCouplingOptimizationOne;
        private Label label_CouplingOptimizationOneRange;
        private NumericUpDown numericUpDown_RCouplingOptimizationOne;
        private Label label_CrossCouplingToAdjust;
        private NumericUpDown numericUpDown_BCaterpillarOptimization;
        private NumericUpDown numericUpDown_GCaterpillarOptimization;
        private Label label_CaterpillarOptimizationRange;
        private NumericUpDown numericUpDown_RCaterpillarOptimization;
        private Label label_CaterpillarOptimization;
        private NumericUpDown numericUpDown_BTimeDivisionOpen;
        private NumericUpDown numericUpDown_GTimeDivisionOpen;
        private Label label_TimeDivisionOpenRange;
        private NumericUpDown numericUpDown_RTimeDivisionOpen;
        private Label label_TimeDivisionOpen;
        private Label label_PictureOptimizationRange;
        private NumericUpDown numericUpDown_PictureOptimization;
        private Label checkBox_TakePhotosOptimization;
        public Label label_OpenTestGradeRange;
        public NumericUpDown numericUpDown_blueOpenTest;
        public NumericUpDown numericUpDown_greenOpenTest;
        public Label label_OpenTestGrade;
        public NumericUpDown numericUpDown_redOpenTest;
        public CheckBox checkBox_OpenTestSwitch;
        public CheckBox checkBox_GammaParameter;
        public Panel panel_GammaParan;
        public Label label_GammaParaRange;
        public Label label_GammaShiftRange;
        /// <summary>
        /// InitilizeUI sets this from GammaValue only when the value fits between Minimum and
        /// Maximum; its ValueChanged runs WhenGammaValueChanged.
        /// </summary>
        public NumericUpDown numericUpDown_GammaValue;
        public Label label_GammaModulus9960;
        /// <summary>
        /// Fed from GammaShift under the same range check, and set again by UpdateGamma from the
        /// default gamma shift.
        /// </summary>
        public NumericUpDown numericUpDown_GammaStep;
        /// <summary>
        /// Shows GammaStartValue as text; UpdateGamma overwrites it with the default start value,
        /// and TextChanged runs WhenMinGamaTextChanged.
        /// </summary>
        public TextBox textBox_minGama;
        public Label label_minGama;
        public CrystalButton crystalButton_DefaultGamma;
        public Label label_MaxGama;
        public Label label_GammaStep;
        public NumericUpDown numericUpDown_LineCharge;
        public Label label_LineChargeval;
        public Label label_LineCharge9929;
        public Label label_ModePinControlRange;
        public NumericUpDown numericUpDown_ModePinControlThree;
        public NumericUpDown numericUpDown_ModePinControlTwo;
        public NumericUpDown numericUpDown_ModePinControlOne;
        public Label label_ModePinControl;
        public Label label_CourrentThresholdVoltageLimit;
        public NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        public NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        public Label label_CourrentThresholdVoltage;
        public NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        private NumericUpDown numericUpDown_CommunicationPWMLow;
        private Label label_CommunicationPWMRange;
        private NumericUpDown numericUpDown_CommunicationPWMHigh;
        private Label label_CommunicationPWM;
        private Label label_MinPWMRange;
        private NumericUpDown numericUpDown_MinPWM;
        private Label label_MinPlus;
        public NumericUpDown numericUpDown_StartColorFour;
        public Label label_StartColorLimit;
        public Label label_StartColor;
        public CrystalButton crystalButton_LineClockPhaseDefual;
        public Label label_LineOutPutDalayLimit;
        public NumericUpDown numericUpDown_LineOutPutDalay;
        public Label label_LineOutPutDalay;
        public Label label_LineClockPhaseLimit;
        public NumericUpDown numericUpDown_LineClockPhase;
        public Label label_LineClockPhase;
        public Label label_RowMergeModeLimit;
        public NumericUpDown numericUpDown_RowMergeMode;
        public Label label_RowMergeMode;
        public Label label_sysClkAndPhase_range;
        /// <summary>
        /// InitilizeUI assigns Value directly, so SystemClock must lie within this control's
        /// Minimum and Maximum or NumericUpDown throws ArgumentOutOfRangeException.
        /// </summary>
        public NumericUpDown numericUpDown_sysClkAndPhase;
        public Label label_Frame_range;
        public NumericUpDown numericUpDown_Frame;
        public Label label_sysClkAndPhase;
        public Label label_MHz;
        public Label label_Frequence;
        public Label label_Frame;
        public Label label_FixValueRange;
        public Label label_FixValue;
        public NumericUpDown numericUpDown_FixValue;
        /// <summary>
        /// Items are rebuilt from the string forms of StarRefreshRateList on each InitilizeUI run,
        /// and the stored rate is then looked up among them.
        /// </summary>
        public ComboBoxWithTooltip comboBox_StartRefresh;
        /// <summary>
        /// Items are rebuilt from the string forms of HighNumberList; the selection is the position
        /// of HighNumber, or the last item when it is missing.
        /// </summary>
        public ComboBoxWithTooltip comboBox_highNumber;
        public Label label_highNumber;
        public Label label_Hz;
        public Label label_StartRefresh;
        public NumericUpDown numericUpDown_Conpensate;
        /// <summary>
        /// InitilizeUI adds no items here; it selects RGBSeq only when items are present and the
        /// index is below their count.
        /// </summary>
        public ComboBox comboBox_RGBSort;
        public Label label_RGBSort;
        public CrystalButton crystalButton_Conpensate;
        public Label label_ConpenSation;
        private Label label_3DParamRange;
        private NumericUpDown numericUpDown_3DParam;
        private Label label_3DParam;
        private NumericUpDown numericUpDown_MultiRateR;
        private Label label_MultiRateRange;
        private Label label2_gears;
        public Label label_SlowOpen3;
        public NumericUpDown numericUpDown_ColEliminateUpPointTwo;
        public NumericUpDown numericUpDown_FirstLineBlue;
        public NumericUpDown numericUpDown_FirstLineGreen;
        public Label label_ColEliminateUpPointLimit;
        public Label label_FirstLineRedL;
        public NumericUpDown numericUpDown_ColEliminateUpPointOne;
        public NumericUpDown numericUpDown_FirstLineRed;
        public NumericUpDown numericUpDown_ColEliminateUpPointThree;
        public Label label_SlowOpen1;
        public Label label_SlowOpen2;
        public NumericUpDown numericUpDown_ColUpVoltateOne;
        public Label label__ColUpVoltateLimit;
        public NumericUpDown numericUpDown_ColUpVoltateThree;
        public NumericUpDown numericUpDown_ColUpVoltateTwo;
        public CheckBox checkBox_PassThrough;
        /// <summary>
        /// Although it is a check box used like a label, it is checked only when
        /// HighFrequenceStatus equals 1; any other value leaves it unchecked.
        /// </summary>
        public CheckBox label_ElectricityAmend;
        public CrystalButton crystalButton_Test;
        private NumericUpDown numericUpDown_MultiRateB;
        private NumericUpDown numericUpDown_MultiRateG;
        public CheckBox checkBox_CorrectionEnable;
        /// <summary>
        /// Holds the four _lowPrower texts, so its selected index is the LowPowerMode value.
        /// </summary>
        public ComboBoxWithTooltip comboBoxWithTooltip1;
        public Label label_FlikerRange;
        public NumericUpDown numericUpDown_Filker;
        public Label label_showHigh;
        public TextBox textBox_MaxGama;
        #endregion

        /// <summary>
        /// 显示驱动芯片扩展功能UI控件的实例。
        /// </summary>
        public UC_LS9932Extend()
        {
            // Filled before Load runs Translate, which overwrites entries 0 to 2 in place, so the
            // array must keep at least three items.
            _eliminateModle = new[] { "关闭", "启用右", "启用左"};

            // Creates the controls; it must come before Initialization, because AddEventHandlers
            // subscribes to control events and a null control field would throw.
            InitializeComponent();
            Initialization();
        }

        /// <summary>
        /// Wires all control events once from the constructor; most handlers are lambdas that drop
        /// sender and arguments and call a parameterless method.
        /// </summary>
        private void AddEventHandlers()
        {
            // Values reach the controls only at Load, so ScanBdProp has to be assigned before the
            // control is first shown for the stored settings to appear.
            Load += (s, e) => OnLoad();

            numericUpDown_GammaValue.ValueChanged += (s, e) => WhenGammaValueChanged();
            textBox_minGama.TextChanged += (s, e) => WhenMinGamaTextChanged();

            comboBox_highNumber.SelectedIndexChanged += (s, e) => WhenHighNumberModeSelectedIndexChanged();

            comboBox_StartRefresh.SelectedIndexChanged += (s, e) => WhenStartRefreshSelectedIndexChanged();

            numericUpDown_sysClkAndPhase.ValueChanged += (s, e) => WhenSysClkAndPhaseValueChanged();

            crystalButton_SendData.Click += (s, e) => WhenSendDataClick();

            crystalButton_DefaultGamma.Click += (s, e) => WhenDefaultGammaClick();

            crystalButton_Conpensate.Click += (s, e) => WhenConpensateClick();

            // The three rate controls share one handler, so a change to any colour runs the same
            // code.
            numericUpDown_MultiRateR.ValueChanged += (s, e) => WhenMultiValueChanged();

            numericUpDown_MultiRateG.ValueChanged += (s, e) => WhenMultiValueChanged();

            numericUpDown_MultiRateB.ValueChanged += (s, e) => WhenMultiValueChanged();

            numericUpDown_Conpensate.ValueChanged += (s, e) => WhenConpensateValueChanged();

            checkBox_PassThrough.CheckedChanged += (s, e) => WhenPassThroughCheckedChanged();

            checkBox_GammaParameter.CheckedChanged += (s, e) => WhenGammaParameterCheckedChanged();

            numericUpDown_GammaStep.ValueChanged += (s, e) => WhenGammaStepValueChanged();

            // One shared handler serves all three threshold voltage controls, as the mode pin
            // controls below share theirs.
            numericUpDown_CourrentThresholdVoltageOne.ValueChanged += (s, e) => numericUpDown_CourrentThresholdVoltage_ValueChanged();
            numericUpDown_CourrentThresholdVoltageTwo.ValueChanged += (s, e) => numericUpDown_CourrentThresholdVoltage_ValueChanged();
            numericUpDown_CourrentThresholdVoltageThree.ValueChanged += (s, e) => numericUpDown_CourrentThresholdVoltage_ValueChanged();

            numericUpDown_ModePinControlOne.ValueChanged += (s, e) => numericUpDown_ModePinControlOne_ValueChanged();
            numericUpDown_ModePinControlTwo.ValueChanged += (s, e) => numericUpDown_ModePinControlOne_ValueChanged();
            numericUpDown_ModePinControlThree.ValueChanged += (s, e) => numericUpDown_ModePinControlOne_ValueChanged();

            ////限制数值，在外拆映射。
            floatNumberTextbox_RCurrentGain.LostFocus -= floatNumberTextbox_RCurrentGain_LostFocus;
            // Removing a delegate that was never added does nothing, so this detach-then-attach
            // pair leaves exactly one registration of each LostFocus handler.
            floatNumberTextbox_GCurrentGain.LostFocus -= floatNumberTextbox_GCurrentGain_LostFocus;
            floatNumberTextbox_BCurrentGain.LostFocus -= floatNumberTextbox_BCurrentGain_LostFocus;
            floatNumberTextbox_RCurrentGain.LostFocus += floatNumberTextbox_RCurrentGain_LostFocus;
            floatNumberTextbox_GCurrentGain.LostFocus += floatNumberTextbox_GCurrentGain_LostFocus;
            floatNumberTextbox_BCurrentGain.LostFocus += floatNumberTextbox_BCurrentGain_LostFocus;
        }
        /// <summary>
        /// 配置属性。
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            // Returns the last assigned board property, whatever its chip property type was.
            get
            {
                return _scanBdProp;
            }
            // Updates the working settings first and then stores the board property.
            set
            {

                // Only a ChipLS9932ExtendProperty is taken over; for any other chip property type,
                // or a null one, the cast yields null and extendProperty keeps its previous
                // values, while _scanBdProp is still replaced.
                var prop = value.ChipPropey as ChipLS9932ExtendProperty;
                if (prop != null)
                {
                    // Writes into the long-lived extendProperty instance, the object OnLoad later
                    // displays, instead of replacing that field.
                    prop.CopyTo(extendProperty);
                }
                // A non-null value stored here is what lets InitilizeUI go past its first check.
                _scanBdProp = value;
            }
        }

        /// <summary>
        /// Called once from the constructor after the controls exist; it sets the chip type this
        /// control reports and then wires the handlers.
        /// </summary>
        private void Initialization()
        {
            ChipType = ChipType.CT9932;
            AddEventHandlers();
        }

        #region 翻译
        /// <summary>
        /// 翻译语言。
        /// </summary>
        private void Translate()
        {
            // Each lookup below passes the current text as its last argument, and the result
            // replaces the entry at the same index, so option order, and with it the meaning of
            // each index, stays unchanged.
            _hsTable = base.LanguageTable;

            _eliminateModle[0] = GetLangControlText(_hsTable, "Close", _eliminateModle[0]);
            _eliminateModle[1] = GetLangControlText(_hsTable, "Right", _eliminateModle[1]);
            _eliminateModle[2] = GetLangControlText(_hsTable, "Left", _eliminateModle[2]);

            _lowPrower[0] = GetLangControlText(_hsTable, "LowPowerClose", _lowPrower[0]);
            _lowPrower[1] = GetLangControlText(_hsTable, "LowPowerOne", _lowPrower[1]);
            _lowPrower[2] = GetLangControlText(_hsTable, "LowPowerTwo", _lowPrower[2]);
            _lowPrower[3] = GetLangControlText(_hsTable, "LowPower3", _lowPrower[3]);
        }
        #endregion
        /// <summary>
        /// 初始化界面。
        /// </summary>
        /// <param name="extendProp">扩展配置。</param>
        private void InitilizeUI(ChipLS9932ExtendProperty extendProp)
        {
            // Raised for the whole fill so code that tests the flag, such as UpdateGamma, ignores
            // the control changes made here; each of the three exits resets it to false.
            _isChangeValue = true;
            // Without a board property nothing is shown, and the flag is cleared before returning.
            if (ScanBdProp == null)
            {
                _isChangeValue = false;
                return;
            }

            // GetLowPowerMode is called before LowPowerMode is read, as GetShowFlicker comes
            // before Flicker and GetCorrectionDispersion before the resistance values.
            extendProp.GetLowPowerMode();

            //低功耗
            comboBoxWithTooltip1.Items.Clear();
            // Items are rebuilt from the translated texts, so item i is mode i; a LowPowerMode
            // outside 0 to 3 makes the SelectedIndex assignment throw ArgumentOutOfRangeException.
            foreach (var s in _lowPrower)
            {
                comboBoxWithTooltip1.Items.Add(s);
            }
            comboBoxWithTooltip1.SelectedIndex = extendProp.LowPowerMode;


           
            //Flicker
            extendProp.GetShowFlicker();
            SetNumericUpDownControlValue(numericUpDown_Filker, extendProp.Flicker);

            //GammaStartValue
            textBox_minGama.Text = extendProp.GammaStartValue.ToString();
            //GammaMaxValue
            textBox_MaxGama.Text = extendProp.GammaMaxValue.ToString();

            //GAMMASTEP
            if (extendProp.GammaShift >= numericUpDown_GammaStep.Minimum && extendProp.GammaShift <= numericUpDown_GammaStep.Maximum)
            {
                // Applied only inside the control's range; otherwise the control keeps whatever
                // value it had before.
                SetNumericUpDownControlValue(numericUpDown_GammaStep, (decimal)(extendProp.GammaShift));
            }

            //GAMMAValue
            if ((decimal)extendProp.GammaValue >= numericUpDown_GammaValue.Minimum &&
                (decimal)extendProp.GammaValue <= numericUpDown_GammaValue.Maximum)
            {
                // Same guard for the gamma value, which is converted to decimal so it can be
                // compared with Minimum and Maximum.
                SetNumericUpDownControlValue(numericUpDown_GammaValue, (decimal)extendProp.GammaValue);
            }


            //亮度校正SWITCH
            checkBox_CorrectionEnable.Checked = extendProp.CorrectionState;
            //图像质量优化
            SetNumericUpDownControlValue(numericUpDown_PictureOptimization, extendProp.TakePicturesOptimization);
            //分离波长优化量一
            SetNumericUpDownControlValue(numericUpDown_RTimeDivisionOpen, extendProp.TimeDivisionOpenOne);
            // Each colour group below fills its red, green and blue controls from the One, Two and
            // Three properties in that order.
            SetNumericUpDownControlValue(numericUpDown_GTimeDivisionOpen, extendProp.TimeDivisionOpenTwo);
            SetNumericUpDownControlValue(numericUpDown_BTimeDivisionOpen, extendProp.TimeDivisionOpenThree);
            //直通模式
            checkBox_PassThrough.Checked = (extendProp.PassThroughMode != 0);
            //毛毛虫优化
            SetNumericUpDownControlValue(numericUpDown_RCaterpillarOptimization, extendProp.CaterpillarOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCaterpillarOptimization, extendProp.CaterpillarOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_BCaterpillarOptimization, extendProp.CaterpillarOptimizationThree);
            // 耦合调节优化一
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, extendProp.CouplingOptimizationOneOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, extendProp.CouplingOptimizationOneTwo);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, extendProp.CouplingOptimizationOneThree);
            //消隐电平
            SetNumericUpDownControlValue(numericUpDown_RBlankingLevel, extendProp.BlankingLevelOne);
            SetNumericUpDownControlValue(numericUpDown_GBlankingLevel, extendProp.BlankingLevelTwo);
            SetNumericUpDownControlValue(numericUpDown_BBlankingLevel, extendProp.BlankingLevelThree);
            // VC1
            SetNumericUpDownControlValue(numericUpDown_RVC1, extendProp.VC1One);
            SetNumericUpDownControlValue(numericUpDown_GVC1, extendProp.VC1Two);
            SetNumericUpDownControlValue(numericUpDown_BVC1, extendProp.VC1Three);
            //最大亮度
            SetNumericUpDownControlValue(numericUpDown_BrightnessMaximum, extendProp.MaxBrightness);
            //低灰色彩补偿
            SetNumericUpDownControlValue(numericUpDown_RLowGrayColorCompensation, extendProp.LowGrayColorCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayColorCompensation, extendProp.LowGrayColorCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayColorCompensation, extendProp.LowGrayColorCompensationThree);
            //3D回扫参数调节
            SetNumericUpDownControlValue(numericUpDown_3DParam, extendProp.Value3D);
            //开路检测开关
            checkBox_OpenTestSwitch.Checked = (extendProperty.ModuleSwitch > 0 ? true : false);
            //开路检测分度
            SetNumericUpDownControlValue((numericUpDown_redOpenTest), extendProperty.RedOpenDetection);
            // The open detection switch and the three detection values read the extendProperty
            // field rather than the parameter; OnLoad passes extendProperty, so on that path both
            // name the same object. The switch is on for any ModuleSwitch above 0.
            SetNumericUpDownControlValue((numericUpDown_greenOpenTest), extendProperty.GreenOpenDetection);
            SetNumericUpDownControlValue((numericUpDown_blueOpenTest), extendProperty.BlueOpenDetection);

            SetNumericUpDownControlValue(numericUpDown_StartColorFour, extendProp.StartColorFour);

            SetNumericUpDownControlValue(numericUpDown_LineCharge, extendProp.LineCharge);

            SetNumericUpDownControlValue(numericUpDown_RowMergeMode, extendProp.RowMergeMode);
            //电流补偿调试
            InitCurrentGain();
            //场频
            SetNumericUpDownControlValue(numericUpDown_Frame, extendProp.FriedFreuquance);
            //时钟及相位设置·
            numericUpDown_sysClkAndPhase.Value = extendProp.SystemClock;
            //补偿量
            numericUpDown_Conpensate.Value = (decimal)extendProp.CompensateValue;
            //直通模式
            checkBox_PassThrough.Checked = (extendProp.PassThroughMode != 0);
            SetNumericUpDownControlValue(numericUpDown_LineClockPhase, extendProp.LineClockPhase);
            SetNumericUpDownControlValue(numericUpDown_LineOutPutDalay, extendProp.LineOutPutDalay);


            //电流补偿（调试）
            label_ElectricityAmend.Checked = (extendProp.HighFrequenceStatus == 1);

            //尖顶波个数
            int counter = 0;
            // Counter is the position of the stored high number, found by comparing string forms
            // until the first match.
            comboBox_highNumber.Items.Clear();

            foreach (var value in extendProp.HighNumberList)
            {
                comboBox_highNumber.Items.Add(value.ToString());
            }

            // Stops at the first equal entry, so with duplicates the earliest one is selected.
            foreach (var value in extendProp.HighNumberList)
            {
                if (value.ToString() != extendProp.HighNumber.ToString())
                {
                    counter++;
                }
                else
                {
                    break;
                }
            }
            // When nothing matches, counter equals Count and the last item is chosen instead. With
            // {2, 4, 8}, HighNumber 4 gives index 1, while 5 runs to 3 and so selects index 2; an
            // empty list gives -1, which leaves the box without a selection.
            if (counter == extendProp.HighNumberList.Count)
            {
                comboBox_highNumber.SelectedIndex = counter - 1;
            }
            else
            {
                comboBox_highNumber.SelectedIndex = counter;
            }
            //开机电流校正
            SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageOne, extendProp.CurrentThresholdVoltateOne);
            SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageTwo, extendProp.CurrentThresholdVoltateTwo);
            SetNumericUpDownControlValue(numericUpDown_CourrentThresholdVoltageThree, extendProp.CurrentThresholdVoltateThree);
            //模式控制引脚
            SetNumericUpDownControlValue(numericUpDown_ModePinControlOne, extendProp.ModePinControlOne);
            SetNumericUpDownControlValue(numericUpDown_ModePinControlTwo, extendProp.ModePinControlTwo);
            SetNumericUpDownControlValue(numericUpDown_ModePinControlThree, extendProp.ModePinControlThree);
            //最小pwm宽度和OE电平
            SetNumericUpDownControlValue(numericUpDown_MinPWM, extendProp.MinWidth);
            SetNumericUpDownControlValue(numericUpDown_CommunicationPWMHigh, extendProp.OEHiLevel);
            SetNumericUpDownControlValue(numericUpDown_CommunicationPWMLow, extendProp.OELoLevel);

            //显示频率调整 
            extendProp.GetCorrectionDispersion();

            // Read right after GetCorrectionDispersion is called, and each of these controls runs
            // WhenMultiValueChanged while the flag is still set.
            SetNumericUpDownControlValue(numericUpDown_MultiRateR, extendProp.RedResistance);
            SetNumericUpDownControlValue(numericUpDown_MultiRateG, extendProp.GreenResistance);
            SetNumericUpDownControlValue(numericUpDown_MultiRateB, extendProp.BlueResistance);


            SetNumericUpDownControlValue(numericUpDown_FixValue, extendProp.FixValue);
            //消除余晖
            SetNumericUpDownControlValue(numericUpDown_FirstLineRed, extendProp.ShadowZeroVal0);
            SetNumericUpDownControlValue(numericUpDown_FirstLineGreen, extendProp.ShadowZeroVal1);
            SetNumericUpDownControlValue(numericUpDown_FirstLineBlue, extendProp.ShadowZeroVal2);

            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateOne, extendProp.MidGrayColorCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateTwo, extendProp.MidGrayColorCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_ColUpVoltateThree, extendProp.MidGrayColorCompensationThree);

            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointOne, extendProp.HighGraySacleCompensationOne);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointTwo, extendProp.HighGraySacleCompensationTwo);
            SetNumericUpDownControlValue(numericUpDown_ColEliminateUpPointThree, extendProp.HighGraySacleCompensationThree);

            // Same search as for the high number box, now for the stored start refresh rate;
            // counter is reset, because it still holds the previous result.
            comboBox_StartRefresh.Items.Clear();
            counter = 0;
            foreach (var value in extendProp.StarRefreshRateList)
            {
                comboBox_StartRefresh.Items.Add(value.ToString());
            }
            foreach (var value in extendProp.StarRefreshRateList)
            {
                if (value.ToString() != extendProp.StarRefreshRate.ToString())
                {
                    counter++;
                }
                else
                {
                    break;
                }
            }

            // A rate missing from the list selects the last entry. The count comes from
            // extendProperty, which is the object OnLoad passes in as extendProp.
            if (counter == extendProperty.StarRefreshRateList.Count)
            {
                comboBox_StartRefresh.SelectedIndex = counter - 1;
            }
            else
            {
                comboBox_StartRefresh.SelectedIndex = counter;
            }

            // ROScale小于1时，乘以100后再赋给ROScale
            if (extendProp.ROScale < 1)
            {
                // Changes the stored property itself: 0.5 becomes 50. Each run scales again while
                // the value stays below 1, so 0.005 becomes 0.5 after one load and 50 after a
                // second, and 0 or a negative value is multiplied on every run.
                extendProp.ROScale *= 100;
            }

            //时钟自适应
            extendProperty.GetShiftClockSelf();
            //自适应灰度选择控制
            extendProperty.GetShiftLen6619Self();

            // With an empty RGB order box nothing can be selected, so the fill ends here and the
            // flag is cleared.
            if (comboBox_RGBSort.Items.Count == 0)
            {
                _isChangeValue = false;
                return;
            }
            // The index is set only when the stored order is below the item count; otherwise the
            // previous selection stays.
            if (extendProperty.RGBSeq < comboBox_RGBSort.Items.Count)
            {
                comboBox_RGBSort.SelectedIndex = extendProp.RGBSeq;
            }



            // Cleared only after every control has been filled, so change handlers raised above
            // still saw the flag set.
            _isChangeValue = false;
        }
        #region 界面显示

        /// <summary>
        /// Runs on the Load event. Translate comes first so the option texts added to the combo
        /// boxes are already translated, and SetRange runs before InitilizeUI, whose gamma checks
        /// compare against the controls' Minimum and Maximum.
        /// </summary>
        private void OnLoad()
        {
            Translate();   //多语言翻译
            SetRange();//设置控件范围
            InitilizeUI(this.extendProperty);//显示设置界面
            // Outside the designer, the three gain scroll handlers are run once with null sender
            // and arguments, so those handlers must work without either.
            if (!base.DesignMode)
            {
                hScrollBar_RCurrentGain_Scroll(null, null);
                hScrollBar_GCurrentGain_Scroll(null, null);
                hScrollBar_BCurrentGain_Scroll(null, null);
            }
        }
        #endregion
        #region 事件处理
        /// <summary>
        /// Replaces the shown gamma start value and step with the defaults that
        /// GetGammaDefaultClock returns through its out parameters. It is skipped while InitilizeUI
        /// is filling the controls, so loading keeps the stored values.
        /// </summary>
        private void UpdateGamma()
        {
            if (extendProperty == null || _isChangeValue)
            {
                return;
            }

            extendProperty.GetGammaDefaultClock(out int gammaStartValue, out int gammaShift);
            textBox_minGama.Text = gammaStartValue.ToString();
            // A direct Value assignment throws if gammaShift is outside the step control's range,
            // and when the value differs it raises ValueChanged, which runs
            // WhenGammaStepValueChanged.
            numericUpDown_GammaStep.Value = gammaShift;
        }
        #endregion
    }
}
