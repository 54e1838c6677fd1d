/*
 * Backs a WinForms settings page for one LED driver chip. It loads a ScanBoardProperty into the
 * data clock, gray clock, performance and row decoding controls, and writes user edits back into
 * that same object. Setting ScanBdProperty or SenderProperty runs UpdateParameters, which rebuilds
 * the choice lists, loads and validates each stored value, and shows a decode panel only when the
 * module's DecType matches it. Most change handlers call a Save method that stores the value and
 * recomputes dependent ranges, then call UpdateCapability. UpdateCapability reruns the capability
 * calculation, raises CapValueChanged and refreshes derived displays such as GCLK frequency and
 * refresh rate. The _bInitControl flag keeps combo text loaded by code from being saved back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;
using PMNRStruct = Nova.PDLayer.Plugins.ChipCommon.PMNRStruct; // the clock-ratio rows (068)



namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICND2076驱动芯片特性控制页面。
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipICND2076 : UC_Capability_Base, ICapabilityUserControl
    {
        #region variables

        /// <summary>
        /// Static, so every instance shares one list, and each call to InitDataClockControl clears
        /// and refills it. Each entry pairs a DclkUnitCycle value with the one-decimal MHz number
        /// shown in comboBox_ShiftClock, in the same order as the combo's items. SaveShiftClock and
        /// UpdateShiftClock translate between the two through it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Holds the value received through ClkAndPhase. UpdateShiftClock divides its Clock by
        /// DclkUnitCycle to show a frequency when the current cycle count has no entry in the shift
        /// clock map.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Six localized gray-scale captions filled by InitGrayControl, each falling back to
        /// built-in text when the language table has no entry for it.
        /// </summary>
        private string[] numTextBox_GrayScaleStr = new string[6];

        /// <summary>
        /// True while UpdateShiftClock, UpdatePhaseControl and UpdateDutyControl write combo text.
        /// The SelectedIndexChanged handlers they trigger then reach SaveShiftClock and SaveOccupy,
        /// which return without saving the value just loaded. SavePhase does not read this flag.
        /// </summary>
        private bool _bInitControl = false;

        #endregion


        #region 属性


        /// <summary>
        /// 对应的芯片信息
        /// </summary>
        private ChipICND2076Info _chipInfo = null;
        /// <summary>
        /// Calculator of the chip info, cast to the chip-specific type; the cast gives null if the
        /// calculator is of another type. GrayScaleToString uses it to turn a GCLK count into a
        /// gray depth.
        /// </summary>
        private ChipICND2076Caculator commonCaculator
        {
            get { return _chipInfo.CommonCaculator as ChipICND2076Caculator; }
        }


        /// <summary>
        /// 扫描板信息
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Chip-specific view of the scan board capability. It is null when ScanBdCap holds another
        /// type, and UpdateCapability then returns early.
        /// </summary>
        private ChipICND2076ScannerCapability _scanBdCapability
        {
            get { return _chipInfo.ScanBdCap as ChipICND2076ScannerCapability; }
        }
        /// <summary>
        /// The same capability object, exposed through its interface type without the cast.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Casts ChipPropey of the current scan board property and gives null when it holds another
        /// type. Reading it with no property assigned throws, since _scanBdProperty is
        /// dereferenced.
        /// </summary>
        private ChipICND2076RGBVExtendProperty _extendProperty
        {
            get { return _scanBdProperty.ChipPropey as ChipICND2076RGBVExtendProperty; }
        }


        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                // Stored first, because every Init, Update and Save method below reads
                // _scanBdProperty and does nothing, or less, while it is null.
                _scanBdProperty = value;

                // The value must be non-null, since ChipPropey is read from it. When the property
                // carries this chip's extension, the GCLK P, M and N factors are first copied from
                // the extension into the scan board property. GetRFromPMN then matches against the
                // extension's factors when it picks the gray clock ratio.
                if (value.ChipPropey is ChipICND2076RGBVExtendProperty)
                {
                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICND2076RGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICND2076RGBVExtendProperty).GclkFreqM;
                    _scanBdProperty.GclkFreqN = (value.ChipPropey as ChipICND2076RGBVExtendProperty).GclkFreqN;
                }
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Only stored here. UpdateShiftClock reads it when the current DclkUnitCycle is not among
        /// the listed shift clocks.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 上位机卡参数信息
        /// </summary>
        private SenderProperty _senderProperty = null;

        public SenderProperty SenderProperty
        {
            set
            {
                // UpdateCapability returns early until both this and ScanBdProperty are set, so
                // whichever of the two is assigned last triggers the first full capability
                // calculation.
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Computed on each read by IsAllParasValid; nothing is cached here.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// These wrappers read the control value cast to the target type, and write through
        /// SetLimitedValue, so an out-of-range value lands on the nearest bound instead of
        /// throwing. A write that changes the value raises ValueChanged, which runs the matching
        /// save handler.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get { return (int)numericUpDown_lineOccation.Value; }
            set { SetLimitedValue(numericUpDown_lineOccation, value); }
        }

        public int NumericUpDown_lineBlankValue
        {
            get { return (int)numericUpDown_lineBlank.Value; }
            set { SetLimitedValue(numericUpDown_lineBlank, value); }
        }

        public int NumericUpDown_ctrlEndPointValue
        {
            get { return (int)numericUpDown_ctrlEndPoint.Value; }
            set { SetLimitedValue(numericUpDown_ctrlEndPoint, value); }
        }

        /// <summary>
        /// The designer gives the voltage and start scan controls minimum 0 and maxima of 7, 31 and
        /// 31, so the byte casts stay within range.
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get { return (byte)numericUpDown_LineBlankVoltage.Value; }
            set { SetLimitedValue(numericUpDown_LineBlankVoltage, value); }
        }

        public byte NumericUpDown_StartScan1Value
        {
            get { return (byte)numericUpDown_StartScan1.Value; }
            set { SetLimitedValue(numericUpDown_StartScan1, value); }
        }

        public byte NumericUpDown_StartScan2Value
        {
            get { return (byte)numericUpDown_StartScan2.Value; }
            set { SetLimitedValue(numericUpDown_StartScan2, value); }
        }

        /// <summary>
        /// Designer bounds for the fine afterglow control are 1 to 9, but SetValidateControl
        /// replaces them with ranges computed in DCLK units for 5958 and Toshiba decoding.
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get { return (ushort)numericUpDown_ctrlEndPoint1.Value; }
            set { SetLimitedValue(numericUpDown_ctrlEndPoint1, value); }
        }

        public ushort NumericUpDown_lineOccation1Value
        {
            get { return (ushort)numericUpDown_lineOccation1.Value; }
            set { SetLimitedValue(numericUpDown_lineOccation1, value); }
        }

        public ushort NumericUpDown_EliminateModeValue
        {
            get { return (ushort)numericUpDown_EliminateMode.Value; }
            set { SetLimitedValue(numericUpDown_EliminateMode, value); }
        }

        public ushort NumericUpDown_EliminatePotentialValue
        {
            get { return (ushort)numericUpDown_EliminatePotential.Value; }
            set { SetLimitedValue(numericUpDown_EliminatePotential, value); }
        }

        /// <summary>
        /// Writes Checked directly. CheckedChanged fires only when the state differs, and its
        /// handler copies the state back into the scan board property.
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get { return checkBox_ShadowEliminationEnhancedEnable.Checked; }
            set { checkBox_ShadowEliminationEnhancedEnable.Checked = value; }
        }

        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get { return (byte)numericUpDown_ShadowEliminationPotentialLevel.Value; }
            set { SetLimitedValue(numericUpDown_ShadowEliminationPotentialLevel, value); }
        }

        public int NumericUpDown_TDelayNumValue
        {
            get { return (int)numericUpDown_TDelayNum.Value; }
            set { SetLimitedValue(numericUpDown_TDelayNum, value); }
        }

        /// <summary>
        /// Private wrapper with extra work. Only when the new value differs from the control does
        /// it clamp the value into 0..255 and then reselect the matching subfield preset through
        /// UpdateSubField, using the clamped value. Example: writing 300 stores 255 and selects
        /// index 0, one subfield.
        /// </summary>
        private int numericUpDown_GclkNumPerScanValue
        {
            get { return (int)numericUpDown_GclkNumPerScan.Value; }
            set
            {
                if (numericUpDown_GclkNumPerScan.Value != value)
                {
                    SetLimitedValue(numericUpDown_GclkNumPerScan, value);
                    UpdateSubField((int)numericUpDown_GclkNumPerScan.Value);
                }
            }
        }
        #endregion


        public UC_Capability_DriverChipICND2076()
        {
            // InitializeComponent must run first so the controls exist before anything touches
            // them.
            InitializeComponent();
            this.ChipType = ChipType.ICND2076;
            // The chip info created here supplies the calculator and the capability object used by
            // the properties above. The scan board and sender properties stay null until assigned,
            // so no values are loaded into the controls yet.
            _chipInfo = new ChipICND2076Info();
        }

        #region Public Events

        /// <summary>
        /// Raised from UpdateCapability after the capability object has been recalculated, and
        /// before this page refreshes its derived text boxes.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        #endregion


        #region Public Method

        public virtual void UpdateParameters()
        {
            // Order matters here. The Init steps fill the shift clock, gray, phase and subfield
            // lists before the Update steps set combo text and indexes against them. InitGclkR
            // runs after UpdateShiftClock because it builds the ratio list from the shift clock
            // text just shown.
            InitDataClockControl();
            InitLinkBlankControl();
            InitGrayControl();
            InitPhaseControl();
            IntialPartNumPerRef();
            IntialGclkNumPerScan();
            UpdateLineBlank();   //行消影时间
            UpDateGrayDepth();  //灰度 字符串
            // The end point and row change checks read BlankUnitNumPerScan, which UpdateLineBlank
            // may just have forced to 5 for Scan_0 modules.
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();
            UpdateShiftClock();
            InitGclkR();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateCapability();

            // 更新UI界面显示
            UpdateSM5266DecodeUIShow();
            Update5958DecodeUIShow();
            Update9739DecodeUIShow();
            Update2018DecodeUIShow();
            Update2012DecodeUIShow();

        }

        /// <summary>
        /// 将值限制在控件范围内后写入控件
        /// </summary>
        private static void SetLimitedValue(NumericUpDown ctrl, decimal value)
        {
            // Returning on an equal value avoids a needless ValueChanged event. Otherwise
            // out-of-range values are clamped to the control's bounds. Example: a start scan value
            // of 40 against a maximum of 31 is stored as 31.
            if (value == ctrl.Value)
                return;
            if (value > ctrl.Maximum)
                ctrl.Value = ctrl.Maximum;
            else if (value < ctrl.Minimum)
                ctrl.Value = ctrl.Minimum;
            else
                ctrl.Value = value;
        }

        /// <summary>
        /// 更新9739译码的UI界面
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if ((_scanBdProperty != null) && (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code9739))
            {
                // Placed 22 pixels below the coordinates of label_ctrlEndPoint; the 2019, 2012 and
                // 5958 panels are given that same position.
                this.panel_9739Decode.Visible = true;
                this.panel_9739Decode.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X,
                    label_ctrlEndPoint.Location.Y + 22);
                // Each write goes through the clamping wrapper. A write that changes the control
                // runs its handler, which stores the same value back into the property.
                NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                this.panel_9739Decode.Visible = false;
            }
        }

        /// <summary>
        /// This handler and the two start scan handlers copy the control value straight into the
        /// scan board property. They do not recompute ranges or the capability.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null)
                return;
            this._scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }

        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null)
                return;
            this._scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty == null)
                return;
            this._scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        /// <summary>
        /// 更新2019译码的UI界面
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            // Nothing changes while no property is set. Otherwise the 2019 panel and its four
            // controls are shown and loaded only for Code2019 decoding, and hidden for every other
            // type.
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code2019)
                {
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X,
                        label_ctrlEndPoint.Location.Y + 22);
                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = true;
                    CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    NumericUpDown_ShadowEliminationPotentialLevelValue =
                        _scanBdProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    panel_Decode2019.Visible = false;
                    label_ShadowEliminationEnhanced.Visible = false;
                    label_ShadowEliminationPotentialLevel.Visible = false;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = false;
                }
            }
        }

        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                // Copies the check state back. No capability recalculation follows.
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }

        /// <summary>
        /// 更新2012译码的UI界面
        /// </summary>
        private void Update2012DecodeUIShow()
        {
            // Like the other decode updates, nothing is shown until ScanBdProperty is set.
            if (_scanBdProperty == null)
                return;
            // For Code2012 the panel is shown and the elimination mode and potential are loaded.
            // Both controls allow 0 to 3, so larger stored values are clamped on load.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code2012)
            {
                this.panel_Decode2012.Visible = true;
                this.panel_Decode2012.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X,
                    label_ctrlEndPoint.Location.Y + 22);
                NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                this.panel_Decode2012.Visible = false;
            }
        }

        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            // These two handlers dereference _scanBdProperty directly, so it must be set before
            // either value changes.
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// 更新5958译码的UI界面
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
                return;
            // Code5958 and Toshiba share the fine tuning panel. Only the coarse afterglow end
            // point is loaded here; if that changes the control, its handler runs
            // SaveCtrlEndPoint, which sets the fine ranges.
            if ((_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code5958) || (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Toshiba))
            {
                this.panel_5958Decode.Visible = true;
                this.panel_5958Decode.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X,
                    label_ctrlEndPoint.Location.Y + 22);
                NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
            }
            else
            {
                this.panel_5958Decode.Visible = false;
            }
        }

        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
                return;
            // Stores the fine afterglow value, then recomputes both fine ranges in DCLK units for
            // 5958 and Toshiba. Fine afterglow runs from 0 to (BlankUnitNumPerScan − CtrlEndPoint)
            // × DclkUnitCycle. Fine line feed runs from 0 to CtrlEndPoint × DclkUnitCycle +
            // TinyAfterglowMoment − RowChangePoint × DclkUnitCycle. Example: blank 10, end point
            // 7, cycle 8, afterglow 3 and row change 5 give 0~24 and 0~19.
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Toshiba)
            {
                // The fine line feed label is rewritten from the new afterglow value, because its
                // upper bound grows by one for each step of fine afterglow.
                this.label_lineCPCount501.Text = "(0~" +
                               (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle +
                                _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                bool isValidate = false;
                // A stored value outside the bounds is not clamped. SetValidateControl moves the
                // crossed bound to the value, turns the text red and reports false, and the flag
                // is then passed to SetParametesValid.
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0,
                    _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle,
                    _scanBdProperty.TinyAfterglowMoment, ref isValidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint,
                numericUpDown_ctrlEndPoint1, isValidate);

                // isValidate is reused, but SetValidateControl sets it to true again before
                // checking, so each check reports only its own result.
                SetValidateControl(numericUpDown_lineOccation1, 0,
                    _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                    _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                SetParametesValid(SBCapNameType.RowChgPoint,
                numericUpDown_lineOccation1, isValidate);
            }
        }

        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }

        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();

        }

        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            // A negative coarse row change point is reset to 0 in both the control and the
            // property before the fine range is computed from it.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            bool isValidate = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Toshiba)
            {
                // This path scales the coarse points by DclkUnitCycle, as SaveCtrlEndPoint1 and
                // SaveRowChangePoint do for the same bound.
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                    _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                // Read back after validation. SetValidateControl assigns TinyLineFeedMoment to the
                // control, so the same value is stored.
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.RowChgPoint,
                numericUpDown_lineOccation1, isValidate);
            }
        }

        /// <summary>
        /// 更新SM5266译码的UI界面
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            if (_scanBdProperty == null)
                return;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.CodeSM5266)
            {
                // SM5266 uses none of the four decode panels and shows the line scan time controls
                // instead.
                this.panel_5958Decode.Visible = false;
                this.panel_9739Decode.Visible = false;
                this.panel_Decode2012.Visible = false;
                this.panel_Decode2019.Visible = false;
                label_TDelay.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;
                // This is the upper bound for the line scan time. It is BlankUnitNumPerScan ×
                // DclkUnitCycle − 63 − 16 × (8 − s), where s is the scan type's integer value
                // modulo 8. The 16 term is dropped when s is 0, and the result is held in 1..64.
                // Example: blank 10 and cycle 10 give 100 − 63 = 37; with s = 6 the term is 32,
                // leaving 5, and with s = 0 the bound stays 37.
                int lineScanTimeMaxValue = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - (int)(_scanBdProperty.StandardLedModuleProp.ScanType) % 8);
                if ((int)(_scanBdProperty.StandardLedModuleProp.ScanType) % 8 == 0)
                {
                    lineScanTimeMaxValue = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }
                if (lineScanTimeMaxValue < 1)
                    lineScanTimeMaxValue = 1;
                if (lineScanTimeMaxValue > 64)
                    lineScanTimeMaxValue = 64;
                // Lowering Maximum below the current value makes NumericUpDown lower the value
                // too. That raises ValueChanged, which runs SaveLineScanTime.
                numericUpDown_TDelayNum.Maximum = lineScanTimeMaxValue;

                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";
                // The stored line scan time is then clamped into 1..maximum by SetLimitedValue,
                // and the label above shows the same bound.
                NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                label_TDelay.Visible = false;
                numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;

            }
        }


        private void InitLineScanTime()
        {
            // Clamps the stored line scan time into the control's current bounds and writes it.
            // Unlike SetLimitedValue it assigns even an unchanged value, which raises no event.
            if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
                numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
            else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
                numericUpDown_TDelayNum.Value = (int)numericUpDown_TDelayNum.Minimum;
            else
                numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;

        }

        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            // Each edit of the line scan time resets the dependent ranges before the capability is
            // recomputed.
            SaveLineScanTime();
            UpdateCapability();
        }

        private void SaveLineScanTime()
        {
            // The range updates run in dependency order. The blank time range depends on line scan
            // time, the afterglow end range on the blank time just written back, and the row
            // change range on the end point just written back.
            _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;
            SetLineBlankValueRange();
            SetCtrEndPointRange();
            SetLineMomentRange();

        }
        /// <summary>
        /// 设置行消隐值（单位行时）可设置范围
        /// </summary>
        private void SetLineBlankValueRange()
        {
            int max = 300;//最大值为300
            // Integer arithmetic with truncating divisions: (1024 + (2 × GCLKRate + LineScanTime +
            // 2) × 8) / 8 / GCLKRate. A GCLKRate of 0 throws DivideByZeroException. Example:
            // GCLKRate 4 and LineScanTime 1 give 1024 + 11 × 8 = 1112, then / 8 = 139, then / 4 =
            // 34.
            int line1 = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int min = line1; //最小值为不能少于1024+2*GCLK分频系数+行扫描时间+2取整
            bool isValidate = false;
            // If the minimum exceeds 300, SetControlValueRange collapses the range to 300.
            // Narrowing the bounds clamps the control's value, and that clamped value is written
            // back as the new blank time.
            SetControlValueRange(numericUpDown_lineBlank, min, max, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
            SetParametesValid(SBCapNameType.BlankTime, this.numericUpDown_lineBlank, isValidate);
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;

            // Shows the blank time as GCLKRate × blank × 8 / 1000 with two decimals, e.g. 4 × 34 ×
            // 8 / 1000 = 1.09. UpdateCapability later rewrites this label from GCLKRate2055.
            label_blankTimeUnit.Text = "(=" + (((_scanBdProperty.GCLKRate) * (int)(numericUpDown_lineBlank.Value) * 8) / 1000F).ToString("f2") + "us)";
        }

        /// <summary>
        /// 设置余辉控制结束时刻可设置范围
        /// </summary>
        private void SetCtrEndPointRange()
        {
            int line1 = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int min = line1; //最小值为不能少于1024+2*GCLK分频系数+行扫描时间+2取整
            int max = _scanBdProperty.BlankUnitNumPerScan - 1;
            // Lower bound is the blank minimum plus RowChangePoint, and the upper bound is one
            // below the blank time. Example: minimum 34, row change 2 and blank 40 give 36~39. The
            // clamped control value becomes the new CtrlEndPoint, and the label shows the final
            // bounds.
            int value = min + _scanBdProperty.RowChangePoint;
            bool isValidate = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, value, max, _scanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.CtrlEndPoint, this.numericUpDown_lineBlank, isValidate);
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;

            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// 设置换行时刻可设置范围
        /// </summary>
        private void SetLineMomentRange()
        {
            int min = 0;
            int line1 = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int line2 = line1;
            // Upper bound is CtrlEndPoint minus the same minimum, e.g. end point 39 and minimum 34
            // give 0~5. A negative result collapses both bounds to 0 in SetControlValueRange.
            int max = _scanBdProperty.CtrlEndPoint - line2;
            bool isValidate = false;

            SetControlValueRange(numericUpDown_lineOccation, min, max, _scanBdProperty.RowChangePoint, ref isValidate);

            _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;

            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// 设置控件的值范围
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="minValue">范围下限</param>
        /// <param name="maxValue">范围上限</param>
        /// <param name="realValue">实际值</param>
        /// <param name="isValidate">是否有效</param>
        private void SetControlValueRange(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Sets only the bounds and black text, and always reports valid. When minValue >
            // maxValue, a non-negative maxValue becomes both bounds, otherwise minValue does.
            // NumericUpDown keeps Minimum ≤ Maximum and clamps Value into the new range, raising
            // ValueChanged if the value moves.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (minValue > maxValue)
                {
                    if (maxValue >= 0)
                    {
                        minValue = maxValue;
                    }
                    else
                    {
                        maxValue = minValue;
                    }
                }
                numCtrl.Maximum = maxValue;
                numCtrl.Minimum = minValue;
                numCtrl.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 更新特性值。计算出来的特性值通过UI界面显示，也需要同步更新到默认特性值对象，ProviderLib调用的是默认特性值对象
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Returns until the scan board property, the sender property and the chip-specific
            // capability are all present.
            if (_scanBdProperty == null || this._senderProperty == null || _scanBdCapability == null)
                return;

            // Recomputed first so that CapValueChanged listeners and the displays below read the
            // new values. The sender's field rate is the frame-level input.
            _scanBdCapability.UpdateParameters(_scanBdProperty,
                        _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }
            // GCLK frequency in MHz is 125 / (2 × DclkUnitCycle) × P / (M × N). Example: cycle 10
            // gives a 6.25 MHz shift clock, and P 8, M 1, N 4 (ratio 2) give 12.50. The same value
            // is kept as a float in GCLKRate2055.
            textBox_gclkFreq.Text = ((125.0 / (_scanBdProperty.DclkUnitCycle * 2)) * _scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN)).ToString("f2");
            _scanBdProperty.GCLKRate2055 =(float)(125.0 / (_scanBdProperty.DclkUnitCycle * 2) * _scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN));
            // The blank time label is recomputed from that frequency as GCLKRate2055 ×
            // BlankUnitNumPerScan × 8 / 1000 with two decimals, e.g. 12.5 × 10 × 8 / 1000 = 1.00.
            // The refresh rate shown next is the refresh count per frame times the field rate.
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate2055 * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000F).ToString("f2") + "us)";

            // 刷新率
            numTextBox_RefreshRate.Text = (_scanBdCapability.RefNumPerVs * _senderProperty.FieldRate).ToString();

            // A negative efficiency is shown as 0; otherwise it appears as a percentage, e.g.
            // 0.875 shows as 87.50%.
            float brightEfficiency = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0F;
            label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";

            // 灰度
            numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();

            // The refresh count per frame is mirrored into the chip extension, truncated to a
            // byte.
            if (_scanBdProperty.ChipPropey is ChipICND2076RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipICND2076RGBVExtendProperty).RefNumPerVs = (byte)_scanBdProperty.RefNumPerVs;
            }
        }

        private void InitGrayControl()
        {
            string strgrayScale1;
            // Each caption falls back to built-in text when the language table has no entry for
            // its key.
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out strgrayScale1))
                strgrayScale1 = "预设A";
            numTextBox_GrayScaleStr[0] = strgrayScale1;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", _hsTable, out strgrayScale1))
                strgrayScale1 = "预设B";
            numTextBox_GrayScaleStr[1] = strgrayScale1;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", _hsTable, out strgrayScale1))
                strgrayScale1 = "预设C";
            numTextBox_GrayScaleStr[2] = strgrayScale1;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", _hsTable, out strgrayScale1))
                strgrayScale1 = "预设D";
            numTextBox_GrayScaleStr[3] = strgrayScale1;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", _hsTable, out strgrayScale1))
                strgrayScale1 = "预设E";
            numTextBox_GrayScaleStr[4] = strgrayScale1;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", _hsTable, out strgrayScale1))
                strgrayScale1 = "其他";
            numTextBox_GrayScaleStr[5] = strgrayScale1;
            // The gray combo is refilled with "10" to "16", replacing the designer's items, so the
            // GrayDepth text written by UpdateCapability can match one of them.
            numTextBox_GrayScale.Items.Clear();
            for (int i = 10; i < 17; i++)
            {
                numTextBox_GrayScale.Items.Add(i.ToString());
            }

        }

        /// <summary>
        /// 初始化移位时钟相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();

                // Phase choices run from 0 up to DclkUnitCycle − 1, so the selected index equals
                // the phase value. SavePhase and SaveShiftClock store the index as the phase.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// 初始化移位时钟对应的移位频率
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                // Cycle counts 21 down to 4 (down to 6 when the D signal is used) give frequencies
                // of 125 / (2 × cycle) MHz, rising as the loop runs. Cycle 16 gives 3.9 and cycle
                // 5 gives 12.5. Text duplicates after rounding to one decimal are skipped, so each
                // combo item has exactly one map entry.
                byte min = 4;
                byte max = 21;
                if (IsUseDSignal)
                {
                    min = 6;
                }
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = max; i >= min; i--)
                {
                    float shiftClockHzValue = (125.0F / (i * 2));
                    string shiftClockStrValue = shiftClockHzValue.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(shiftClockStrValue))
                    {
                        this.comboBox_ShiftClock.Items.Add(shiftClockStrValue);
                        ShiftClockMapTable map = new ShiftClockMapTable();
                        map.Value = (byte)i;
                        // UIValue is parsed from the same text shown in the combo, so the equality
                        // test in SaveShiftClock against the parsed combo text matches exactly.
                        map.UIValue = float.Parse(shiftClockStrValue);
                        stc_ShiftClockUnitCycle.Add(map);
                    }

                }
            }
        }

        /// <summary>
        /// 初始化行消影时间单位时间对应的GCLK数量
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
                return;
            // Scan_0 modules get fixed values: blank 5, afterglow end 4 and row change 3. These
            // are loaded into the controls, and all three controls are disabled so they cannot be
            // edited.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_0)
            {
                bool isValidate = true;
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                this.SetValidateBlinkTime(_scanBdProperty, 5, ref isValidate);
                SetValidateControl(this.numericUpDown_ctrlEndPoint, 1, 4, 4, ref isValidate);
                SetValidateControl(this.numericUpDown_lineOccation, 0, 3, 3, ref isValidate);
                _scanBdProperty.BlankUnitNumPerScan = 5;
                this.numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                this.numericUpDown_ctrlEndPoint.Enabled = false;
            }
            else
            {
                this.numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;
                if (_scanBdProperty != null)
                {
                    bool isValidate = false;
                    // Otherwise the stored values are checked against their ranges and the bound
                    // labels are rewritten from the stored blank time and end point. Example:
                    // blank 10 and end point 7 show (1~9) and (0~6).
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
                    SetParametesValid(SBCapNameType.BlankTime, this.numericUpDown_lineBlank, isValidate);
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    this.label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }

            }

            // For SM5266 the plain ranges are then replaced by the ones derived from GCLKRate and
            // LineScanTime.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.CodeSM5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                this.InitialLineMomentRange();
            }

        }

        /// <summary>
        /// 初始换行时刻可设置范围，根据控制器模式获取换行时刻的范围
        /// </summary>
        private void InitialLineMomentRange()
        {
            int min = 0;
            // Uses the same bound as SetLineMomentRange. The stored row change point is then
            // loaded through the clamping wrapper instead of being read back from the control.
            int line1 = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int line2 = line1;
            int max = _scanBdProperty.CtrlEndPoint - line2;
            bool isValidate = false;
            SetControlValueRange(numericUpDown_lineOccation, min, max, _scanBdProperty.RowChangePoint, ref isValidate);
            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";

            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        /// <summary>
        /// 初始化某行刷新显示数量控制项
        /// </summary>
        private void IntialPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            // Items are 1, 2, 4, 8, 16 and 32 subfields at indexes 0 to 5, plus a custom caption
            // at index 6. SavePartNumPerRef and UpdateSubField use exactly these indexes.
            for (int i = 0; i < 6; i++)
            {
                int partNum = (int)Math.Pow(2, i);
                this.comboBox_partNumPerRef.Items.Add(partNum.ToString());
            }
            string customerGclkNumPerScan = string.Empty;

            if (!CustomTransform.GetLanguageString("CustomGclkNumPerScan", _hsTable, out customerGclkNumPerScan))
                customerGclkNumPerScan = "自定义";
            this.comboBox_partNumPerRef.Items.Add(customerGclkNumPerScan);
        }

        private void IntialGclkNumPerScan()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // Loading the stored count through the private wrapper already reselects the subfield
            // preset when the value changes. The explicit call below covers the case where the
            // control already held that value.
            numericUpDown_GclkNumPerScanValue = _scanBdProperty.GclkNumPerScan;
            UpdateSubField(numericUpDown_GclkNumPerScanValue);
        }

        /// <summary>
        /// Gray clock ratio rows used when the shift clock is below 4 MHz. Each R equals P / (M ×
        /// N), e.g. 7 / (1 × 4) = 1.75. The rows follow the order of the 14 ratios InitGclkR lists
        /// for this case, so a row index is also a combo index.
        /// </summary>
        private PMNRStruct[] PMNRStruct8Data ={ 
                                              new PMNRStruct { R = 1.75F, P = 7, M = 1, N = 4 },
                                              new PMNRStruct { R = 2, P = 8, M = 1, N = 4 },
                                                     new PMNRStruct { R = 2.5F, P = 10, M = 1, N = 4 },
                                                                  new PMNRStruct { R = 3, P = 12, M = 1, N = 4 },
                                                                         new PMNRStruct { R = 3.5F, P = 7, M = 1, N = 2 },
                                                                                new PMNRStruct { R = 4, P = 8, M = 1, N = 2 },
                                                                                       new PMNRStruct { R = 4.5F, P = 9, M = 1, N = 2 },
                                                                                              new PMNRStruct { R = 5, P = 10, M = 1, N = 2 },
                                                                                                     new PMNRStruct { R = 5.5F, P = 11, M = 1, N = 2 },
                                                                                                            new PMNRStruct { R = 6.0F, P = 12, M = 1, N = 2 },
                                                                                                                   new PMNRStruct { R = 7, P = 7, M = 1, N = 1 },
                                                                                                                          new PMNRStruct { R = 8, P = 8, M = 1, N = 1 },
                                                                                                                                 new PMNRStruct { R = 9, P = 9, M = 1, N = 1 },
                                                                                                                                        new PMNRStruct { R = 10.0F, P = 10, M = 1, N = 1 }
                                                     };

        /// <summary>
        /// Rows used for shift clocks of 4 MHz and above, again with R = P / (M × N), e.g. 7 / (2 ×
        /// 4) = 0.875. They follow the order of the 14 ratios InitGclkR lists in that case.
        /// </summary>
        private PMNRStruct[] PMNRStruct16Data ={ 
                                              new PMNRStruct { R = 0.875F, P = 7, M = 2, N = 4 },
                                              new PMNRStruct { R = 1, P = 8, M = 2, N = 4 },
                                                     new PMNRStruct { R = 1.25F, P = 10, M = 2, N = 4 },
                                                                  new PMNRStruct { R = 1.5F, P = 12, M = 2, N = 4 },
                                                                         new PMNRStruct { R = 1.75F, P = 7, M = 2, N = 2 },
                                                                                new PMNRStruct { R = 2, P = 8, M = 2, N = 2 },
                                                                                       new PMNRStruct { R = 2.5F, P = 10, M = 2, N = 2 },
                                                                                              new PMNRStruct { R = 3F, P = 12, M = 2, N = 2},
                                                                                                     new PMNRStruct { R = 3.5F, P = 7, M = 2, N = 1 },
                                                                                                            new PMNRStruct { R = 4.0F, P = 8, M = 2, N = 1 },
                                                                                                                   new PMNRStruct { R = 4.5F, P = 9, M = 2, N = 1 },
                                                                                                                          new PMNRStruct { R = 5, P = 10, M = 2, N = 1 },
                                                                                                                                 new PMNRStruct { R = 5.5F, P = 11, M = 2, N = 1 },
                                                                                                                                        new PMNRStruct { R = 6.0F, P = 12, M = 2, N = 1 }
                                                     };

        private void InitGclkR()
        {
            int selectIndex = 0;
            if (comboBox_GrayClockPMN.Items != null && comboBox_GrayClockPMN.SelectedIndex > -1)
            {
                selectIndex = comboBox_GrayClockPMN.SelectedIndex;  // 记住原先的灰度时钟分频系数

            }
            // The index applied below comes from matching the stored P, M and N against the table
            // for the current shift clock. It replaces the index read above, and is 0 when no row
            // matches.
            selectIndex = GetRFromPMN();    //通过界面P M,N的值获取对应的R值,得到在comboBox_GrayClockPMN的Index值
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                float currentSCDFreq = float.Parse(comboBox_ShiftClock.Text);
                // Shift clocks under 4 MHz (cycle 16 and up in the list) get ratios 1.75 to 10;
                // faster ones get 0.875 to 6. Both lists have 14 entries.
                if (currentSCDFreq < 4)
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    float gclkR = 1.75F;
                    comboBox_GrayClockPMN.Items.Add(gclkR);
                    for (int i = 0; i < 9; i++)
                    {
                        gclkR = 2 + (0.5F * i);
                        comboBox_GrayClockPMN.Items.Add(gclkR);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        gclkR = 7 + (1 * i);
                        comboBox_GrayClockPMN.Items.Add(gclkR);
                    }
                }
                else
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        comboBox_GrayClockPMN.Items.Clear();
                    }
                    float gclkR = 0.875F;
                    comboBox_GrayClockPMN.Items.Add(gclkR);
                    for (int i = 0; i < 5; i++)
                    {
                        gclkR = 1 + (0.25F * i);
                        comboBox_GrayClockPMN.Items.Add(gclkR);
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        gclkR = 2.5F + (0.5F * i);
                        comboBox_GrayClockPMN.Items.Add(gclkR);
                    }

                }
                // Items.Clear resets the selection, so this assignment raises
                // SelectedIndexChanged. Its handler writes that row's P, M and N back, so with no
                // matching row the first row's factors replace the stored ones.
                comboBox_GrayClockPMN.SelectedIndex = selectIndex;
            }
        }

        /// <summary>
        /// 灰度时钟中的PMR中的R值 根据灰度时钟分频系数的P M N的值转化成Comboxbox下对应的Index
        /// </summary>
        private int GetRFromPMN()
        {
            int reselt = 0;
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                // Scans the whole table and keeps the last matching row. With no property, no
                // shift clock selection or no match, the result stays 0.
                if (float.Parse(comboBox_ShiftClock.Text) < 4)
                {
                    //循环结构体长度找P M N对应的R
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {
                        if (_scanBdProperty != null)
                        {
                            if (_scanBdProperty.GclkFreqP == PMNRStruct8Data[i].P && _scanBdProperty.GclkFreqM == PMNRStruct8Data[i].M && _scanBdProperty.GclkFreqN == PMNRStruct8Data[i].N)
                            {
                                reselt = i;
                            }
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {
                        if (_scanBdProperty != null)
                        {
                            if (_scanBdProperty.GclkFreqP == PMNRStruct16Data[i].P && _scanBdProperty.GclkFreqM == PMNRStruct16Data[i].M && _scanBdProperty.GclkFreqN == PMNRStruct16Data[i].N)
                            {
                                reselt = i;

                            }
                        }
                    }
                }
            }
            return reselt;

        }

        /// <summary>
        /// 更新移位时钟控制项的显示值
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isSCValid = false;
                // Looks up the displayed frequency for the current cycle count. Example: cycle 16
                // shows 3.9.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isSCValid = true;
                        break;
                    }
                }
                if (!isSCValid)
                {
                    // A cycle count outside the listed range has no map entry, so its text is
                    // computed from the ClkAndPhase clock, and the shift clock is marked invalid.
                    float customClock = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;   //用户自己定义的时钟
                    this.comboBox_ShiftClock.Text = customClock.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 更新灰度控制项
        /// </summary>
        private void UpDateGrayDepth()
        {
        }

        /// <summary>
        /// 更新移位相位控制项
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // The phase text is shown even when it is not below DclkUnitCycle; such a phase is
                // only flagged invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.ShiftClockPhase, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClockPhase, this.comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新移位时钟占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int shiftClockHighRatio = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = shiftClockHighRatio.ToString();
                // A duty outside 25..75 percent is flagged invalid but is still shown as stored.
                if ((shiftClockHighRatio > 75 || shiftClockHighRatio < 25))
                {
                    SetParametesValid(SBCapNameType.ShiftClockDuty, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClockDuty, this.comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 灰度时钟转换为灰度字符串
        /// </summary>
        /// <returns></returns>
        private string GrayScaleToString()
        {
            string grayTitle = string.Empty;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out grayTitle))
                grayTitle = "位灰度";
            // Builds text such as the gray depth number followed by the localized bits-of-gray
            // suffix. The calculator turns GclkNumPerRef into that depth, so both chip-specific
            // casts must be non-null.
            string grayTextResult = string.Empty;
            int grayNum = _scanBdCapability.GclkNumPerRef;
            int grayWord = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, grayNum);
            grayTextResult = grayWord.ToString();
            grayTextResult += grayTitle;

            return grayTextResult;
        }

        /// <summary>
        /// 更新行消影值范围
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
                return;
            // Scan_0 always forces a blank time of 5 before validation. The bounds come from
            // SetValidateBlinkTime.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_0)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool isValidate = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValidate);
            SetParametesValid(SBCapNameType.BlankTime, this.numericUpDown_lineBlank, isValidate);
        }

        /// <summary>
        /// 更新行扫描换行时刻
        /// </summary>
        private void UpdateRowChangePoint()
        {

            if (_scanBdProperty == null)
                return;
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_0)
            {
                return;
            }
            bool isValidate = true;
            // Row change point must lie in 0..CtrlEndPoint − 1. A stored value outside that range
            // widens the bound and turns the control red instead of being changed.
            SetValidateControl(this.numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);
            SetParametesValid(SBCapNameType.RowChgPoint, this.numericUpDown_lineBlank, isValidate);
        }

        /// <summary>
        /// 更新余辉控制结束时刻
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
                return;
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan_0)
            {
                return;
            }
            bool isValidate = true;
            // Afterglow end point must lie in 1..BlankUnitNumPerScan − 1, e.g. 1..9 for a blank of
            // 10.
            SetValidateControl(this.numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
            SetParametesValid(SBCapNameType.CtrlEndPoint, this.numericUpDown_ctrlEndPoint, isValidate);
        }

        /// <summary>
        /// 保存控制项的参数
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved before the duty, because SaveOccupy converts the percentage
            // using the DclkUnitCycle that SaveShiftClock may just have changed.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveLineBlank();
            SaveRowChangePoint();
        }

        /// <summary>
        /// 保存移位时钟控制项的参数
        /// </summary>
        private void SaveShiftClock()
        {
            // Skipped while the Update methods are loading combo text.
            if ((!this._bInitControl))
            {
                try
                {
                    // With no selection the text names no listed clock, so nothing is saved.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // float.Parse throws on text that is not a number. The catch below then
                        // marks the shift clock invalid and shows the message.
                        float SCValue
                            = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == SCValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The phase list is rebuilt for the new cycle count. A previous phase that
                        // no longer fits selects the last phase instead; for example, phase 12
                        // with a new cycle of 10 becomes phase 9.
                        int selectIndex = this.comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (selectIndex < 0 || selectIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = selectIndex;
                        }
                        // Changing SelectedIndex above already ran the phase handler, which saved
                        // the phase and recomputed the capability. This line stores the same index
                        // again.
                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存移位时钟占空比控制项的参数
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float ratio;
                    //移位时钟高电平的系数
                    if (float.TryParse(comboBox_Occupy.Text, out ratio))
                    {
                        // An out-of-range duty is replaced by 75 and flagged, but it is still
                        // saved below. Non-numeric text is flagged and nothing is saved.
                        if ((ratio > 75 || ratio < 25))
                        {
                            ratio = 75;
                            SetParametesValid(SBCapNameType.ShiftClockDuty, this.comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.ShiftClockDuty, this.comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.ShiftClockDuty, this.comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)ratio;
                        // The high-level DCLK count is ratio × cycle / 100, rounded by
                        // Convert.ToByte with ties going to the even number, then capped at cycle
                        // − 1. Examples: 50% of 10 gives 5; 50% of 5 is 2.5 and gives 2; 75% of 2
                        // is 1.5, rounds to 2 and is capped to 1.
                        byte highLevelNum = Convert.ToByte(ratio * _scanBdProperty.DclkUnitCycle / 100.0F);
                        highLevelNum = (byte)Math.Min(highLevelNum, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = highLevelNum;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存移位时钟相位控制项的参数
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // Stores the selected index as the phase; SaveShiftClock and the phase combo
                // handler both reach this.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }
        /// <summary>
        /// 保存(定义：余辉控制结束时刻)控制项的参数
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            // Nothing is saved for ICND2053RGBV modules. For 9739 decoding only the value is
            // stored. SM5266 reruns the GCLK-based ranges, the end point range first because the
            // row change range reads the end point just written.
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.ICND2053RGBV)
                return;
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code9739)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.CodeSM5266)
            {

                SetCtrEndPointRange();
                SetLineMomentRange();
            }

            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Toshiba)
                {
                    // Uses the same fine bounds as SaveCtrlEndPoint1, and here both fine labels
                    // are rewritten as well.
                    this.label_ctrlEndPointMax1.Text = "(0~" +
                                (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle -
                                 _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                    this.label_lineCPCount501.Text = "(0~" +
                                   (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle +
                                    _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool isValidate2 = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0,
                        _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle,
                        _scanBdProperty.TinyAfterglowMoment, ref isValidate2);
                    SetParametesValid(SBCapNameType.CtrlEndPoint,
                    numericUpDown_ctrlEndPoint1, isValidate2);

                    SetValidateControl(numericUpDown_lineOccation1, 0,
                        _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                        _scanBdProperty.TinyLineFeedMoment, ref isValidate2);
                    SetParametesValid(SBCapNameType.RowChgPoint,
                    numericUpDown_lineOccation1, isValidate2);
                }

                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                this.label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                bool isValidate = false;
                // The coarse end point is checked against 1..blank − 1, and the row change point
                // against 0..end point − 1. Lowering the end point below the row change point
                // therefore turns the row change control red instead of moving it. Example: end
                // point 4 with row change 5 gives a bound of 0~3 and Maximum widened to 5.
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint,
                    numericUpDown_ctrlEndPoint, isValidate);
                //行换行时刻
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);
                SetParametesValid(SBCapNameType.RowChgPoint,
                    numericUpDown_lineOccation, isValidate);
            }

        }

        /// <summary>
        /// 保存行消隐控制项的参数
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
                return;
            // The blank time is stored first, and every branch below derives the end point bound
            // from it.
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.CodeSM5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                // For 9739 decoding only the value is stored.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code9739)
                {
                    return;
                }
                bool isValidate = false;
                this.label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";

                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint,
                    numericUpDown_ctrlEndPoint, isValidate);

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Toshiba)
                {
                    // For 5958 and Toshiba both fine ranges are recomputed, because the fine
                    // afterglow bound scales with the new blank time.
                    this.label_ctrlEndPointMax1.Text = "(0~" +
                                 (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle -
                                  _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                    this.label_lineCPCount501.Text = "(0~" +
                                   (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle +
                                    _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool isValidate2 = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0,
                        _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle,
                        _scanBdProperty.TinyAfterglowMoment, ref isValidate2);
                    SetParametesValid(SBCapNameType.CtrlEndPoint,
                    numericUpDown_ctrlEndPoint1, isValidate2);

                    SetValidateControl(numericUpDown_lineOccation1, 0,
                        _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                        _scanBdProperty.TinyLineFeedMoment, ref isValidate2);
                    SetParametesValid(SBCapNameType.RowChgPoint,
                    numericUpDown_lineOccation1, isValidate2);
                }
                else
                {
                    this.label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";

                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValidate);
                    SetParametesValid(SBCapNameType.CtrlEndPoint,
                        numericUpDown_ctrlEndPoint, isValidate);
                }
            }
        }

        /// <summary>
        /// 保存行扫描换行时刻控制项的参数
        /// </summary>
        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
                return;
            // Stores the coarse row change point and resets a negative value to 0. For SM5266 only
            // the end point range is recomputed, since its lower bound includes the row change
            // point.
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.CodeSM5266)
            {
                SetCtrEndPointRange();
            }
            else
            {
                bool isValidate = false;
                // 9739 decoding skips the range check; other types check 0..end point − 1.
                if (!(_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code9739))
                {
                    SetValidateControl(this.numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValidate);

                    SetParametesValid(SBCapNameType.RowChgPoint, this.numericUpDown_lineOccation, isValidate);
                }

                // For 5958 and Toshiba the fine line feed bound drops by one cycle for each step
                // of the row change point. Example: raising it from 5 to 6 with cycle 8 lowers the
                // bound from 19 to 11.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Code5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Toshiba)
                {
                    // 行扫描结束时刻微调
                    label_lineCPCount501.Text = "(0~" +
                                   (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle +
                                    _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                    isValidate = false;
                    SetValidateControl(numericUpDown_lineOccation1, 0,
                        _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                        _scanBdProperty.TinyLineFeedMoment, ref isValidate);
                    SetParametesValid(SBCapNameType.RowChgPoint,
                    numericUpDown_lineOccation1, isValidate);
                }
            }
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// 设置消隐数量有效范围
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="blankTime"></param>
        /// <param name="isValid"></param>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp
            , int blankTime, ref bool isValid)
        {
            // Minimum blank time is 5, except for serial decode types other than 5958 and Toshiba,
            // which take a default from the scan type and the serial repeat count. The maximum is
            // 300 for all types.
            int minBlinkTime = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType) &&
                                  (scanBdProp.StandardLedModuleProp.DecType != DecodeType.Code5958 &&
                scanBdProp.StandardLedModuleProp.DecType != DecodeType.Toshiba)
                )
            {
                minBlinkTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);

            }
            SetValidateControl(this.numericUpDown_lineBlank, minBlinkTime, 300,
                blankTime, ref isValid);


        }

        /// <summary>
        /// 设置控件的值范围
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="minValue">范围下限</param>
        /// <param name="maxValue">范围上限</param>
        /// <param name="realValue">实际值</param>
        /// <param name="isValidate">是否有效</param>
        private void SetValidateControl(Control ctrl,
            int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // A value outside the bounds is not clamped. The crossed bound is moved to the value,
            // the other bound stays as it was, the text turns red and isValidate becomes false. In
            // range, Maximum is set before Minimum, so the new pair is accepted even when it lies
            // wholly above or below the old one. Example: bounds 1..9 with a value of 12 give
            // Maximum 12 and red text.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool changValue = false;
                NumericUpDown numCtrl = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    numCtrl.Maximum = realValue;
                    // Reads the module's chip type, so _scanBdProperty must be set. For
                    // ICND2053RGBV the bound still widens, but the control stays black and valid.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.ICND2053RGBV)
                    {
                        changValue = true;
                    }
                }
                else if (realValue < minValue)
                {
                    numCtrl.Minimum = realValue;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.ICND2053RGBV)
                    {
                        changValue = true;
                    }
                }
                else
                {
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }
                if (changValue)
                {
                    numCtrl.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;
                }
                else
                {
                    numCtrl.ForeColor = System.Drawing.Color.Black;
                }
                // The value is always assigned. If it differs, the control's ValueChanged handler
                // runs and saves it back through the matching Save method.
                numCtrl.Value = realValue;
            }

        }

        #endregion

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {

            // On a shift clock change the clock is saved first, which also rebuilds the phase
            // list. The gray clock ratio list is then rebuilt for the new speed band before the
            // capability is recomputed.
            SaveShiftClock();
            InitGclkR();
            UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only with a selected shift clock. The selected ratio text is matched against
            // the table for the current speed band, and that row's P, M and N are stored. The
            // listed ratios are multiples of 0.125, exact in binary, so the parsed text compares
            // equal to R.
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1 && comboBox_GrayClockPMN.Items != null)
            {
                if (float.Parse(comboBox_ShiftClock.Text) < 4)
                {
                    //循环结构体长度找到对应的PMN
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {

                        if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct8Data[i].R)
                        {
                            if (_scanBdProperty != null)
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct8Data[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct8Data[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct8Data[i].N;
                            }
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < PMNRStruct16Data.Length; i++)
                    {

                        if (float.Parse(comboBox_GrayClockPMN.Text) == PMNRStruct16Data[i].R)
                        {
                            if (_scanBdProperty != null)
                            {
                                _scanBdProperty.GclkFreqP = PMNRStruct16Data[i].P;
                                _scanBdProperty.GclkFreqM = PMNRStruct16Data[i].M;
                                _scanBdProperty.GclkFreqN = PMNRStruct16Data[i].N;
                            }
                        }
                    }
                }
                // Mirrors the factors into the chip extension, which the ScanBdProperty setter
                // copies them from on the next load.
                if (_scanBdProperty.ChipPropey is ChipICND2076RGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipICND2076RGBVExtendProperty).GclkFreqP = _scanBdProperty.GclkFreqP;
                    (_scanBdProperty.ChipPropey as ChipICND2076RGBVExtendProperty).GclkFreqM = _scanBdProperty.GclkFreqM;
                    (_scanBdProperty.ChipPropey as ChipICND2076RGBVExtendProperty).GclkFreqN = _scanBdProperty.GclkFreqN;
                }
                // Uses the same GCLK formula as UpdateCapability, which the next call runs again
                // with these factors.
                textBox_gclkFreq.Text = (125.0 / (_scanBdProperty.DclkUnitCycle * 2) * _scanBdProperty.GclkFreqP / (_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN)).ToString("f2");
                UpdateCapability();
            }
        }

        #region IChipSpecialCapacity 成员

        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                // Forwards to the base class value. InitDataClockControl reads it to raise the
                // smallest listed cycle count from 4 to 6.
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        #endregion

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();

            UpdateCapability();
        }

        /// <summary>
        /// 保存划分数，数据分配的模组数量
        /// </summary>
        private void SavePartNumPerRef()
        {
            // Index 0..5 maps to 1, 2, 4, 8, 16 or 32 subfields. Any other index, meaning the
            // custom item or no selection, maps to 33 and enables the count control for manual
            // entry. The control is disabled first, so only the custom path leaves it editable.
            if (_scanBdProperty == null)
            {
                return;
            }
            try
            {
                this.numericUpDown_GclkNumPerScan.Enabled = false;
                if (this.comboBox_partNumPerRef.SelectedIndex == 0)
                {
                    _scanBdProperty.SubFields = 1;
                }
                else if (this.comboBox_partNumPerRef.SelectedIndex == 1)
                {
                    _scanBdProperty.SubFields = 2;
                }
                else if (this.comboBox_partNumPerRef.SelectedIndex == 2)
                {
                    _scanBdProperty.SubFields = 4;
                }
                else if (this.comboBox_partNumPerRef.SelectedIndex == 3)
                {
                    _scanBdProperty.SubFields = 8;
                }
                else if (this.comboBox_partNumPerRef.SelectedIndex == 4)
                {
                    _scanBdProperty.SubFields = 16;
                }
                else if (this.comboBox_partNumPerRef.SelectedIndex == 5)
                {
                    _scanBdProperty.SubFields = 32;
                }
                else
                {
                    _scanBdProperty.SubFields = 33;
                    this.numericUpDown_GclkNumPerScan.Enabled = true;
                }


                // Preset subfields then set the matching GCLK count per scan; exceptions are only
                // written to the debug output.
                UpdateGclkNumPerScan(_scanBdProperty.SubFields);
            }
            catch (Exception exp)
            {
                Debug.WriteLine(exp.ToString());
            }

        }

        /// <summary>
        /// 根据划分数,更新GCLK每扫描周期值
        /// </summary>
        /// <param name="subField"></param>
        private void UpdateGclkNumPerScan(int subField)
        {
            // Counts pair with subfields as 1→255, 2→128, 4→64, 8→32, 16→16 and 32→8. Writing the
            // value raises ValueChanged, whose handler calls UpdateSubField when the chip
            // extension is present. That reselects the same index, so no further event fires and
            // the chain stops.
            if (subField == 1)
            {
                numericUpDown_GclkNumPerScan.Value = 255;
            }
            else if (subField == 2)
            {
                numericUpDown_GclkNumPerScan.Value = 128;
            }
            else if (subField == 4)
            {
                numericUpDown_GclkNumPerScan.Value = 64;
            }
            else if (subField == 8)
            {
                numericUpDown_GclkNumPerScan.Value = 32;
            }
            else if (subField == 16)
            {
                numericUpDown_GclkNumPerScan.Value = 16;
            }
            else if (subField == 32)
            {
                numericUpDown_GclkNumPerScan.Value = 8;
            }
            else
            {
                numericUpDown_GclkNumPerScan.Enabled = true;
            }
        }

        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            // The blank time drives the end point and fine ranges, so it is saved before the
            // capability is recomputed.
            SaveLineBlank();

            UpdateCapability();
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();

            UpdateCapability();
        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();

            UpdateCapability();
        }

        private void numericUpDown_GclkNumPerScan_ValueChanged(object sender, EventArgs e)
        {
            // Stores the count as ushort in the property and as byte in the chip extension; the
            // control's 0..255 range fits both. Only with the extension present does it resync the
            // subfield preset.
            _scanBdProperty.GclkNumPerScan = (ushort)numericUpDown_GclkNumPerScanValue;

            if (_scanBdProperty != null && (_scanBdProperty.ChipPropey is ChipICND2076RGBVExtendProperty))
            {
                (_scanBdProperty.ChipPropey as ChipICND2076RGBVExtendProperty).GclkNumPerScan = (byte)numericUpDown_GclkNumPerScanValue;

                UpdateSubField(numericUpDown_GclkNumPerScanValue);
            }

        }

        private void UpdateSubField(int gclkNumPerScan)
        {
            // Inverse of UpdateGclkNumPerScan: counts 255, 128, 64, 32, 16 and 8 select indexes 0
            // to 5, and any other count selects the custom item and enables manual entry. Changing
            // the index raises the subfield combo handler, which saves the subfield count and
            // recomputes the capability.
            this.numericUpDown_GclkNumPerScan.Enabled = false;
            if (this.comboBox_partNumPerRef.Items == null || this.comboBox_partNumPerRef.Items.Count == 0)
            {
                // The list is built first when empty, so the indexes set below exist.
                IntialPartNumPerRef();
            }
            if (gclkNumPerScan == 255)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else if (gclkNumPerScan == 128)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 1;
            }
            else if (gclkNumPerScan == 64)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 2;
            }
            else if (gclkNumPerScan == 32)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 3;
            }
            else if (gclkNumPerScan == 16)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 4;
            }
            else if (gclkNumPerScan == 8)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 5;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 6;
                this.numericUpDown_GclkNumPerScan.Enabled = true;
            }
        }


    }
}
