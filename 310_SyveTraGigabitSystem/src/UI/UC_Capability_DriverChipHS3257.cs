/*
 * Binds WinForms controls to a ScanBoardProperty, its chip extension object (ChipPropey, cast to
 * ChipHS3257RGBVExtendProperty) and a SenderProperty, so the data clock, gray clock, performance
 * and row-decoding settings can be edited. Assigning ScanBdProperty or SenderProperty runs
 * UpdateParameters, which fills and selects every control, then UpdateCapability, which
 * recalculates _scanBdCapability and raises CapValueChanged. User edits arrive through event
 * handlers that call a Save method to write back to _scanBdProperty, recompute the ranges of
 * dependent numeric boxes, and usually call UpdateCapability again. The module's DecType decides
 * which extra decode panel is shown and which range formulas apply. The _bInitControl flag is
 * raised while controls are being loaded, so the handlers that check it do not write half-loaded
 * values back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;


namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_DriverChipHS3257 : UC_Capability_Base,ICapabilityUserControl
    {
        /// <summary>
        /// Set only through ClkAndPhase. UpdateShiftClock reads its Clock only when DclkUnitCycle
        /// has no entry in the shift-clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
       /// <summary>
       /// Static, so every instance of this control shares one table. Each call to
       /// InitDataClockControl clears and rebuilds it, which changes the lookups in every other
       /// instance as well. Each entry pairs a divider byte (Value) with the rounded frequency
       /// shown in the combo box (UIValue).
       /// </summary>
       private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Explicit interface member that passes straight through to the base property.
        /// InitDataClockControl reads it to raise the smallest allowed divider from 4 to 6.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get => base.IsUseDSignal;
            set => base.IsUseDSignal = value;
        }

        /// <summary>
        /// Raised around the code that loads controls, so the handlers that test it return without
        /// writing to the property objects. The numeric row-decoding handlers and SavePhase do not
        /// test it, and they still write back during a load.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Evaluated on each access. It is null when _chipInfo.CommonCaculator is not a
        /// ChipHS3257Caculator, and UpdateCapability dereferences it without a check.
        /// </summary>
        private ChipHS3257Caculator commonCaculator => _chipInfo.CommonCaculator as ChipHS3257Caculator;

        /// <summary>
        /// Created once in the constructor. It supplies both the calculator and the scanner
        /// capability used by UpdateCapability.
        /// </summary>
        private ChipHS3257Info _chipInfo = null;
        /// <summary>
        /// Cast on each access. UpdateCapability returns early when the cast yields null.
        /// </summary>
        private ChipHS3257ScannerCapability _scanBdCapability => _chipInfo.ScanBdCap as ChipHS3257ScannerCapability;

        /// <summary>
        /// Exposes the same capability object without the HS3257-specific cast.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// The two entries become the combo box items whose indexes 0 and 1 are stored as
        /// ModeSelect in the extension property.
        /// </summary>
        private string[] _modeSelect=new string[] { "16位模式","24位模式" };
        /// <summary>
        /// Reads _scanBdProperty on every access, so it follows whichever property object is
        /// currently assigned. It throws NullReferenceException while _scanBdProperty is null.
        /// </summary>
        private ChipHS3257RGBVExtendProperty _extendProperty => _scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty;
        /// <summary>
        /// Null until ScanBdProperty is assigned. Most methods below return early on null.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Write-only. UpdateParameters already ends its loading sequence by calling the
        /// decode-panel updates. The second UpdateCapability call runs after all of them, so the
        /// capability figures reflect the final control values.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// Write-only, and assigning it refreshes nothing. Assign it before ScanBdProperty so that
        /// UpdateShiftClock can use its Clock when it needs it.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// UpdateCapability needs both this and ScanBdProperty to be set. Its FieldRate feeds the
        /// capability calculation and the displayed refresh rate.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        #region 状态参数
        /// <summary>
        /// Recomputed on each read from IsAllParasValid. The SetParametesValid calls in this class
        /// pass it the per-control valid flags.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Every numeric wrapper below follows the same pattern. An equal value assigns nothing. A
        /// value outside the box's current Minimum..Maximum is clamped instead of letting
        /// NumericUpDown throw ArgumentOutOfRangeException. For example, with a range of 0..9,
        /// assigning 12 stores 9. Any actual change raises ValueChanged, which here runs
        /// SaveRowChangePoint and UpdateCapability.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get
            {
                return (int)numericUpDown_lineOccation.Value;
            }
            set
            {
                if (numericUpDown_lineOccation.Value == value) { }
                else if (value > numericUpDown_lineOccation.Maximum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Maximum;
                }
                else if (value < numericUpDown_lineOccation.Minimum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                }
                else
                {
                    numericUpDown_lineOccation.Value = value;
                }
            }
        }

        /// <summary>
        /// The designer sets a maximum of 300. SetValidateBlinkTime and SetLineBlankValueRange move
        /// the bounds later. A change fires SaveLineBlank and then UpdateCapability.
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)numericUpDown_lineBlank.Value;
            }
            set
            {
                if (numericUpDown_lineBlank.Value == value) { }
                else if (value > numericUpDown_lineBlank.Maximum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Maximum;
                }
                else if (value < numericUpDown_lineBlank.Minimum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Minimum;
                }
                else
                {
                    numericUpDown_lineBlank.Value = value;
                }
            }
        }

        /// <summary>
        /// A change fires SaveCtrlEndPoint and UpdateCapability, which in turn may narrow the
        /// row-change range.
        /// </summary>
        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)numericUpDown_ctrlEndPoint.Value;
            }
            set
            {
                if (numericUpDown_ctrlEndPoint.Value == value) { }
                else if (value > numericUpDown_ctrlEndPoint.Maximum)
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                }
                else if (value < numericUpDown_ctrlEndPoint.Minimum)
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Minimum;
                }
                else
                {
                    numericUpDown_ctrlEndPoint.Value = value;
                }
            }
        }



        /// <summary>
        /// The byte is widened to decimal for the comparisons. The designer range is 0..7, so
        /// assigning 10 stores 7. The Minimum branch only matters if Minimum is raised above 0.
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                return (byte)numericUpDown_LineBlankVoltage.Value;
            }
            set
            {
                if (numericUpDown_LineBlankVoltage.Value == value) { }
                else if (value > numericUpDown_LineBlankVoltage.Maximum)
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Maximum;
                }
                else if (value < numericUpDown_LineBlankVoltage.Minimum)
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                }
                else
                {
                    numericUpDown_LineBlankVoltage.Value = value;
                }
            }
        }

        /// <summary>
        /// The designer range is 0..31. For example, a stored StartScan1 of 40 shows as 31, and the
        /// ValueChanged handler then writes 31 back to the property.
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get
            {
                return (byte)numericUpDown_StartScan1.Value;
            }
            set
            {
                if (numericUpDown_StartScan1.Value == value) { }
                else if (value > numericUpDown_StartScan1.Maximum)
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Maximum;
                }
                else if (value < numericUpDown_StartScan1.Minimum)
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                }
                else
                {
                    numericUpDown_StartScan1.Value = value;
                }
            }
        }

        /// <summary>
        /// Same range and write-back behaviour as StartScan1.
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            get
            {
                return (byte)numericUpDown_StartScan2.Value;
            }
            set
            {
                if (numericUpDown_StartScan2.Value == value) { }
                else if (value > numericUpDown_StartScan2.Maximum)
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Maximum;
                }
                else if (value < numericUpDown_StartScan2.Minimum)
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                }
                else
                {
                    numericUpDown_StartScan2.Value = value;
                }
            }
        }

        /// <summary>
        /// The designer range is 1..9. SaveCtrlEndPoint and SaveCtrlEndPoint1 replace it with a
        /// bound derived from blank units and DclkUnitCycle.
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (ushort)numericUpDown_ctrlEndPoint1.Value;
            }
            set
            {
                if (numericUpDown_ctrlEndPoint1.Value == value) { }
                else if (value > numericUpDown_ctrlEndPoint1.Maximum)
                {
                    numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Maximum;
                }
                else if (value < numericUpDown_ctrlEndPoint1.Minimum)
                {
                    numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Minimum;
                }
                else
                {
                    numericUpDown_ctrlEndPoint1.Value = value;
                }
            }
        }


        /// <summary>
        /// Holds the fine row-change adjustment used by the 5958/2015 decode panel. A change runs
        /// SaveRowChangePoint1.
        /// </summary>
        public ushort NumericUpDown_lineOccation1Value
        {
            get
            {
                return (ushort)numericUpDown_lineOccation1.Value;
            }
            set
            {
                if (numericUpDown_lineOccation1.Value == value) { }
                else if (value > numericUpDown_lineOccation1.Maximum)
                {
                    numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Maximum;
                }
                else if (value < numericUpDown_lineOccation1.Minimum)
                {
                    numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Minimum;
                }
                else
                {
                    numericUpDown_lineOccation1.Value = value;
                }
            }
        }

        /// <summary>
        /// The designer range is 0..3.
        /// </summary>
        public ushort NumericUpDown_EliminateModeValue
        {
            get
            {
                return (ushort)numericUpDown_EliminateMode.Value;
            }
            set
            {
                if (numericUpDown_EliminateMode.Value == value) { }
                else if (value > numericUpDown_EliminateMode.Maximum)
                {
                    numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Maximum;
                }
                else if (value < numericUpDown_EliminateMode.Minimum)
                {
                    numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Minimum;
                }
                else
                {
                    numericUpDown_EliminateMode.Value = value;
                }
            }
        }

        /// <summary>
        /// The designer range is 0..3.
        /// </summary>
        public ushort NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (ushort)numericUpDown_EliminatePotential.Value;
            }
            set
            {
                if (numericUpDown_EliminatePotential.Value == value) { }
                else if (value > numericUpDown_EliminatePotential.Maximum)
                {
                    numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Maximum;
                }
                else if (value < numericUpDown_EliminatePotential.Minimum)
                {
                    numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Minimum;
                }
                else
                {
                    numericUpDown_EliminatePotential.Value = value;
                }
            }
        }

        /// <summary>
        /// Assigning Checked raises CheckedChanged only when the state changes. The handler then
        /// writes the value back to the property.
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            set
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
            get
            {
                return checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
        }

        /// <summary>
        /// The designer range is 0..7.
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
            set
            {
                if (numericUpDown_ShadowEliminationPotentialLevel.Value == value)
                {

                }
                    else if (value > numericUpDown_ShadowEliminationPotentialLevel.Maximum)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Maximum;
                }
                else if (value < numericUpDown_ShadowEliminationPotentialLevel.Minimum)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Minimum;
                }
                else
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = value;
                }
            }
        }

        /// <summary>
        /// The designer minimum is 1. UpdateSM5266DecodeUIShow sets the maximum to somewhere in
        /// 1..64. A change runs SaveLineScanTime, which recomputes three other ranges.
        /// </summary>
        public int NumericUpDown_TDelayNumValue
        {
            get
            {
                return (int)numericUpDown_TDelayNum.Value;
            }
            set
            {
                if (numericUpDown_TDelayNum.Value == value) { }
                else if (value > numericUpDown_TDelayNum.Maximum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
                }
                else if (value < numericUpDown_TDelayNum.Minimum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    numericUpDown_TDelayNum.Value = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Raised by UpdateCapability right after the capability recalculates. This happens before
        /// ICNumber and ShiftUnitNum are refreshed, so subscribers still see the previous values of
        /// those two.
        /// </summary>
        public event EventHandler CapValueChanged = null;



            
        /// <summary>
        /// Builds the controls and the chip info object. Nothing is loaded until a ScanBdProperty
        /// is assigned, because every loader needs one.
        /// </summary>
        public UC_Capability_DriverChipHS3257() : base()
        {
            InitializeComponent();
            ChipType = ChipType.CHIP_HS3257;
            this._chipInfo = new ChipHS3257Info();
        }

        #region 初始化起始值

        /// <summary>
        /// The order matters. The item lists are built first: InitDataClockControl fills the
        /// shift-clock table that UpdateShiftClock searches, and InitPhaseControl creates the phase
        /// items that UpdatePhaseControl selects. Range validation comes next, then the decode
        /// panels. The SM5266 update hides all the other panels, but each later decode update shows
        /// or hides its own panel by DecType. Virtual, so a derived control can replace the
        /// sequence.
        /// </summary>
        public virtual void UpdateParameters()
        {
            InitDataClockControl();
            InitLinkBlankControl();
            InitPhaseControl();
            IntialPartNumPerRef();
            InitGrayDepth();
            InitialMNR();
            InitModeSelected();
            InitChipBlankTime();
            UpdateLineBlank();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdatePLLEnable();
            UpdateMutiRateEnable();
            UpdateCapability();
            UpdateSM5266DecodeUIShow();
            Update5958DecodeUIShow();
            Update9739DecodeUIShow();
            Update2018DecodeUIShow();
            Update2012DecodeUIShow();
            

        }

        /// <summary>
        /// For DECODE_COMMON modules, shows the line-blank-voltage and start-scan fields and loads
        /// them from the property. Each value passes through the clamping setters, and any clamped
        /// value is written back by the ValueChanged handlers.
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_COMMON)
            {
                panel_9739Decode.Visible = true;
                // Placed 22 pixels below the coordinates of label_ctrlEndPoint, the same offset
                // used by the other decode panels.
                panel_9739Decode.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);
                this.NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                this.NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                this.NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        /// <summary>
        /// Returns while no property is assigned, which covers value changes made during
        /// InitializeComponent.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            { return; }
            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }

        /// <summary>
        /// Stores the clamped box value, so the property never holds more than the box maximum
        /// after an edit.
        /// </summary>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            { return; }
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        /// <summary>
        /// Same write-back as StartScan1.
        /// </summary>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            { return; }
            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        /// <summary>
        /// 2018译码时的用户界面加载
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            // When no property is assigned, the panel keeps whatever visibility it already had.
            if (_scanBdProperty != null)
            {
                // Only DECODE_2018 shows panel_Decode2019 and its shadow-elimination fields.
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2018)
                {
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);
                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = true;
                    // Loading these values can raise the change handlers below, which store the
                    // clamped values back into the property.
                    this.CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    this.NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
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

        /// <summary>
        /// Runs for both user clicks and loads from Update2018DecodeUIShow. Either way, the
        /// property ends up holding the checkbox state.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                this._scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        /// <summary>
        /// Writes the possibly clamped level (0..7) back to the property.
        /// </summary>
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                this._scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }

        /// <summary>
        /// 2012译码时的用户界面加载
        /// </summary>
        private void Update2012DecodeUIShow()
        {
            // Like the other decode updates, this one returns when _scanBdProperty is null.
            if (_scanBdProperty == null)
            { return; }
            // Only DECODE_2012 shows the eliminate mode and potential fields.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2012)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);
                // In the default unchecked context, a negative stored value wraps in the ushort
                // cast. For example, -1 becomes 65535, and the setter then clamps it to 3.
                this.NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                this.NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;

            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        /// <summary>
        /// Runs on every change, including the ones made while Update2012DecodeUIShow loads the
        /// panel.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            this._scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        /// <summary>
        /// Stores the 0..3 box value as an int.
        /// </summary>
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            this._scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// The 5958 and 2015 decode types share the fine-adjustment panel: one box fine-tunes the
        /// afterglow end and the other fine-tunes the row change.
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            { return; }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2015)
            {
                panel_5958Decode.Visible = true;
                panel_5958Decode.Location = new System.Drawing.Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);
                // If the value differs from the box, the setter raises ValueChanged, which runs
                // SaveCtrlEndPoint and UpdateCapability before the explicit call below.
                this.NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
                // An equal value raises no ValueChanged, so the fine fields and their ranges are
                // loaded here as well.
                SaveCtrlEndPoint();
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }

        /// <summary>
        /// Stores the fine end-point value, then recomputes both fine ranges from it. Example:
        /// BlankUnitNumPerScan 10, DclkUnitCycle 4, CtrlEndPoint 7, TinyAfterglowMoment 3,
        /// RowChangePoint 5 gives a fine end-point bound of 0..(40-28)=0..12 and a fine row-change
        /// bound of 0..(28+3-20)=0..11.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
            { return; }
            // Stored before the bounds are computed, because the fine row-change bound below
            // includes TinyAfterglowMoment.
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2015)
            {
                // Shows the same upper bound that is applied to numericUpDown_lineOccation1 two
                // steps later.
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                bool result = false;
                // SetValidateControl resets the flag to true at its start, so reusing result for
                // the second call does not carry the first outcome over.
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref result);
                this.SetParametesValid(SBCapNameType.CAP_CTRLENDPOINT, numericUpDown_ctrlEndPoint1, result);

                // A larger fine end-point value raises this bound, because TinyAfterglowMoment is
                // added to it.
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref result);
                this.SetParametesValid(SBCapNameType.CAP_LINEOCCATION, numericUpDown_lineOccation1, result);
            }
        }


        /// <summary>
        /// Every change to the fine end-point box recomputes both fine bounds.
        /// </summary>
        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }

        /// <summary>
        /// Every change to the fine row-change box re-validates it against the current bound.
        /// </summary>
        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
        }

        /// <summary>
        /// Stores the fine row-change value, then checks it against CtrlEndPoint*DclkUnitCycle +
        /// TinyAfterglowMoment - RowChangePoint*DclkUnitCycle.
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            { return; }
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            // RowChangePoint can only be negative if SetValidateControl lowered the box minimum to
            // a negative stored value. Assigning 0 to the coarse box can raise its ValueChanged,
            // which runs SaveRowChangePoint.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            bool result = false;
            if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2015)
            {
                // This bound uses DclkUnitCycle, like the matching bounds elsewhere.
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref result);
                // Re-read after SetValidateControl has set the box to TinyLineFeedMoment, so the
                // property matches what the box shows.
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                this.SetParametesValid(SBCapNameType.CAP_LINEOCCATION, numericUpDown_lineOccation1, result);
            }
        }

        /// <summary>
        /// For DECODE_SM5266EH modules, hides all four decode panels, shows the line-scan-time
        /// field, and gives it a computed maximum.
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            if (_scanBdProperty == null)
            { return; }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_SM5266EH)
            {

                // The later decode updates in UpdateParameters only show a panel when their own
                // DecType matches, so these stay hidden for SM5266EH.
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;
                label_TDelay.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;

                // Example: BlankUnitNumPerScan 30 and DclkUnitCycle 4 give 120. When (int)ScanType
                // % 8 is 2, the result is 120 - 63 - 16*6 = -39. The bound below then raises it to
                // 1.
                int maximum = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8));

                // 扫描类型为 8 的倍数时，单独设置
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    // Example: with the same 120, a multiple-of-8 scan type gives 120 - 63 = 57,
                    // and no 16-per-row term is subtracted.
                    maximum = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }

                // Keeps Maximum at or above the designer minimum of 1, so the NumericUpDown range
                // never inverts.
                if (maximum < 1)
                    maximum = 1;

                // Caps the range at 64, whatever the blank units and DclkUnitCycle produce.
                if (maximum > 64)
                    maximum = 64;

                numericUpDown_TDelayNum.Maximum = maximum;
                // The label always starts at 1, matching the designer minimum of
                // numericUpDown_TDelayNum.
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";

                // The clamping setter fits LineScanTime into 1..maximum. Any change runs
                // SaveLineScanTime, which writes the clamped value back and recomputes the blank,
                // end-point and row-change ranges.
                this.NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                // For any other decode type, only the line-scan-time controls are hidden. The
                // other decode updates set their own panels.
                label_TDelay.Visible = false;
                numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;
            }
        }

        /// <summary>
        /// Fits LineScanTime into the box range and assigns it directly. It dereferences
        /// _scanBdProperty without a check, so a property must already be assigned.
        /// </summary>
        private void InitLineScanTime()
        {
            if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
                numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
            else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
                numericUpDown_TDelayNum.Value = (int)numericUpDown_TDelayNum.Minimum;
            else
                numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
        }

        /// <summary>
        /// Recomputes the capability after the line-scan time and the ranges that depend on it have
        /// been saved.
        /// </summary>
        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            SaveLineScanTime();
            UpdateCapability();
        }

        /// <summary>
        /// Dereferences _scanBdProperty directly, so it relies on a property having been assigned
        /// before the box changes.
        /// </summary>
        private void SaveLineScanTime()
        {
            _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;

            // The order follows the dependencies. The blank range fixes BlankUnitNumPerScan, which
            // bounds the end point. The end point then bounds the row change.
            SetLineBlankValueRange();
            SetCtrEndPointRange();
            SetLineMomentRange();
        }

        /// <summary>
        /// Sets the SM5266EH blank-time range to minValue..300 and reads the resulting value back
        /// into BlankUnitNumPerScan.
        /// </summary>
        private void SetLineBlankValueRange()
        {
            int maxValidateBlankTime = 300;
            // Integer arithmetic. Example: GCLKRate 2 and LineScanTime 10 give (1024 +
            // (4+10+2)*8)/8/2 = 1152/8/2 = 72. A GCLKRate of 0 throws DivideByZeroException.
            int minValue = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int minValidateBlankTime = minValue;
            bool result = false;
            // SetControlValueRange changes only Minimum and Maximum. NumericUpDown then pulls its
            // current Value into the new range, and the next line reads that value back.
            SetControlValueRange(numericUpDown_lineBlank, minValidateBlankTime, maxValidateBlankTime, _scanBdProperty.BlankUnitNumPerScan, ref result);
            this.SetParametesValid(SBCapNameType.CAP_LINEBLANK, numericUpDown_lineBlank, result);
            // Reads back the value after clamping. Any change to the box has already run
            // SaveLineBlank through ValueChanged.
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            // Example: GCLKRate 2 and 72 blank units give 2*72*8/1000 = 1.152, shown as
            // "(=1.15us)". UpdateCapability later overwrites this label using GCLKRate2055.
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * (int)numericUpDown_lineBlank.Value * 8 / 1000f).ToString("f2") + "us)";
        }

        /// <summary>
        /// The end point may not come earlier than the row change plus the minimum span, and may
        /// not reach the total blank units.
        /// </summary>
        private void SetCtrEndPointRange()
        {
            // Same integer formula as the blank minimum. For example, it is 72 for GCLKRate 2 and
            // LineScanTime 10.
            int minValue = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;

            int minValidateEndPoint = minValue;
            int maxValidateEndPoint = _scanBdProperty.BlankUnitNumPerScan - 1;
            // Example: a minimum of 72 and RowChangePoint 3 give 75. With 100 blank units the
            // range is 75..99. With 72 blank units the maximum is 71, and SetControlValueRange
            // collapses the range to 71..71.
            int newMinValues = minValidateEndPoint + _scanBdProperty.RowChangePoint;
            bool result = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, newMinValues, maxValidateEndPoint, _scanBdProperty.CtrlEndPoint, ref result);
            // The validity flag is recorded against the end point control.
            this.SetParametesValid(SBCapNameType.CAP_CTRLENDPOINT, numericUpDown_ctrlEndPoint, result);
            // Reads back the value that the new range forced, so the property and the box agree.
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            // Shows the range actually applied, so a collapsed range appears as "(71~71)".
            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// The row change may run from 0 up to CtrlEndPoint minus the minimum span.
        /// </summary>
        private void SetLineMomentRange()
        {
            int newMiniumValue = 0;

            int minValue = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;

            int minValidateEndPoint = minValue;
            // Example: CtrlEndPoint 80 with a minimum span of 72 gives 0..8. CtrlEndPoint 60 gives
            // -12. Because that is negative, SetControlValueRange sets the maximum to the minimum,
            // giving 0..0.
            int newMaxValue = _scanBdProperty.CtrlEndPoint - minValue;
            bool result = false;
            SetControlValueRange(numericUpDown_lineOccation, newMiniumValue, newMaxValue, _scanBdProperty.RowChangePoint, ref result);
            // Goes through the getter, which truncates the clamped decimal value to int.
            this._scanBdProperty.RowChangePoint = this.NumericUpDown_lineOccationValue;
            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// When the bounds cross, a non-negative maximum wins and the range becomes
        /// maxValue..maxValue. Otherwise the range becomes minValue..minValue. The returned flag is
        /// true in every case.
        /// </summary>
        private void SetControlValueRange(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                bool isErr = false;
                NumericUpDown newCtrl = (NumericUpDown)ctrl;

                //设置最大值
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
                // Maximum is assigned before Minimum. The crossed-bounds case was resolved above,
                // so neither assignment forces the other bound to move.
                newCtrl.Maximum = maxValue;
                //设置最小值
                newCtrl.Minimum = minValue;

                // Clears any red left on this box by an earlier SetValidateControl failure.
                newCtrl.ForeColor = System.Drawing.Color.Black;
            }

        }

        /// <summary>
        /// Needs both property objects and an HS3257 scanner capability. Otherwise it changes
        /// nothing and raises no event. Virtual so a derived control can change the refresh.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null)
            { return; }

            if (_scanBdCapability == null)
            { return; }
            // The capability recalculates from the scan-board settings and the sender's field
            // rate. The figures read below come from this call.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            // Both values are derived from the points per driver by the HS3257 calculator.
            // ICNumber is narrowed to a byte.
            _scanBdProperty.ICNumber = (byte)commonCaculator.CaculateICNumber(_scanBdProperty.PointNumberPerDriver);
            _scanBdProperty.ShiftUnitNum = commonCaculator.CaculateShiftUnitNum(_scanBdProperty.PointNumberPerDriver);
            // Example: GCLKRate2055 of 2 and 72 blank units give 2*72*8/1000 = 1.152, shown as
            // "(=1.15us)".
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate2055 * _scanBdProperty.BlankUnitNumPerScan * 8f / 1000f).ToString("f2") + "us)";
            // Example: 32 refreshes per frame at a field rate of 60 shows 1920. The text box is
            // hidden and disabled by the designer.
            numTextBox_RefreshRate.Text = (_scanBdCapability.RefNumPerVs * _senderProperty.FieldRate).ToString();
            // Negative efficiency is shown as 0. For example, 0.8523 shows as "85.23%".
            float brightEfficiency = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;
            label_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
            // On this drop-down list, assigning Text can select the matching byte item. That
            // selection runs SaveGrayDepth, which does not call UpdateCapability, so no loop
            // forms.
            comboBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();
        }

        /// <summary>
        /// Creates the items "0" up to DclkUnitCycle-1, so each phase value equals its item index.
        /// A cycle of 0 leaves the list empty.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// Lists dividers from the largest down, so the shown frequencies rise down the list. Each
        /// entry is 125/(2*divider), formatted to one decimal.
        /// </summary>
        private void InitDataClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte minValue = 4;
                byte maxValue = 21;
                // The smallest divider rises from 4 to 6, which removes the highest frequencies
                // from the list.
                if (IsUseDSignal)
                { minValue = 6; }
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                float temp;
                string strValue;
                for (int i = maxValue; i >= minValue; i--)
                {
                    // Example: divider 5 gives 125/10 = 12.5 and the text "12.5". Divider 21 gives
                    // about 2.98, shown as "3.0".
                    temp = (125f / (i * 2));
                    strValue = temp.ToString("f1");
                    // When two dividers round to the same text, only the first one (the larger
                    // divider) enters the list and the table.
                    if (!comboBox_ShiftClock.Items.Contains(strValue))
                    {
                        comboBox_ShiftClock.Items.Add(strValue);

                        ShiftClockMapTable stValue = new ShiftClockMapTable();
                        stValue.Value = (byte)i;
                        // UIValue is parsed back from the rounded text, so SaveShiftClock can
                        // match the parsed combo text by exact float equality. Both sides use the
                        // current culture.
                        stValue.UIValue = float.Parse(strValue);
                        stc_ShiftClockUnitCycle.Add(stValue);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the designer items with the bytes 13..16 and selects the stored gray depth.
        /// That selection fires SaveGrayDepth, which writes the choice back, because SaveGrayDepth
        /// does not test _bInitControl.
        /// </summary>
        private void InitGrayDepth()
        {
            comboBox_GrayDepth.Items.Clear();
            comboBox_GrayDepth.Items.Add((byte)13);
            comboBox_GrayDepth.Items.Add((byte)14);
            comboBox_GrayDepth.Items.Add((byte)15);
            comboBox_GrayDepth.Items.Add((byte)16);
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                try
                {
                    // When ChipPropey is not an HS3257 extension, the cast yields null and this
                    // line throws. The catch logs the error and leaves the selection unchanged.
                    byte nTemp = (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).GrayDepth;


                    // IndexOf compares boxed bytes with Equals, so only a byte item with the same
                    // value matches.
                    int indexofGCLik = comboBox_GrayDepth.Items.IndexOf(nTemp);

                    if (indexofGCLik == -1)
                    {
                        // An unknown depth such as 12 selects 13. Because of the write-back, 13
                        // then replaces the stored depth in both property objects.
                        this.comboBox_GrayDepth.SelectedIndex = 0;
                    }
                    else
                    {
                        this.comboBox_GrayDepth.SelectedIndex = indexofGCLik;
                    }
                }
                catch (Exception sError)
                {
                    System.Diagnostics.Debug.WriteLine(sError.ToString());
                }
            }
        }

        /// <summary>
        /// The flag keeps numericUpDown_ChipBlankTime_ValueChanged from writing the loaded value
        /// straight back.
        /// </summary>
        private void InitChipBlankTime()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                this.SetNumericUpDownControlValue(numericUpDown_ChipBlankTime,(_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).ChipLineBlankTime);
     
            }

            _bInitControl = false;
        }
        /// <summary>
        /// Builds the two mode items with data bytes 0 and 1, then selects the stored ModeSelect by
        /// index.
        /// </summary>
        private void InitModeSelected()
        {
            _bInitControl = true;
            comboBox_ModeSelect.Items.Clear();
            comboBox_ModeSelect.Items.Add(new ComboBoxDataSet(_modeSelect[0], (byte)0));
            comboBox_ModeSelect.Items.Add(new ComboBoxDataSet(_modeSelect[1], (byte)1));
            // ComboBoxDataSet exposes Name for display and Data for the value. The same pair is
            // used for the refresh-multiple and PLL lists.
            this.comboBox_ModeSelect.DisplayMember = "Name";
            this.comboBox_ModeSelect.ValueMember = "Data";

            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                int nTemp = (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).ModeSelect;

                // An out-of-range ModeSelect shows the first mode. Because the flag blocks the
                // handler, the property keeps its stored value until the user picks a mode.
                if (nTemp >= 0 && nTemp < comboBox_ModeSelect.Items.Count)
                {
                    this.comboBox_ModeSelect.SelectedIndex = nTemp;
                }
                else
                {
                    this.comboBox_ModeSelect.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Sets the blank, end-point and row-change boxes from the property. The
        /// SCN_1P8S_FORMAL_LINE scan type forces fixed values and locks the boxes.
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
            { return; }
            // For this scan type the three values are forced to 5, 4 and 3 blank units, and the
            // boxes are disabled.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCN_1P8S_FORMAL_LINE)
            {
                bool result = true;
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                // Each of these three calls sets a box value, which can run its ValueChanged save
                // handler and recompute other ranges.
                SetValidateBlinkTime(_scanBdProperty, 5, ref result);
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref result);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref result);
                // Assigned again after the handlers fired by the calls above have run, so the
                // fixed 5 is what remains in the property.
                _scanBdProperty.BlankUnitNumPerScan = 5;
                numericUpDown_lineBlank.Enabled = false;
                numericUpDown_lineOccation.Enabled = false;
                numericUpDown_ctrlEndPoint.Enabled = false;
            }
            else
            {
                numericUpDown_lineBlank.Enabled = true;
                numericUpDown_lineOccation.Enabled = true;
                numericUpDown_ctrlEndPoint.Enabled = true;

                if (_scanBdProperty != null)
                {
                    bool result = false;
                    // Validates the stored blank time against the decode-specific minimum. A value
                    // below it widens the box range and marks the box red.
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref result);
                    SetParametesValid(SBCapNameType.CAP_LINEBLANK, numericUpDown_lineBlank, result);
                    // Example: 10 blank units and CtrlEndPoint 7 show "(1~9)" and "(0~6)". The
                    // SM5266EH branch below replaces both labels.
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    // The clamping setter fits CtrlEndPoint into the box range. Any change runs
                    // SaveCtrlEndPoint and UpdateCapability.
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }
            }

            // For DECODE_SM5266EH, the formula-based ranges replace the simple 1..blank-1 and
            // 0..end-1 bounds.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_SM5266EH)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// Uses the same 0..(CtrlEndPoint - minimum span) range as SetLineMomentRange. The
        /// difference is direction: this pushes the stored RowChangePoint into the box, while
        /// SetLineMomentRange copies the box value into the property.
        /// </summary>
        private void InitialLineMomentRange()
        {
            int newMiniumValue = 0;

            // Example: GCLKRate 2 and LineScanTime 10 give a minimum span of 72. With CtrlEndPoint
            // 80 the row-change range is 0..8.
            int minValue = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;

            int minValidateEndPoint = minValue;
            int newMaxValue = _scanBdProperty.CtrlEndPoint - minValue;
            bool result = false;
            SetControlValueRange(numericUpDown_lineOccation, newMiniumValue, newMaxValue, _scanBdProperty.RowChangePoint, ref result);
            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
            // The clamping setter fits the stored value into the new range. Any change runs
            // SaveRowChangePoint.
            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        /// <summary>
        /// 初始数据刷新倍率
        /// </summary>
        private void IntialPartNumPerRef()
        {
            // The flag keeps SavePartNumPerRef from writing back while the list is rebuilt and
            // selected.
            _bInitControl = true;
            comboBox_partNumPerRef.Items.Clear();
            #region 写固定的数值
            // The shown multiples are 1, 2, 4 and 8, with data 0..3. SavePartNumPerRef stores the
            // shown number, not the data.
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 3));
            this.comboBox_partNumPerRef.DisplayMember = "Name";
            this.comboBox_partNumPerRef.ValueMember = "Data";
            #endregion
            if (_scanBdProperty != null)
            {
                int nIndex = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                    if (item != null)
                    {
                        // Matches by text. For example, SubFields 4 selects the item "4" at index
                        // 2.
                        if (item.Name == _scanBdProperty.SubFields.ToString())
                        {
                            nIndex = i;
                            break;
                        }
                    }
                }
                if (nIndex == -1)
                {//默认选择
                    // An unmatched SubFields such as 3 shows "1". The flag leaves SubFields itself
                    // unchanged.
                    this.comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_partNumPerRef.SelectedIndex = nIndex;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 初始化灰度MNR数据
        /// </summary>
        private void InitialMNR()
        {
            // The flag keeps the PLL handlers from storing indexes while the lists are cleared and
            // refilled.
            _bInitControl = true;
            comboBox_M.Items.Clear();
            comboBox_N.Items.Clear();
            comboBox_R.Items.Clear();
            #region 写固定的数值
            // The stored PLL_MS is an item index, not the shown number. For example, PLL_MS 2
            // shows "4".
            this.comboBox_M.Items.Add(new ComboBoxDataSet("0", 0));
            this.comboBox_M.Items.Add(new ComboBoxDataSet("2", 1));
            this.comboBox_M.Items.Add(new ComboBoxDataSet("4", 2));
            this.comboBox_M.Items.Add(new ComboBoxDataSet("8", 3));
            this.comboBox_M.DisplayMember = "Name";
            this.comboBox_M.ValueMember = "Data";
            // R uses the same four entries as M, and its stored PLL_RS is an index in the same
            // way.
            this.comboBox_R.Items.Add(new ComboBoxDataSet("0", 0));
            this.comboBox_R.Items.Add(new ComboBoxDataSet("2", 1));
            this.comboBox_R.Items.Add(new ComboBoxDataSet("4", 2));
            this.comboBox_R.Items.Add(new ComboBoxDataSet("8", 3));
            this.comboBox_R.DisplayMember = "Name";
            this.comboBox_R.ValueMember = "Data";
            // N shows 1..64 for stored indexes 0..63. For example, PLL_NS 9 shows "10".
            for (int i = 0; i < 64; i++)
            {
                this.comboBox_N.Items.Add(new ComboBoxDataSet((i + 1).ToString(), i));
                this.comboBox_N.DisplayMember = "Name";
                this.comboBox_N.ValueMember = "Data";
            }

            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                int nTemp = (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).PLL_MS;
                // Each of the three PLL values falls back to index 0 when it is outside its list.
                // The property keeps its stored value until the user changes the selection.
                if (nTemp >= 0 && nTemp < comboBox_M.Items.Count)
                {
                    this.comboBox_M.SelectedIndex = nTemp;
                }
                else
                {
                    this.comboBox_M.SelectedIndex = 0;
                }


                nTemp = (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).PLL_NS;
                if (nTemp >= 0 && nTemp < comboBox_N.Items.Count)
                {
                    this.comboBox_N.SelectedIndex = nTemp;
                }
                else
                {
                    this.comboBox_N.SelectedIndex = 0;
                }

                nTemp = (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).PLL_RS;
                if (nTemp >= 0 && nTemp < comboBox_R.Items.Count)
                {
                    this.comboBox_R.SelectedIndex = nTemp;
                }
                else
                {
                    this.comboBox_R.SelectedIndex = 0;
                }
            }
            #endregion
            _bInitControl = false;
        }

        /// <summary>
        /// Shows the frequency for the stored divider. A divider that is not in the table gets a
        /// computed frequency and marks the control invalid.
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isExisted = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Searches the table built by InitDataClockControl, so that method must have
                    // run first.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        // On this drop-down list, assigning Text selects the matching item. The
                        // handler's SaveShiftClock returns because of the flag, but the handler's
                        // UpdateCapability still runs.
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isExisted = true;
                        break;
                    }
                }
                if (!isExisted)
                {
                    // Float division. For example, Clock 125 and DclkUnitCycle 25 give "5.0". A
                    // DclkUnitCycle of 0 yields infinity rather than an exception.
                    float temp = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = temp.ToString("f1");
                    SetParametesValid(SBCapNameType.CAP_SHIFTCLOCK, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CAP_SHIFTCLOCK, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// The phase is valid only below DclkUnitCycle, because the phase items run from 0 to
        /// DclkUnitCycle-1. For example, with a cycle of 4, a phase of 4 is marked invalid.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.CAP_DCLKPHASE, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CAP_DCLKPHASE, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Duty ratios from 25 to 75 inclusive are valid. The text is shown even when it lies
        /// outside that range.
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int nValue = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = nValue.ToString();
                if (nValue > 75 || nValue < 25)
                {
                    SetParametesValid(SBCapNameType.CAP_DCLKDUTY, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CAP_DCLKDUTY, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// The flag stops checkBox_PLLEnable_CheckedChanged from writing the loaded state back.
        /// </summary>
        private void UpdatePLLEnable()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                checkBox_PLLEnable.Checked = (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).PLLEnable;
            }

            _bInitControl = false;
        }

        /// <summary>
        /// Loads the multiplier checkbox under the flag, in the same way as the PLL enable
        /// checkbox.
        /// </summary>
        private void UpdateMutiRateEnable()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                checkBox_GclkMutiplier.Checked = (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).MutiRateEnable;
            }

            _bInitControl = false;
        }

        /// <summary>
        /// Forces 5 blank units for the SCN_1P8S_FORMAL_LINE scan type, then validates the blank
        /// time against the decode-specific minimum and 300.
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            { return; }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCN_1P8S_FORMAL_LINE)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool result = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref result);
            this.SetParametesValid(SBCapNameType.CAP_LINEBLANK, numericUpDown_lineBlank, result);
        }

        /// <summary>
        /// Validates the row change against 0..CtrlEndPoint-1. For the SCN_1P8S_FORMAL_LINE scan
        /// type it is skipped, because InitLinkBlankControl has already fixed and locked the value.
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            { return; }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCN_1P8S_FORMAL_LINE)
            {
                return;
            }


            bool result = true;

            //设置换行时刻
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref result);
            SetParametesValid(SBCapNameType.CAP_LINEOCCATION, numericUpDown_lineOccation, result);

        }

        /// <summary>
        /// Validates the end point against 1..BlankUnitNumPerScan-1. For example, 10 blank units
        /// give 1..9. It is skipped for the fixed SCN_1P8S_FORMAL_LINE scan type.
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            { return; }
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCN_1P8S_FORMAL_LINE)
            {
                return;
            }
            bool result = true;
            //设置换控制结束时刻
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref result);
            SetParametesValid(SBCapNameType.CAP_CTRLENDPOINT, numericUpDown_ctrlEndPoint, result);
        }

        #endregion 初始化起始值

        #region 保存数据
        /// <summary>
        /// Writes the current control values to the property. The shift clock is saved before the
        /// phase because SaveShiftClock rebuilds the phase list. The blank time is saved before the
        /// row change so the row-change bound uses the new blank units.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();

            SavePartNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
        }

        /// <summary>
        /// Maps the chosen frequency back to its divider, rebuilds the phase list for the new
        /// divider, and keeps the phase within it. It does nothing during a load.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    { return; }
                    if (_scanBdProperty != null)
                    {
                        // UIValue was parsed from the same one-decimal text, so equality finds the
                        // entry. If no entry matches, DclkUnitCycle stays unchanged.
                        float tmpValue = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == tmpValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }




                        //更新相位项
                        int nPhaseSaveIndex = comboBox_Phase.SelectedIndex;
                        // The phase list is rebuilt for the new divider before a phase is chosen.
                        InitPhaseControl();

                        // Example: going from a cycle of 8 to 4 with phase 6 selects the last
                        // item, 3. With an empty list, Count-1 is -1, and the byte cast below
                        // stores 255.
                        if (nPhaseSaveIndex < 0 || nPhaseSaveIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = nPhaseSaveIndex;
                        }
                        // Assigning SelectedIndex above has already run
                        // comboBox_Phase_SelectedIndexChanged (SavePhase and UpdateCapability).
                        // This line stores the same index again.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.CAP_SHIFTCLOCK, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception sError)
                {
                    SetParametesValid(SBCapNameType.CAP_SHIFTCLOCK, comboBox_ShiftClock, false);
                    // Parse failures and other exceptions mark the control invalid and show the
                    // message over the parent form.
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sError.Message);
                }
            }
        }

        /// <summary>
        /// Validates the typed or selected duty ratio, stores it, and converts it into the count of
        /// high cycles within the divider.
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float nValue;
                    // comboBox_Occupy accepts typed text. Its handler fires only on a selection,
                    // so typed text is saved through SaveParameter.
                    if (!float.TryParse(comboBox_Occupy.Text, out nValue))
                    {
                        SetParametesValid(SBCapNameType.CAP_DCLKDUTY, comboBox_Occupy, false);
                        return;
                    }
                    else if (nValue > 75 || nValue < 25)
                    {
                        // An out-of-range duty is saved as 75. A failed parse is flagged and saves
                        // nothing.
                        nValue = 75;
                        SetParametesValid(SBCapNameType.CAP_DCLKDUTY, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.CAP_DCLKDUTY, comboBox_Occupy, true);
                    }

                    if (_scanBdProperty != null)
                    {
                        // The high count is the ratio of the cycle, rounded by Convert.ToByte
                        // (ties go to even), and kept below the cycle. Examples: 50% of 5 is 2.5,
                        // which becomes 2. 75% of 2 is 1.5, which becomes 2 and is then capped to
                        // 1.
                        _scanBdProperty.DclkHighRatio = (byte)nValue;
                        byte byValue = Convert.ToByte(nValue * _scanBdProperty.DclkUnitCycle / 100);
                        byValue = (byte)Math.Min(byValue, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = byValue;
                    }
                }

                catch (Exception sError)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sError.Message);
                }
            }
        }

        /// <summary>
        /// Does not test the flag, so selection changes during loads are stored too. An empty
        /// selection (-1) is stored as 255.
        /// </summary>
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }
    
        /// <summary>
        /// Stores the coarse end point and, depending on DecType, recomputes the end-point and
        /// row-change ranges. It does nothing for modules whose driver chip is CHIP_HS3256RGB.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CHIP_HS3256RGB)
            { return; }
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            // For DECODE_COMMON the value is stored with no range recalculation.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_COMMON)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_SM5266EH)
            {
                // SM5266EH uses the formula-based ranges. A new end point moves the row-change
                // maximum.
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2015)
                {
                    // Example: 10 blank units, DclkUnitCycle 4 and CtrlEndPoint 7 show "(0~12)"
                    // for the fine end-point adjustment.
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool result = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref result);
                    this.SetParametesValid(SBCapNameType.CAP_CTRLENDPOINT, numericUpDown_ctrlEndPoint1, result);

                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref result);
                    this.SetParametesValid(SBCapNameType.CAP_LINEOCCATION, numericUpDown_lineOccation1, result);
                }

                // Example: 10 blank units and CtrlEndPoint 7 show "(1~9)" and "(0~6)".
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";

                bool result1 = false;
                // A stored value outside the new bounds is kept, not clamped. SetValidateControl
                // stretches the range to include it, paints the box red and reports it invalid.
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref result1);
                SetParametesValid(SBCapNameType.CAP_CTRLENDPOINT, numericUpDown_ctrlEndPoint, result1);

                // Lowering the end point lowers the row-change maximum. A row change now beyond it
                // is flagged in the same way.
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref result1);
                SetParametesValid(SBCapNameType.CAP_LINEOCCATION, numericUpDown_lineOccation, result1);
            }

        }

        /// <summary>
        /// Stores the blank units and, depending on DecType, recomputes the end-point range and,
        /// for 5958/2015, the fine ranges.
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            { return; }
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_SM5266EH)
            {
                // SM5266EH recomputes all three formula ranges. SetLineBlankValueRange can change
                // the blank box again.
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_COMMON)
            {
                // For DECODE_COMMON the value is stored with no range recalculation.
                return;
            }
            else
            {
                bool result = false;
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                // The end-point maximum follows the new blank units. For example, 8 blank units
                // give 1..7.
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref result);
                SetParametesValid(SBCapNameType.CAP_CTRLENDPOINT, numericUpDown_ctrlEndPoint, result);
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2015)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool result1 = false;
                    // The fine end-point bound shrinks as the coarse end point approaches the
                    // blank units. For example, 8 blank units, cycle 4 and end point 7 give 0..4.
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref result1);
                    this.SetParametesValid(SBCapNameType.CAP_CTRLENDPOINT, numericUpDown_ctrlEndPoint1, result1);

                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref result1);
                    this.SetParametesValid(SBCapNameType.CAP_LINEOCCATION, numericUpDown_lineOccation1, result1);
                }
                else
                {
                    // For decode types other than 5958 and 2015, only the coarse end-point bound
                    // is applied again.
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref result);
                    SetParametesValid(SBCapNameType.CAP_CTRLENDPOINT, numericUpDown_ctrlEndPoint, result);
                }
            }
        }

        /// <summary>
        /// Stores the coarse row change and re-validates it against the end point. For 5958/2015 it
        /// also recomputes the fine row-change bound.
        /// </summary>
        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
            { return; }
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            // A negative value is only possible after SetValidateControl has lowered the box
            // minimum to a negative stored value. Setting 0 can raise ValueChanged again.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            // Under SM5266EH, the end-point minimum includes RowChangePoint, so only the end-point
            // range is recomputed.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_SM5266EH)
            {
                SetCtrEndPointRange();

            }
            else
            {
                bool result = false;
                // DECODE_COMMON skips the 0..CtrlEndPoint-1 check. Every other decode type applies
                // it.
                if (!(this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_COMMON))
                {
                    SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref result);
                    SetParametesValid(SBCapNameType.CAP_LINEOCCATION, numericUpDown_lineOccation, result);
                }
                if (this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || this._scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2015)
                {
                    // A larger coarse row change shrinks the fine row-change bound. For example,
                    // end point 7, cycle 4, afterglow 3 and row change 6 give 0..7.
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref result);
                    this.SetParametesValid(SBCapNameType.CAP_LINEOCCATION, numericUpDown_lineOccation1, result);
                }
            }
        }

        /// <summary>
        /// Validates a blank time against a lower bound and 300. The lower bound is 5 unless the
        /// decode is serial and neither 5958 nor 2015, in which case it comes from the scan type
        /// and the repeat count.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            int minValue = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType) 
                && (scanBdProp.StandardLedModuleProp.DecType != DecodeType.DECODE_5958 
                && scanBdProp.StandardLedModuleProp.DecType != DecodeType.DECODE_2015))
            {
                minValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            this.SetValidateControl(numericUpDown_lineBlank, minValue, 300, blankTime, ref isValid);
        }

        /// <summary>
        /// A value outside minValue..maxValue is not clamped. Only the violated bound moves to the
        /// value, the box turns red and the flag becomes false. For example, 1..9 with a value of
        /// 12 sets Maximum to 12 and leaves Minimum as it was.
        /// </summary>
        private void SetValidateControl(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                bool isErr = false;
                NumericUpDown newCtrl = (NumericUpDown)ctrl;

                //设置最大值
                if (realValue > maxValue)
                {
                    newCtrl.Maximum = realValue;
                    // For CHIP_HS3256RGB driver chips, the range is stretched without marking an
                    // error. This branch needs _scanBdProperty to be non-null.
                    if (!(_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CHIP_HS3256RGB))
                    {
                        isErr = true;
                    }
                }
                else if (realValue < minValue)
                {
                    newCtrl.Minimum = realValue;
                    if (!(_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CHIP_HS3256RGB))
                    {
                        isErr = true;
                    }
                }
                else
                {
                    // Within range, both bounds are replaced. Maximum is set first, so moving the
                    // range upward never leaves Minimum above Maximum.
                    newCtrl.Maximum = maxValue;
                    //设置最小值
                    newCtrl.Minimum = minValue;
                }

                // A red box and a false flag mark a stored value outside its rule. The caller
                // passes the flag to SetParametesValid.
                if (isErr)
                {
                    newCtrl.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;
                }
                else
                {
                    newCtrl.ForeColor = System.Drawing.Color.Black;
                }
                //最后再设置值
                newCtrl.Value = realValue;
            }
        }
       

        #region 事件
        /// <summary>
        /// Saves the divider and rebuilds the phase list, then recomputes the capability. During a
        /// load the save returns early but the recompute still runs.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// The phase change goes straight to the property, then the capability is recomputed.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// Runs only on a list selection. Typed duty values are saved through SaveParameter.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// The multiple is saved, then the capability is recomputed with the new SubFields.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the shown multiple (1, 2, 4 or 8), not the item's data index. The value goes to
        /// both SubFields and the extension's Subfield.
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_bInitControl || _scanBdProperty == null)
            { return; }
            // With no selection, 1 is stored.
            int nValue = 1;
            int nIndex = 0;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.SelectedItem;
                if (item != null)
                {
                    // Parses the display text. For example, "8" gives 8.
                    nValue = Convert.ToInt32(item.Name);
                    nIndex = (int)item.Data;
                }
            }
            _scanBdProperty.SubFields = (byte)(nValue);
            (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).Subfield = (byte)nValue;
        }

        /// <summary>
        /// Saving the blank time can change the end-point and row-change ranges, and the capability
        /// is recomputed afterwards.
        /// </summary>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }

        /// <summary>
        /// The row change is validated against the end point, then the capability is recomputed.
        /// </summary>
        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }

        /// <summary>
        /// Saving the end point can narrow the row-change range, and the capability is recomputed
        /// afterwards.
        /// </summary>
        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        /// <summary>
        /// Does not call UpdateCapability, so the Text assignment in UpdateCapability that selects
        /// a gray-depth item ends here.
        /// </summary>
        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();
        }

        /// <summary>
        /// Copies the selected byte depth into the scan-board property and into the extension.
        /// Nothing changes while no item is selected.
        /// </summary>
        private void SaveGrayDepth()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || comboBox_GrayDepth.Items == null || comboBox_GrayDepth.Items.Count == 0)
            {
                return;
            }
            byte nValue = 16;
            if (comboBox_GrayDepth.SelectedIndex != -1)
            {
                // Items are boxed bytes added by InitGrayDepth, so the unboxing cast matches.
                nValue = (byte)comboBox_GrayDepth.SelectedItem;
                this._scanBdProperty.GrayDepth = nValue;

                if (_scanBdProperty.ChipPropey != null)
                {
                    (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).GrayDepth = nValue;
                }
            }
        }

        /// <summary>
        /// Stores the M index unless a load is in progress.
        /// </summary>
        private void comboBox_M_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePLL_M();
        }

        /// <summary>
        /// Stores the N index, which is the shown number minus one.
        /// </summary>
        private void comboBox_N_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePLL_N();
        }

        /// <summary>
        /// Stores the R index unless a load is in progress.
        /// </summary>
        private void comboBox_R_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePLL_R();
        }

        /// <summary>
        /// Stores the selected index, not the shown number. For example, choosing "8" stores 3.
        /// </summary>
        private void SavePLL_M()
        {
            if (_bInitControl || _scanBdProperty == null)
                return;
            if (_scanBdProperty.ChipPropey == null)
                return;
            if (comboBox_M.Items == null || comboBox_M.Items.Count < 1)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).PLL_MS = (byte)(comboBox_M.SelectedIndex);

        }

        /// <summary>
        /// Example: choosing "10" stores PLL_NS 9.
        /// </summary>
        private void SavePLL_N()
        {
            if (_bInitControl || _scanBdProperty == null)
                return;
            if (_scanBdProperty.ChipPropey == null)
                return;
            if (comboBox_N.Items == null || comboBox_N.Items.Count < 1)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).PLL_NS = (byte)(comboBox_N.SelectedIndex);

        }

        /// <summary>
        /// Same rule as M: choosing "4" stores 2.
        /// </summary>
        private void SavePLL_R()
        {
            if (_bInitControl || _scanBdProperty == null)
                return;
            if (_scanBdProperty.ChipPropey == null)
                return;
            if (comboBox_R.Items == null || comboBox_R.Items.Count < 1)
            {
                return;
            }
            (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).PLL_RS = (byte)(comboBox_R.SelectedIndex);

        }

        /// <summary>
        /// Ignored during loads, so UpdatePLLEnable can set the box without storing it again.
        /// </summary>
        private void checkBox_PLLEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
                return;
            if (_scanBdProperty.ChipPropey == null)
                return;
            (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).PLLEnable = checkBox_PLLEnable.Checked;

        }

        /// <summary>
        /// Ignored during loads. Otherwise the checkbox state goes to MutiRateEnable.
        /// </summary>
        private void checkBox_GclkMutiplier_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
                return;
            if (_scanBdProperty.ChipPropey == null)
                return;
            (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).MutiRateEnable = checkBox_GclkMutiplier.Checked;

        }

        /// <summary>
        /// Stores the mode index, 0 or 1, matching the data bytes set in InitModeSelected.
        /// </summary>
        private void comboBox_ModeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInitControl || _scanBdProperty == null)
                return;
            if (_scanBdProperty.ChipPropey == null)
                return;
            (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).ModeSelect = (byte)(comboBox_ModeSelect.SelectedIndex);
        }

        /// <summary>
        /// Ignored while InitChipBlankTime loads the box. Otherwise the 0..31 value goes to
        /// ChipLineBlankTime as a byte.
        /// </summary>
        private void numericUpDown_ChipBlankTime_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl)
                return;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                (_scanBdProperty.ChipPropey as ChipHS3257RGBVExtendProperty).ChipLineBlankTime = (byte)(numericUpDown_ChipBlankTime.Value);

            }
        }

        #endregion

    }

    #endregion 保存数据
}
