/*
 * Hosts a Windows Forms panel, exported through MEF as a UC_Capability_Base, that edits the timing
 * fields of a ScanBoardProperty for the ICN2065 chip type and shows the capability derived from
 * them. Setting ScanBdProperty stores the object, copies the GCLK P/M/N values from its chip
 * extension, and runs UpdateParameters. UpdateParameters rebuilds the drop-down lists, sets every
 * numeric range, pushes the stored values into the controls and shows only the decoder panel that
 * matches DecType. User edits flow back through ValueChanged and SelectedIndexChanged handlers
 * into Save* methods, which write the property and re-derive dependent ranges; UpdateCapability
 * then recomputes the scanner capability, raises CapValueChanged and refreshes the read-only
 * outputs. A programmatic write to a control also fires its handler, so most refresh paths write
 * into the property as well, and SenderProperty must be set before any capability result appears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using ChipICN2065RGBVExtendProperty = SyveTra.GigabitSystem.ChipDataClass.ChipICN2065RGBVExtendProperty;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Capability User Control
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_DriverChipICN2065 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 属性

        #region variable

        /// <summary>
        /// Casts the calculator held by _chipInfo to the chip-specific type; an explicit cast
        /// throws InvalidCastException if the object is of another type. GrayScaleToString is the
        /// only reader of this property in this control.
        /// </summary>
        private  ChipICN2065Caculator commonCaculator
        {
            get
            {
                return (ChipICN2065Caculator)_chipInfo.CommonCaculator;
            }
        }

        /// <summary>
        /// Chip-specific view of _chipInfo.ScanBdCap. UpdateCapability treats a null result as
        /// nothing to compute, and GrayScaleToString reads GclkNumPerRef from it.
        /// </summary>
        private  ChipICN2065ScannerCapability _scanBdCapability
        {
            get { return (ChipICN2065ScannerCapability)_chipInfo.ScanBdCap; }

        }

        #endregion

        /// <summary>
        /// Exposes the same capability object through the interface type, without the cast that
        /// _scanBdCapability applies.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Sets the scan board property
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // The field is stored first because UpdateParameters and UpdateCapability read
            // _scanBdProperty, not value. A null value throws NullReferenceException at the
            // ChipPropey test. UpdateParameters also needs a non-null property, because
            // Update2012DecodeUIShow and UpdateSM5266DecodeUIShow read its DecType directly.
            set
            {
                _scanBdProperty = value;

                if (value.ChipPropey != null
                    && value.ChipPropey is ChipICN2065RGBVExtendProperty)
                {
                    // P, M and N are copied from the extension into the board property before
                    // UpdateParameters, because GetRFromPMN picks the R entry from these three
                    // fields and UpdateCapability derives the GCLK frequency from them. Without a
                    // matching extension, the board property keeps the P/M/N it already held.
                    _scanBdProperty.GclkFreqP = (value.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqP;
                    _scanBdProperty.GclkFreqM = (value.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqM;
                    _scanBdProperty.GclkFreqN = (value.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqN;
                }

                // Rebuilds lists and ranges, then displays the stored values; UpdateParameters
                // itself ends with an UpdateCapability call.
                UpdateParameters();
                // Recomputes once more after all the control writes made inside UpdateParameters.
                // It returns early while SenderProperty is still null.
                UpdateCapability();
            }
        }
        /// <summary>
        /// Sets the clock and phase
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // The value is only stored and nothing is refreshed. UpdateShiftClock reads
            // _clkAndPhase.Clock when the stored DclkUnitCycle has no entry in the shift-clock
            // list, so set this before ScanBdProperty if that fallback is to show a meaningful
            // frequency.
            set
            {
                _clkAndPhase = value;
            }
        }
        /// <summary>
        /// Sets the sender property
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // The refresh rate shown is RefNumPerVs times the sender's FieldRate, so
                // capability output is recomputed as soon as a sender exists. Until then
                // UpdateCapability returns without doing anything.
                UpdateCapability();
            }
        }

        public bool IsParametersValidate
        {
            // Calls IsAllParasValid on every read; no result is cached in this control.
            get { return IsAllParasValid(); }
        }

        #endregion 属性
       
        #region values to display

        /// <summary>
        /// The getter truncates the decimal control value to int; the setter below is the pattern
        /// shared by every numeric property in this region.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get
            {
                return (int)numericUpDown_lineOccation.Value;
            }
            // A write of the current value returns early, so no ValueChanged fires and no save
            // handler runs. Out-of-range writes are clamped instead, because NumericUpDown.Value
            // throws ArgumentOutOfRangeException outside Minimum..Maximum; with Maximum 9, writing
            // 12 stores 9. Any real change raises ValueChanged, which runs SaveRowChangePoint and
            // UpdateCapability.
            set
            {
                if (value == numericUpDown_lineOccation.Value)
                {
                    return;
                }
                else if (value > numericUpDown_lineOccation.Maximum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Maximum;
                    return;
                }
                else if (value < numericUpDown_lineOccation.Minimum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Minimum;
                    return;
                }
                numericUpDown_lineOccation.Value = value;
            }
        }

        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)numericUpDown_lineBlank.Value;
            }
            // Uses the same skip and clamp pattern. A real change fires
            // numericUpDown_lineBlank_ValueChanged, so SaveLineBlank and UpdateCapability run as a
            // side effect of this write.
            set
            {
                if (value == numericUpDown_lineBlank.Value)
                {
                    return;
                }
                else if (value > numericUpDown_lineBlank.Maximum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Maximum;
                    return;
                }
                else if (value < numericUpDown_lineBlank.Minimum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Minimum;
                    return;
                }
                numericUpDown_lineBlank.Value = value;
            }
        }
        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)numericUpDown_ctrlEndPoint.Value;
            }
            // Uses the same pattern. A change reaches SaveCtrlEndPoint through the ValueChanged
            // handler; for SM5958/SM5966 that handler also re-ranges the two fine-tune controls.
            set
            {
                if (value == numericUpDown_ctrlEndPoint.Value)
                {
                    return;
                }
                else if (value > numericUpDown_ctrlEndPoint.Maximum)
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                    return;
                }
                else if (value < numericUpDown_ctrlEndPoint.Minimum)
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Minimum;
                    return;
                }
                numericUpDown_ctrlEndPoint.Value = value;
            }
        }

        public byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                return (byte)numericUpDown_LineBlankVoltage.Value;
            }
            // Byte-typed view of a control whose range is 0..7. A stored 9 is shown as 7, and the
            // handler writes 7 back only if the control's value actually changed.
            set
            {
                if (value == numericUpDown_LineBlankVoltage.Value)
                {
                    return;
                }
                else if (value > numericUpDown_LineBlankVoltage.Maximum)
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Maximum;
                    return;
                }
                else if (value < numericUpDown_LineBlankVoltage.Minimum)
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Minimum;
                    return;
                }
                numericUpDown_LineBlankVoltage.Value =value;
            }
        }

        public byte NumericUpDown_StartScan1Value
        {
            get
            {
                return (byte)numericUpDown_StartScan1.Value;
            }
            // The control's range is 0..31. Clamping happens here, so callers never hit the
            // control's out-of-range exception.
            set
            {
                if (value == numericUpDown_StartScan1.Value)
                {
                    return;
                }
                else if (value > numericUpDown_StartScan1.Maximum)
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Maximum;
                    return;
                }
                else if (value < numericUpDown_StartScan1.Minimum)
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Minimum;
                    return;
                }
                numericUpDown_StartScan1.Value=value;
            }
        }

        public byte NumericUpDown_StartScan2Value
        {
            get
            {
                return (byte)numericUpDown_StartScan2.Value;
            }
            // Same as StartScan1: range 0..31 and write-back through its own ValueChanged handler.
            set
            {
                if (value == numericUpDown_StartScan2.Value)
                {
                    return;
                }
                else if (value > numericUpDown_StartScan2.Maximum)
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Maximum;
                    return;
                }
                else if (value < numericUpDown_StartScan2.Minimum)
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Minimum;
                    return;
                }
                numericUpDown_StartScan2.Value=value;
            }
        }

        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (ushort)numericUpDown_ctrlEndPoint1.Value;
            }
            // Ushort view of the SM5958/SM5966 afterglow fine-tune control, so the value written
            // is never negative. A change runs SaveCtrlEndPoint1 through the handler.
            set
            {
                if (value == numericUpDown_ctrlEndPoint1.Value)
                {
                    return;
                }
                else if (value > numericUpDown_ctrlEndPoint1.Maximum)
                {
                    numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Maximum;
                    return;
                }
                else if (value < numericUpDown_ctrlEndPoint1.Minimum)
                {
                    numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Minimum;
                    return;
                }
                numericUpDown_ctrlEndPoint1.Value = value;
            }
        }

        public ushort NumericUpDown_lineOccation1Value
        {
            get
            {
                return (ushort)numericUpDown_lineOccation1.Value;
            }
            // A change runs SaveRowChangePoint1, which stores TinyLineFeedMoment and re-validates
            // it against a range measured in DCLK unit cycles.
            set
            {
                if (value == numericUpDown_lineOccation1.Value)
                {
                    return;
                }
                else if (value > numericUpDown_lineOccation1.Maximum)
                {
                    numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Maximum;
                    return;
                }
                else if (value < numericUpDown_lineOccation1.Minimum)
                {
                    numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Minimum;
                    return;
                }
                numericUpDown_lineOccation1.Value = value;
            }
        }

        public ushort NumericUpDown_EliminateModeValue
        {
            get
            {
                return (ushort)numericUpDown_EliminateMode.Value;
            }
            // The minimum depends on the decoder set in Update2012DecodeUIShow. Under SM2019 the
            // minimum is 1, so writing 0 yields 1; under SM2012 the range is 0..3, so writing 5
            // yields 3.
            set
            {
                if (value == numericUpDown_EliminateMode.Value)
                {
                    return;
                }
                else if (value > numericUpDown_EliminateMode.Maximum)
                {
                    numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Maximum;
                    return;
                }
                else if (value < numericUpDown_EliminateMode.Minimum)
                {
                    numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Minimum;
                    return;
                }
                numericUpDown_EliminateMode.Value = value;
            }
        }

        public ushort NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (ushort)numericUpDown_EliminatePotential.Value;
            }
            // The maximum is 3 or 15 depending on the decoder, so the same stored value clamps
            // differently: 9 shows as 3 under SM2012 and as 9 under SM2019.
            set
            {
                if (value == numericUpDown_EliminatePotential.Value)
                {
                    return;
                }
                else if (value > numericUpDown_EliminatePotential.Maximum)
                {
                    numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Maximum;
                    return;
                }
                else if (value < numericUpDown_EliminatePotential.Minimum)
                {
                    numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Minimum;
                    return;
                }
                numericUpDown_EliminatePotential.Value = value;
            }
        }

        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get
            {
                return checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
            // A CheckBox raises CheckedChanged only when its state changes, so writing the current
            // state does not write back to the property.
            set
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
        }

        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
            // The control's range is 0..7, applied with the same skip and clamp pattern as the
            // other setters.
            set
            {
                if (value == numericUpDown_ShadowEliminationPotentialLevel.Value)
                {
                    return;
                }
                else if (value > numericUpDown_ShadowEliminationPotentialLevel.Maximum)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Maximum;
                    return;
                }
                else if (value < numericUpDown_ShadowEliminationPotentialLevel.Minimum)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Minimum;
                    return;
                }
                numericUpDown_ShadowEliminationPotentialLevel.Value = value;
            }
        }

        public int NumericUpDown_TDelayNumValue
        {
            get
            {
                return (int)numericUpDown_TDelayNum.Value;
            }
            // UpdateSM5266DecodeUIShow sets the maximum to a value between 1 and 64, and the
            // minimum is 1. A change runs SaveLineScanTime and UpdateCapability.
            set
            {
                if (value == numericUpDown_TDelayNum.Value)
                {
                    return;
                }
                else if (value > numericUpDown_TDelayNum.Maximum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
                    return;
                }
                else if (value < numericUpDown_TDelayNum.Minimum)
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Minimum;
                    return;
                }
                numericUpDown_TDelayNum.Value = value;
            }
        }
        #endregion
        /// <summary>
        /// Six localized captions filled by InitGrayControl, each with a fixed fallback when the
        /// language table lacks the key.
        /// </summary>
        private string[] numTextBox_GrayScaleStr = new string[6];
        /// <summary>
        /// R-to-P/M/N table used while the shift clock is below 8. Every row satisfies R = P / (M *
        /// N); for example, 7 / (1 * 4) = 1.75. Row order must match the 14 R values that InitGclkR
        /// lists, because GetRFromPMN selects by row index and
        /// comboBox_GrayClockPMN_SelectedIndexChanged selects by R value.
        /// </summary>
        private PMNRStruct[] PMNRStruct8Data = new PMNRStruct[] { 
                                                       new PMNRStruct(){
                                                                         R=1.75f,
                                                                         P=7,
                                                                         M=1,
                                                                         N=4
                                                                      },
                                                       new PMNRStruct(){
                                                                         R=2,
                                                                         P=8,
                                                                         M=1,
                                                                         N=4
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=2.5f,
                                                                         P=10,
                                                                         M=1,
                                                                         N=4
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=3,
                                                                         P=12,
                                                                         M=1,
                                                                         N=4
                                                                      },
                                                          new PMNRStruct(){
                                                                         R=3.5f,
                                                                         P=7,
                                                                         M=1,
                                                                         N=2
                                                                      },
                                                       new PMNRStruct(){
                                                                         R=4,
                                                                         P=8,
                                                                         M=1,
                                                                         N=2
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=4.5f,
                                                                         P=9,
                                                                         M=1,
                                                                         N=2
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=5,
                                                                         P=10,
                                                                         M=1,
                                                                         N=2
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=5.5f,
                                                                         P=11,
                                                                         M=1,
                                                                         N=2
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=6,
                                                                         P=12,
                                                                         M=1,
                                                                         N=2
                                                                      },
                                                          new PMNRStruct(){
                                                                         R=7,
                                                                         P=7,
                                                                         M=1,
                                                                         N=1
                                                                      },
                                                       new PMNRStruct(){
                                                                         R=8,
                                                                         P=8,
                                                                         M=1,
                                                                         N=1
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=9,
                                                                         P=9,
                                                                         M=1,
                                                                         N=1
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=10,
                                                                         P=10,
                                                                         M=1,
                                                                         N=1
                                                                      }
                                                        };
        /// <summary>
        /// Table used when the shift clock is 8 or above. Again R = P / (M * N), with M fixed at 2;
        /// for example, 7 / (2 * 4) = 0.875. Its 14 rows line up, in order, with the second list
        /// built in InitGclkR.
        /// </summary>
        private PMNRStruct[] PMNRStruct16Data = new PMNRStruct[] { new PMNRStruct(){
                                                                         R=0.875f,
                                                                         P=7,
                                                                         M=2,
                                                                         N=4
                                                                       },
                                                       new PMNRStruct(){
                                                                         R=1,
                                                                         P=8,
                                                                         M=2,
                                                                         N=4
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=1.25f,
                                                                         P=10,
                                                                         M=2,
                                                                         N=4
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=1.5f,
                                                                         P=12,
                                                                         M=2,
                                                                         N=4
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=1.75f,
                                                                         P=7,
                                                                         M=2,
                                                                         N=2
                                                                      },
                                                       new PMNRStruct(){
                                                                         R=2,
                                                                         P=8,
                                                                         M=2,
                                                                         N=2
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=2.5f,
                                                                         P=10,
                                                                         M=2,
                                                                         N=2
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=3,
                                                                         P=12,
                                                                         M=2,
                                                                         N=2
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=3.5f,
                                                                         P=7,
                                                                         M=2,
                                                                         N=1
                                                                      },
                                                       new PMNRStruct(){
                                                                         R=4,
                                                                         P=8,
                                                                         M=2,
                                                                         N=1
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=4.5f,
                                                                         P=9,
                                                                         M=2,
                                                                         N=1
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=5,
                                                                         P=10,
                                                                         M=2,
                                                                         N=1
                                                                      },
                                                        new PMNRStruct(){
                                                                         R=5.5f,
                                                                         P=11,
                                                                         M=2,
                                                                         N=1
                                                                      },
                                                       new PMNRStruct(){
                                                                         R=6,
                                                                         P=12,
                                                                         M=2,
                                                                         N=1
                                                                      }
                                                      };
        /// <summary>
        /// Set while UpdateShiftClock, UpdatePhaseControl and UpdateDutyControl put stored values
        /// into the combo boxes. SaveShiftClock and SaveOccupy return at once while it is set, so
        /// showing a value does not save it; SavePhase does not check it.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Static, so every instance shares one map from displayed shift-clock text to DCLK unit
        /// cycle. InitDataClockControl clears and refills it, and SaveShiftClock and
        /// UpdateShiftClock search it linearly.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Created in the constructor and never replaced; it supplies both the calculator and the
        /// scanner capability.
        /// </summary>
        private ChipICN2065Info _chipInfo = null;
        /// <summary>
        /// Null until ScanBdProperty is set. Most methods check for null, but some handlers write
        /// straight into it.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Raised by UpdateCapability right after the capability is recomputed, before this
        /// control's read-only text is refreshed.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Initializes a new instance of the UC_Capability_DriverChipICN2065 class.
        /// </summary>
        public UC_Capability_DriverChipICN2065()
        {
            // After this call the controls and their event handlers exist, but _scanBdProperty is
            // still null, so no data is shown until ScanBdProperty is set.
            this.InitializeComponent();
            // Identifies the chip type through the base class property.
            this.ChipType = ChipType.ICN2065;
            _chipInfo = new ChipICN2065Info();
        }

        #region 方法

        #region 公共方法
        /// <summary>
        /// Update Parameters
        /// </summary>
        public virtual void UpdateParameters()
        {
            // The order matters. The shift-clock map must exist before UpdateShiftClock looks up
            // DclkUnitCycle, and the phase list must exist before UpdatePhaseControl sets its
            // text. UpdateShiftClock must also run before InitGclkR, which reads the shift-clock
            // text to pick the R table.
            InitDataClockControl();
            InitLinkBlankControl();
            InitGrayControl();
            InitPhaseControl();
            // Selecting an item here fires SavePartNumPerRef, so during a refresh SubFields is
            // normalized to one of the listed powers of two.
            IntialPartNumPerRef();
            UpdateLineBlank();
            UpDateGrayDepth();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();
            UpdateShiftClock();
            // Runs after UpdateShiftClock so that the selected shift clock decides which of the
            // two R lists is built.
            InitGclkR();
            UpdatePhaseControl();
            UpdateDutyControl();
            // Capability is computed here, before the decoder panels; values written by those
            // panels reach the property through their own handlers.
            UpdateCapability();
            // Each of the five decoder methods sets only its own panel's visibility. For SM5268A,
            // the panels hidden by UpdateSM5266DecodeUIShow stay hidden because none of the later
            // DecType tests match.
            UpdateSM5266DecodeUIShow();
            Update5958DecodeUIShow();
            Update9739DecodeUIShow();
            Update2018DecodeUIShow();
            Update2012DecodeUIShow();
        }
        /// <summary>
        /// 9739解码
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // The 9739 panel is placed 22 pixels below the afterglow end label, the same spot the
            // other decoder panels use, so only the matching one is visible.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM9739)
            {
                this.panel_9739Decode.Visible = true;
                panel_9739Decode.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);

                // These writes go through the clamping setters, and a real change fires the
                // matching handler, which writes the value back. For example, a stored StartScan1
                // of 40 is shown as 31 and written back as 31 if the control's value changed.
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
        /// Writes the control value back as a byte; ignored while no property is attached.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _scanBdProperty.LineBlankVoltage=NumericUpDown_LineBlankVoltageValue;
        }

        /// <summary>
        /// Same write-back for the first start-scan value, ignored while no property is attached.
        /// </summary>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        /// <summary>
        /// Same write-back for the second start-scan value, ignored while no property is attached.
        /// </summary>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }
        /// <summary>
        /// 2019解码
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            // With no property attached, the 2019 controls keep whatever visibility they had.
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2018)
                {
                    // The shadow-elimination labels and controls are toggled one by one, in
                    // addition to their panel.
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);

                    label_ShadowEliminationEnhanced.Visible=true;
                    label_ShadowEliminationPotentialLevel.Visible=true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible=true;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible=true;

                    // These writes fire CheckedChanged or ValueChanged when the shown value
                    // changes, and the handlers store the possibly clamped value back; the
                    // potential level is limited to 0..7.
                    CheckBox_ShadowEliminationEnhancedEnableValue=_scanBdProperty.ShadowEliminationEnhancedEnable;
                    NumericUpDown_ShadowEliminationPotentialLevelValue=_scanBdProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    panel_Decode2019.Visible = false;

                    label_ShadowEliminationEnhanced.Visible=false;
                    label_ShadowEliminationPotentialLevel.Visible=false;
                    checkBox_ShadowEliminationEnhancedEnable.Visible=false;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible=false;
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state only when a property is attached.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        /// <summary>
        /// Stores the potential level only when a property is attached; the value is already within
        /// the control's 0..7 range.
        /// </summary>
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }
		/// <summary>
        /// 2012解码
        /// </summary>
        private void Update2012DecodeUIShow()
        {
            // SM2012 and SM2019 share one panel but allow different ranges, set below. The DecType
            // read here has no null test, so a property must be attached.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2012 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2019)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);

                // The range is set before the value is written. Otherwise the setter would clamp a
                // stored SM2019 potential (up to 15) to the designer maximum of 3. SM2012 allows
                // mode 0..3 and potential 0..3. SM2019 allows mode 1..2 and potential 0..15.
                // The stored values are read first, because a range change can clamp the control
                // and its ValueChanged would write the clamped value into the property.
                int storedMode = _scanBdProperty.EliminateMode;
                int storedPotential = _scanBdProperty.EliminatePotential;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2012)
                {
                    numericUpDown_EliminateMode.Minimum = 0;
                    numericUpDown_EliminateMode.Maximum = 3;
                    numericUpDown_EliminatePotential.Maximum = 3;
                }
                else
                {
                    numericUpDown_EliminateMode.Minimum = 1;
                    numericUpDown_EliminateMode.Maximum = 2;
                    numericUpDown_EliminatePotential.Maximum = 15;
                }

                // Under SM2019 a stored mode of 0 ends up as 1. Raising Minimum already moved the
                // control to 1 and fired its handler, and this clamped write then finds the same
                // value, so it returns without another event.
                NumericUpDown_EliminateModeValue = (ushort)storedMode;
                // The potential keeps its full stored value when it fits the new maximum: 12 stays
                // 12 under SM2019, but becomes 3 under SM2012.
                NumericUpDown_EliminatePotentialValue = (ushort)storedPotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        /// <summary>
        /// Stores the control value. It also runs when a range change in Update2012DecodeUIShow
        /// clamps the control.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        /// <summary>
        /// Same write-back for the potential. Both handlers read _scanBdProperty without a null
        /// test, so a property must be attached.
        /// </summary>
        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// 5958解码
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // SM5958 and SM5966 share the fine-tune panel.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5966)
            {
                this.panel_5958Decode.Visible = true;
                panel_5958Decode.Location= new Point(label_ctrlEndPoint.Location.X, label_ctrlEndPoint.Location.Y + 22);
                // Writes into the main afterglow control, not the fine-tune one. A change triggers
                // SaveCtrlEndPoint, which re-ranges the fine-tune controls.
                NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
            }
            else
            {
                this.panel_5958Decode.Visible = false;
            }
        }

        /// <summary>
        /// Stores the afterglow fine-tune value. For SM5958/SM5966 it then refreshes the line-feed
        /// range label and re-validates both fine-tune controls, all measured in DCLK unit cycles.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Stored before any validation, so an out-of-range value is still saved and only
            // flagged red afterwards.
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5966)
            {
                // Line-feed upper bound = CtrlEndPoint * Dclk + TinyAfterglowMoment -
                // RowChangePoint * Dclk. For example, CtrlEndPoint 7, Dclk 25, fine-tune 10 and
                // RowChangePoint 5 give 175 + 10 - 125 = 60, shown as (0~60).
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                bool isValid = false;
                // The afterglow fine-tune range is 0..(BlankUnitNumPerScan - CtrlEndPoint) * Dclk;
                // with 10 blank units, CtrlEndPoint 7 and Dclk 25 that is 0..75.
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle,
                    _scanBdProperty.TinyAfterglowMoment, ref isValid);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValid);

                // The line-feed bound depends on the afterglow fine-tune just stored, so the
                // line-feed control is re-validated here too. isValid is reused and overwritten by
                // each call.
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - 
                    _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isValid);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid); 
            }
        }

        private void numericUpDown_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the main timing handlers, neither fine-tune handler calls UpdateCapability.
            SaveCtrlEndPoint1();
        }

        private void numericUpDown_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
            
        }

        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Stored first, so an out-of-range value is kept and flagged rather than rejected.
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
             // A negative row-change point is reset to 0 in both the main control and the property
             // before the range below uses it.
             if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            bool isValid = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5966)
            {
                // This range is measured in DCLK cycles, like the other fine-tune range
                // calculations in this file.
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                   _scanBdProperty.TinyLineFeedMoment, ref isValid);
                // Re-read after SetValidateControl has written the value into the control. The
                // value is unchanged, because the range is widened to include it.
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid);
            }
        }


        private void UpdateSM5266DecodeUIShow()
        {
            // SM5268A uses the line-scan time control instead of a decoder panel, so all four
            // panels are hidden.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5268A)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible=false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible=false;
                label_TDelay.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;

                // Upper bound = BlankUnitNumPerScan * Dclk - 63 - 16 * (8 - ScanType % 8), using
                // the enum's integer value; the next test drops the 16 term when ScanType % 8 is
                // 0. For example, 10 blank units, Dclk 25 and ScanType % 8 = 4 give 250 - 63 - 64
                // = 123.
                int maxLineScanTime = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType % 8);
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    maxLineScanTime = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 ;
                }

                // The result is clamped to 1..64, so 123 becomes 64 and a negative result becomes
                // 1.
                if (maxLineScanTime < 1)
                    maxLineScanTime = 1;
                if (maxLineScanTime > 64)
                    maxLineScanTime = 64;

                // Lowering Maximum clamps the current Value and fires ValueChanged. That stores
                // LineScanTime and re-ranges the blank, afterglow and row-change controls.
                numericUpDown_TDelayNum.Maximum = maxLineScanTime;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum + ")";
                // The stored LineScanTime is shown through the clamping setter; if that changes
                // the control, the same save chain runs.
                NumericUpDown_TDelayNumValue=_scanBdProperty.LineScanTime;
            }
            else
            {
                label_TDelay.Visible = false;
                numericUpDown_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;
                
            }
        }

        /// <summary>
        /// Puts the stored LineScanTime into the control, clamped to its range, without the
        /// equality shortcut in NumericUpDown_TDelayNumValue.
        /// </summary>
        private void InitLineScanTime()
        {
            if (_scanBdProperty.LineScanTime > numericUpDown_TDelayNum.Maximum)
            {
                numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
            }
            else if (_scanBdProperty.LineScanTime < numericUpDown_TDelayNum.Minimum)
            {
                numericUpDown_TDelayNum.Value = (int)numericUpDown_TDelayNum.Minimum;
            }
            else
            {
                numericUpDown_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
        }
        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            // Saving re-derives three dependent ranges, so the capability is recomputed only after
            // all of them have been written back.
            SaveLineScanTime();
            UpdateCapability();
        }

        private void SaveLineScanTime()
        {
            // The order matters. The blank range depends on LineScanTime, the afterglow range on
            // the blank count just written back, and the row-change range on the afterglow point
            // just written back.
            _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;
            SetLineBlankValueRange();
            SetCtrEndPointRange();
            SetLineMomentRange();
        }

        /// <summary>
        /// Sets the SM5268A line-blank range, from a minimum computed from GCLKRate and
        /// LineScanTime up to 300. It then saves the control's clamped value as BlankUnitNumPerScan
        /// and refreshes the time label.
        /// </summary>
        private void SetLineBlankValueRange()
        {
            int iMaxBlankingTime = 300;
            // The arithmetic is integer throughout, and a GCLKRate of 0 throws
            // DivideByZeroException. For example, GCLKRate 10 and LineScanTime 5 give (1024 + (20
            // + 5 + 2) * 8) / 8 / 10 = 1240 / 8 / 10 = 15.
            int iMinBlankingTime = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int iMinLatchTime = iMinBlankingTime;
            bool isValid = false;
            // The control keeps its current value, clamped into the new range (15..300 in that
            // example), and that value is what gets saved two steps below.
            SetControlValueRange(numericUpDown_lineBlank, iMinLatchTime, iMaxBlankingTime, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
               
            // SetControlValueRange always reports valid, so this clears any red flag on the blank
            // entry.
            SetParametesValid(SBCapNameType.BlankUnitNumPerScan, numericUpDown_lineBlank, isValid);
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            // The label shows GCLKRate * blank * 8 / 1000 with two decimals; for example, 10 * 15
            // * 8 / 1000 gives 1.20. UpdateCapability later rewrites this label from GCLKRate2055.
            label_blankTimeUnit.Text = "(=" + ((_scanBdProperty.GCLKRate * (int)numericUpDown_lineBlank.Value * 8) / 1000.0f).ToString("f2") + "us)";
        }
        /// <summary>
        /// Computes the SM5268A afterglow end range, from the minimum blank time plus
        /// RowChangePoint up to one below the blank count.
        /// </summary>
        private void SetCtrEndPointRange()
        {
            int iMinBlankingTime = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int iMaxCtrlEndPoint = _scanBdProperty.BlankUnitNumPerScan - 1;
            // For example, a minimum of 15, RowChangePoint 5 and 30 blank units give 20..29. If
            // the minimum exceeds the maximum, SetControlValueRange collapses both to one value.
            int iMinCtrlEndPoint = iMinBlankingTime + _scanBdProperty.RowChangePoint;

            bool isValid = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, iMinCtrlEndPoint, iMaxCtrlEndPoint, _scanBdProperty.CtrlEndPoint, ref isValid);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_lineBlank, isValid);

            // The clamped control value becomes the stored afterglow end point, which
            // SetLineMomentRange uses next.
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
        }

        /// <summary>
        /// The SM5268A row-change range is 0..CtrlEndPoint minus the minimum latch time; for
        /// example, CtrlEndPoint 25 and a minimum of 15 give 0..10.
        /// </summary>
        private void SetLineMomentRange()
        {
            int iMinRowChangePoint = 0;
            int iMinBlankingTime = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int iMinLatchTime = iMinBlankingTime;
            // A negative maximum, such as CtrlEndPoint 10 with a minimum of 15, is collapsed by
            // SetControlValueRange to 0..0.
            int iMaxRowChangePoint = _scanBdProperty.CtrlEndPoint - iMinLatchTime;
            bool isValid = false;

            SetControlValueRange(numericUpDown_lineOccation, iMinRowChangePoint, iMaxRowChangePoint, _scanBdProperty.RowChangePoint, ref isValid);

            // Reads back the clamped control value, so a row-change point above the new maximum is
            // lowered in the property too.
            _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;
            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString() + ")";

        }

        /// <summary>
        /// Sets a range without checking any value. The control's current value is only clamped by
        /// the new bounds, and isValidate always ends true with black text.
        /// </summary>
        private void SetControlValueRange(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isInvalidate = false;
                NumericUpDown ud = (NumericUpDown)ctrl;

                // An inverted range collapses to one point: min 8 and max 3 give 3..3, while min 2
                // and max -4 give 2..2.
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

                // Maximum is assigned before Minimum. Either assignment can clamp Value and raise
                // ValueChanged, which runs that control's save handler.
                ud.Maximum = maxValue;
                ud.Minimum = minValue;

                ud.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Update Capability
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Returns without raising CapValueChanged until the property, the sender and the
            // capability are all available.
            if (_scanBdProperty == null||_senderProperty==null || _scanBdCapability == null)
            {
                return;
            }
        
           
            // The capability derives its values from the property and the sender's field rate;
            // everything after this reads those results.
            _scanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            if (CapValueChanged != null)
            {
                // Subscribers run before this control's own output text is refreshed.
                CapValueChanged(this, new EventArgs());
            }

            // Any exception from the calculations below is only written to the debug output, and
            // the remaining outputs keep their previous text.
            try
            {
                // GCLK = (125 / DclkUnitCycle) * P / (M * N), which is the shift-clock value times
                // R; for example, Dclk 25 and P/M/N 8/1/2 (R 4) give 5 * 4 = 20.00. The division
                // is floating point, so a zero divisor yields Infinity rather than an exception.
                this.textBox_gclkFreq.Text = ((125.0 / _scanBdProperty.DclkUnitCycle) * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN))).ToString("f2");
                // The same value is stored as a float in GCLKRate2055, so the shown frequency and
                // the stored one agree.
                _scanBdProperty.GCLKRate2055 = (float)((125.0 / _scanBdProperty.DclkUnitCycle) * (_scanBdProperty.GclkFreqP / (float)(_scanBdProperty.GclkFreqM * _scanBdProperty.GclkFreqN)));
                // Overwrites the label set by SetLineBlankValueRange, now computed from
                // GCLKRate2055; for example, 20 * 10 blank units * 8 / 1000 gives 1.60.
                label_blankTimeUnit.Text = "(=" + ((_scanBdProperty.GCLKRate2055 * _scanBdProperty.BlankUnitNumPerScan * 8) / 1000.0f).ToString("f2") + "us)";
                // The refresh rate shown is RefNumPerVs * FieldRate; for example, 32 * 60 = 1920.
                numTextBox_RefreshRate.Text = (_scanBdCapability.RefNumPerVs * _senderProperty.FieldRate).ToString();
                // A negative efficiency is shown as 0, and 0.853 is shown as 85.30%.
                float brightValue = _scanBdCapability.BrightEfficiency >= 0 ? _scanBdCapability.BrightEfficiency : 0;
                this.label_BrightEcyValue.Text = (brightValue * 100.0f).ToString("f2") + "%";
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();
                // RefNumPerVs is mirrored into the chip extension as a ushort; in an unchecked
                // context a value above 65535 is truncated by the cast.
                if(_scanBdProperty.ChipPropey is ChipICN2065RGBVExtendProperty)
                {
                        (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).RefNumPerVs=(ushort)_scanBdProperty.RefNumPerVs;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("参数计算异常" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Init GrayClockType
        /// </summary>
        private void InitGrayControl()
        {
            // Each caption comes from the language table, falling back to a fixed string when
            // GetLanguageString fails.
            string temStr = "";
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out temStr))
            {
                temStr = "预设A";
            }

            numTextBox_GrayScaleStr[0] = temStr;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", _hsTable, out temStr))
            {
                temStr = "预设B";
            }
            numTextBox_GrayScaleStr[1] = temStr;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", _hsTable, out temStr))
            {
                temStr = "预设C";
            }
            numTextBox_GrayScaleStr[2] = temStr;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", _hsTable, out temStr))
            {
                temStr = "预设D";
            }
            numTextBox_GrayScaleStr[3] = temStr;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", _hsTable, out temStr))
            {
                temStr = "预设E";
            }
            numTextBox_GrayScaleStr[4] = temStr;
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", _hsTable, out temStr))
            {
                temStr = "其他";
            }
            numTextBox_GrayScaleStr[5] = temStr;
             // The gray-scale list is then replaced by the numbers 10 to 16, and UpdateCapability
             // sets its text from GrayDepth.
             numTextBox_GrayScale.Items.Clear();
             for (int i = 10; i < 17; i++)
                        {
                            this.numTextBox_GrayScale.Items.Add(i.ToString());
                        }
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {

                this.comboBox_Phase.Items.Clear();
                // Phase items are 0..DclkUnitCycle - 1 as text, so each item's index equals its
                // phase value; SaveShiftClock and SavePhase rely on this by saving SelectedIndex.
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    
                           this.comboBox_Phase.Items.Add(i.ToString());
                }


            }
        }

        
        /// <summary>
        /// Init Data Clock
        /// </summary>
        private void InitDataClockControl()
        {
            // Builds the shift-clock list from the longest unit cycle (64) down to the shortest
            // (4, or 6 when IsUseDSignal is set), so the frequencies appear in ascending order.
            if (_scanBdProperty != null)
            {
                byte minCycle = 4;//MinDCLKFreq,20Mhz
                byte maxCycle = 64;//2MHZ
                if (base.IsUseDSignal)
                {
                    minCycle = 6;
                }
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int i = maxCycle; i >= minCycle; i--)
                {
                    // Several cycles round to the same one-decimal text: 125/64 = 1.95 and 125/63
                    // = 1.98 both show as 2.0. Only the first, 64, is kept, so cycle 63 has no
                    // entry.
                    float uiValue = 125.0f / i;
                    string uiStr = uiValue.ToString("f1");
                    if(!this.comboBox_ShiftClock.Items.Contains(uiStr))
                    {
                        this.comboBox_ShiftClock.Items.Add(uiStr);

                        ShiftClockMapTable temp;
                        temp.Value = (byte)i;
                        // UIValue is parsed back from the text, so the exact float comparison in
                        // SaveShiftClock against the parsed combo text matches.
                        temp.UIValue = float.Parse(uiStr);
                        stc_ShiftClockUnitCycle.Add(temp);
                    }
                }
            }
        }
        /// <summary>
        /// Init BlankEnter
        /// </summary>
        private void InitLinkBlankControl()
        {
           
            if (_scanBdProperty == null)
            {
                return;
            }

            // SCAN64I forces blank 5, afterglow end 4 and row change 3, then locks the three
            // controls.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN64I)
            {
                bool isValid = true;
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                // Writing the fixed values into the controls fires their ValueChanged handlers,
                // which save the control values back into the property.
                SetValidateBlinkTime(_scanBdProperty, 5, ref isValid);
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, ref isValid);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, ref isValid);
              
                // The blank count is written once more after the control writes and their handlers
                // have run.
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
                    bool isValid = false;                
                    // Validates the stored blank count against the decoder-specific minimum and
                    // 300. If it lies outside, the control's range is widened and the entry is
                    // flagged red.
                    SetValidateBlinkTime(_scanBdProperty,_scanBdProperty.BlankUnitNumPerScan, ref isValid);
                    SetParametesValid(SBCapNameType.BlankUnitNumPerScan, numericUpDown_lineBlank, isValid);  
                    // The labels show afterglow end 1..blank - 1 and row change 0..end - 1; for
                    // example, 10 blank units give (1~9) and an end point of 7 gives (0~6).
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    // A change fires SaveCtrlEndPoint through the handler.
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }
             
            }
            //SM5268A需重新设置行消隐数值
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5268A)
            {
                // Replaces the generic ranges set above with ones derived from GCLKRate and
                // LineScanTime.
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }   
        }

        /// <summary>
        /// Uses the same range as SetLineMomentRange, but then writes the stored RowChangePoint
        /// into the control (clamped) instead of reading the control back.
        /// </summary>
        private void InitialLineMomentRange()
        {
            int iMinRowChangePoint = 0;
            int iMinBlankingTime = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int iMinLatchTime = iMinBlankingTime;
            int iMaxRowChangePoint = _scanBdProperty.CtrlEndPoint - iMinLatchTime;

            bool isValid = false;

            SetControlValueRange(numericUpDown_lineOccation, iMinRowChangePoint, iMaxRowChangePoint, _scanBdProperty.RowChangePoint, ref isValid);
            label_lineCPCount.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString() + ")";
            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        /// <summary>
        /// Init NumPerRef
        /// </summary>
        private void IntialPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();
            // The items are the boxed ints 1, 2, 4, 8, 16 and 32.
            for (int i = 0; i < 6; i++)
            {
                int value = (int)Math.Pow(2, i);
                this.comboBox_partNumPerRef.Items.Add(value);
            }

            if (_scanBdProperty != null)
            {
                try
                {
                    // IndexOf compares with Equals, so a stored SubFields of 8 finds index 3, and
                    // any value not in the list falls back to index 0.
                    int index = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                    if (index != -1)
                    {
                        // Items were just cleared, so any selection here changes the index and
                        // fires SavePartNumPerRef, which writes the count back; an unlisted
                        // SubFields therefore becomes 1.
                        this.comboBox_partNumPerRef.SelectedIndex = index;
                    }
                    else
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged.
                    Debug.WriteLine(ex.ToString());
                }
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 初始化灰度时钟
        /// </summary>
        private void InitGclkR()
        {
            int index = 0;
            if (comboBox_GrayClockPMN.Items != null && comboBox_GrayClockPMN.SelectedIndex > -1)//保存之前选中的参数
            {
                index = this.comboBox_GrayClockPMN.SelectedIndex;
            }
            // The previous selection read above is replaced here by the row whose P/M/N match the
            // stored ones, or 0 when none match.
            index = GetRFromPMN();//根据之前的pmn参数显示到下拉列表
            // The list is rebuilt only when a shift clock is selected; otherwise the old R list
            // and its selection stay.
            if (comboBox_ShiftClock.Items != null && comboBox_ShiftClock.SelectedIndex > -1)
            {
                // Below 8 MHz, the R list 1.75, 2..6 in steps of 0.5, then 7..10 (14 items)
                // matches PMNRStruct8Data index by index.
                if (float.Parse(comboBox_ShiftClock.Text) < 8)
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        this.comboBox_GrayClockPMN.Items.Clear();
                    }
                    float iRData = 1.75f;
                    this.comboBox_GrayClockPMN.Items.Add(iRData);
                    for (int i = 0; i < 9; i++)
                    {
                        iRData = 2 + 0.5f * i;
                        this.comboBox_GrayClockPMN.Items.Add(iRData);
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        iRData = 7 + 1 * j;
                        this.comboBox_GrayClockPMN.Items.Add(iRData);
                    }
                }
                else
                {
                    if (comboBox_GrayClockPMN.Items != null)
                    {
                        this.comboBox_GrayClockPMN.Items.Clear();
                    }
                    // At 8 and above the list is 0.875, then 1 to 2 in steps of 0.25, then 2.5 to
                    // 6 in steps of 0.5: 14 items matching PMNRStruct16Data by index.
                    float iRData = 0.875f;
                    this.comboBox_GrayClockPMN.Items.Add(iRData);
                    for (int i = 0; i < 5; i++)
                    {
                        iRData = 1 + 0.25f * i;
                        this.comboBox_GrayClockPMN.Items.Add(iRData);
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        iRData = 2.5f + 0.5f * j;
                        this.comboBox_GrayClockPMN.Items.Add(iRData);
                    }
                }
                // Selecting fires comboBox_GrayClockPMN_SelectedIndexChanged, which copies that
                // row's P/M/N into the property. If the stored P/M/N matched no row, they become
                // row 0's values, for example 7/1/4 below 8.
                this.comboBox_GrayClockPMN.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 根据PMN参数获取分频系数R
        /// </summary>
        /// <returns>分频系数R</returns>
        private int GetRFromPMN()
        {
            // Returns a table row index, not R: the row whose P, M and N all equal the stored
            // values, or 0 when none match or no shift clock is selected.
            int index = 0;
            if (this.comboBox_ShiftClock.Items != null && this.comboBox_ShiftClock.SelectedIndex > -1 && this.comboBox_GrayClockPMN.Items != null)
            {
                // The table is chosen by shift clock against 8, the same threshold InitGclkR
                // uses to build the list.
                if (float.Parse(this.comboBox_ShiftClock.Text) < 8)
                {
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {

                        if (_scanBdProperty != null)
                        {
                            if (this._scanBdProperty.GclkFreqP == PMNRStruct8Data[i].P
                                && this._scanBdProperty.GclkFreqM == PMNRStruct8Data[i].M
                                && this._scanBdProperty.GclkFreqN == PMNRStruct8Data[i].N)
                            {
                                // Each row has a distinct P/M/N triple, so at most one row
                                // matches.
                                index = i;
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
                            if (this._scanBdProperty.GclkFreqP == PMNRStruct16Data[i].P
                                && this._scanBdProperty.GclkFreqM == PMNRStruct16Data[i].M
                                && this._scanBdProperty.GclkFreqN == PMNRStruct16Data[i].N)
                            {
                                index = i;
                            }
                        }
                    }
                }
            }
            return index;
        }

        private void UpdateShiftClock()
        {
            // Set so that the SelectedIndexChanged handler fired by setting Text skips
            // SaveShiftClock; InitGclkR and UpdateCapability in that handler still run.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool flag = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Looks up the display text for the stored unit cycle; for example, cycle 25
                    // shows 5.0.
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    // For an unlisted cycle, such as 63 or one outside 4..64, the text is computed
                    // as _clkAndPhase.Clock / cycle and the entry is flagged invalid.
                    float data = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = data.ToString("f1");
                    SetParametesValid(SBCapNameType.DclkUnitCycle, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkUnitCycle, this.comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        private void UpDateGrayDepth()
        {
        }

        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // Shown as text. Because the items are 0..Dclk - 1, a phase of 6 with Dclk 6 has
                // no item and is flagged invalid.
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Update dutyType
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {

                // The valid duty is 25..75 percent; 80 is shown but flagged red.
                byte dclkRatio = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = dclkRatio.ToString();
                if (dclkRatio > 75 || dclkRatio < 25)
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Builds the gray-scale text: the calculator converts the capability's GclkNumPerRef into
        /// a count, and the localized unit is appended.
        /// </summary>
        private string GrayScaleToString()
        {
            string unitStr = string.Empty;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out unitStr))
            {
                unitStr = "位灰度";
            }
            string value = string.Empty;
            int iCode = _scanBdCapability.GclkNumPerRef;
            int i = commonCaculator.GetGrayScaleByGclkNumPerRef(_scanBdProperty, iCode);
            value = i.ToString();

            value += unitStr;
            return value;
        }
        /// <summary>
        /// Update LineBlank
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // SCAN64I pins the blank count to 5 before validation, as InitLinkBlankControl does.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN64I)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool isValid = true;
            // If the stored value is out of range, validation widens the control's range to
            // include it and marks it red rather than changing the value.
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, ref isValid);
            SetParametesValid(SBCapNameType.BlankUnitNumPerScan, numericUpDown_lineBlank, isValid);
        }
        /// <summary>
        /// 换行时刻
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN64I)
            {
                return;
            }

            bool isValid = true;
            // The row change must lie in 0..CtrlEndPoint - 1; for example, 0..6 for an afterglow
            // end of 7.
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1,_scanBdProperty.RowChangePoint, ref isValid);
            SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, isValid);
        }
        /// <summary>
        /// 余辉控制结束时刻
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN64I)
            {
                return;
            }

            bool isValid = true;
            // The afterglow end must lie in 1..BlankUnitNumPerScan - 1.
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, ref isValid);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isValid); 
        }
        /// <summary>
        /// Save Parameter
        /// </summary>
        public void SaveParameter()
        {
            // Reads the controls into the property in dependency order. The shift clock sets
            // DclkUnitCycle and rebuilds the phase list before SaveOccupy scales DclkHigh by that
            // cycle and SavePhase stores the index.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveLineBlank();
            SaveRowChangePoint();
        }

        private void SaveShiftClock()
        {
            // Skipped while a refresh is displaying stored values.
            if (_bInitControl == false)
            {
                try
                {
                    // With no selected shift clock there is nothing to map, and DclkUnitCycle
                    // keeps its value.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float uiValue = float.Parse(this.comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                            {
                                // Text that is not in the map leaves DclkUnitCycle unchanged.
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // The phase list is rebuilt for the new cycle count. The old index is kept
                        // if it is still valid; otherwise the last phase is chosen, so an old
                        // phase of 7 with a new cycle of 6 gives 5.
                        int oldIndex = this.comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (oldIndex < 0 || oldIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = oldIndex;
                        }
                        // Setting SelectedIndex above already fired
                        // comboBox_Phase_SelectedIndexChanged, which saved the same index and
                        // recomputed the capability.
                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.DclkUnitCycle, this.comboBox_ShiftClock, true);
                        
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.DclkUnitCycle, this.comboBox_ShiftClock, false);
                    // A parse failure marks the shift clock invalid and shows the message to the
                    // user.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }

            }
        }
        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float occupy;
                    // This combo accepts free text, so parsing can fail. Unparsable text is
                    // flagged red and nothing is saved.
                    if (float.TryParse(this.comboBox_Occupy.Text, out occupy))
                    {
                        // An out-of-range duty is saved as the nearest bound and flagged red.
                        if (occupy > 75 || occupy < 25)
                        {
                            occupy = occupy > 75 ? 75 : 25;
                            SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DclkHighRatio, this.comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The percent is stored as a byte, so 50.5 becomes 50, while DclkHigh uses
                        // the unrounded value: round(occupy * Dclk / 100). Convert.ToByte rounds
                        // half to even, so 50% of 5 gives 2.5, which becomes 2, and 75% of 4 gives
                        // 3.
                        _scanBdProperty.DclkHighRatio =(byte)occupy;
                        byte value = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100.0f);
                        // The cap keeps the high part below the full cycle; for example, 75% of 1
                        // rounds to 1 and is capped at 0.
                        value =(byte) Math.Min(value, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = value;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }
        private void SavePhase()
        {
            if (_scanBdProperty != null)
            {
                // The phase is the selected index. With no selection SelectedIndex is -1, which
                // the byte cast turns into 255 in an unchecked context.
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }
        }

        private void SaveCtrlEndPoint()
        {
            // Does nothing for the CONTINUE chip type; for SM9739 it stores the value and stops.
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.CONTINUE)
            {
                return;
            }

            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM9739)
            {
                return;
            }

            // SM5268A re-derives the afterglow and row-change ranges instead of using the generic
            // 1..blank - 1 and 0..end - 1 checks.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5268A)
            {
                SetCtrEndPointRange();
                SetLineMomentRange();

            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5966)
                {
                    // Fine-tune ranges are in DCLK units: afterglow 0..(blank - end) * Dclk, and
                    // line feed 0..end * Dclk + afterglow fine-tune - row change * Dclk.
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool isInvalidate = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isInvalidate);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isInvalidate);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment -
                        _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, ref isInvalidate);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isInvalidate);
                }
                // The main range labels are refreshed for every decoder that reaches here, not
                // only SM5958/SM5966.
                label_ctrlEndPointMax.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                label_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";

                bool isInvalidate1 = false;
                // Validation writes the values back into both main controls, and a changed
                // row-change control fires SaveRowChangePoint through its handler.
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1,
            _scanBdProperty.CtrlEndPoint, ref isInvalidate1);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isInvalidate1);

                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1,
                    _scanBdProperty.RowChangePoint, ref isInvalidate1);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, isInvalidate1);
            }
        }

        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
			
			// Stored before any range work; for SM5268A, SetLineBlankValueRange may then clamp and
			// overwrite it.
			_scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5268A)
            {
               SetLineBlankValueRange();
               SetCtrEndPointRange();
               SetLineMomentRange();
            }
            else
            {
                // For SM9739 only the blank count is stored.
                if(_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM9739)
                {
                    return;
                }

                bool isInvalidate = false;
                // The afterglow end is re-validated because its maximum, blank - 1, just changed.
                // For example, lowering the blank count from 10 to 6 turns an end point of 7 red.
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1,
                    _scanBdProperty.CtrlEndPoint, ref isInvalidate);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isInvalidate);
            
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5966)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    bool isValid = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, ref isValid);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, isValid);

                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                         _scanBdProperty.TinyLineFeedMoment, ref isValid);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid);
                }
                else
                {
                    // Decoders other than SM5958/SM5966 get the same label and check again against
                    // the new blank count.
                    label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1,
                    _scanBdProperty.CtrlEndPoint, ref isInvalidate);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, isInvalidate); 
                }
            }
        }

        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Stored first, then checked; a negative value is reset to 0 in both places.
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

           
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5268A)
            {
                // For SM5268A the afterglow minimum includes RowChangePoint, so that range moves
                // with the row change.
                SetCtrEndPointRange();
            }
            else
            {
                bool isValid = false;
                // Decoders other than SM9739 check 0..CtrlEndPoint - 1, flagging a value outside
                // that range rather than changing it.
                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.SM9739)
                {
                    SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, ref isValid);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, isValid);
                }

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM5966)
                {
                    // The fine-tune line-feed bound depends on RowChangePoint, so it is recomputed
                    // and re-validated here.
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle,
                    _scanBdProperty.TinyLineFeedMoment, ref isValid);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, isValid);
                }
            }
        }

        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, ref bool isValid)
        {
            // The minimum blank count is 5. Serial decoders other than SM5958/SM5966 use the
            // default blank time for their scan type and repeat count instead. The maximum is 300.
            int min = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                if (scanBdProp.StandardLedModuleProp.DecType != DecodeType.SM5958 && scanBdProp.StandardLedModuleProp.DecType != DecodeType.SM5966)
                {
                    min = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
                }
            }

            SetValidateControl(numericUpDown_lineBlank, min, 300, blankTime, ref isValid);
        }

        //设置数据范围，并做有效性判断
        private void SetValidateControl(Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Unlike SetControlValueRange, this keeps the given value. A value above max raises
            // only Maximum to it, and a value below min lowers only Minimum, leaving the other
            // bound as it was. The control is flagged red unless the chip type is CONTINUE.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isInvalidate = false;
            
                NumericUpDown ud = (NumericUpDown)ctrl;
                // For example, with range 1..9 and value 12, Maximum becomes 12, Minimum keeps its
                // old value, the text turns red and isValidate is false.
                if (realValue > maxValue)
                {
                    ud.Maximum = realValue;
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.CONTINUE)
                    {
                        isInvalidate = true;
                    }
                }
                else if (realValue < minValue)
                {
                    ud.Minimum = realValue;
                    // The CONTINUE checks read _scanBdProperty, so an out-of-range value needs an
                    // attached property.
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.CONTINUE)
                    {
                        isInvalidate = true;
                    }
                }
                else
                {
                    // Maximum is set first, then Minimum; either can clamp Value and fire
                    // ValueChanged before the final assignment.
                    ud.Maximum = maxValue;
                    ud.Minimum = minValue;
                }

                if (isInvalidate)
                {
                    ud.ForeColor =Color.Red;
                    isValidate = false;
                }
                else
                {
                    ud.ForeColor = Color.Black;
                }
                // Always assigned, but ValueChanged fires only if the value differs, which then
                // runs that control's save handler.
                ud.Value = realValue;
            }
        }

        #endregion

        #region 事件

        #region 下拉框项发生改变

        /// <summary>
        /// SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order matters: the new cycle is saved first, then the R list is rebuilt for the
            // new frequency band, then the capability is recomputed.
            SaveShiftClock();
            InitGclkR();
            UpdateCapability();
        }

        /// <summary>
        /// SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the phase index and recomputes even during a refresh, because SavePhase
            // ignores _bInitControl.
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SaveOccupy returns early during a refresh, but UpdateCapability still runs.
            SaveOccupy();
            UpdateCapability();
        }

        #endregion 下拉框项发生改变

        #endregion

        #region ICND2075

        private void comboBox_GrayClockPMN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when a shift clock is selected; whether that clock is below 8 decides
            // which table the R text is looked up in.
            if (this.comboBox_ShiftClock.Items != null && this.comboBox_ShiftClock.SelectedIndex > -1 && this.comboBox_GrayClockPMN.Items != null)
            {
                if (float.Parse(this.comboBox_ShiftClock.Text) < 8)
                {
                    for (int i = 0; i < PMNRStruct8Data.Length; i++)
                    {
                        // The exact float match works because every R in the lists is a multiple
                        // of 0.125, which is exactly representable, so ToString and Parse
                        // round-trip it.
                        if (float.Parse(this.comboBox_GrayClockPMN.Text) == PMNRStruct8Data[i].R)
                        {
                            if (_scanBdProperty != null)
                            {
                                this._scanBdProperty.GclkFreqP = PMNRStruct8Data[i].P;
                                this._scanBdProperty.GclkFreqM = PMNRStruct8Data[i].M;
                                this._scanBdProperty.GclkFreqN = PMNRStruct8Data[i].N;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < PMNRStruct16Data.Length; i++)
                    {
                        if (float.Parse(this.comboBox_GrayClockPMN.Text) == PMNRStruct16Data[i].R)
                        {
                            if (_scanBdProperty != null)
                            {
                                this._scanBdProperty.GclkFreqP = PMNRStruct16Data[i].P;
                                this._scanBdProperty.GclkFreqM = PMNRStruct16Data[i].M;
                                this._scanBdProperty.GclkFreqN = PMNRStruct16Data[i].N;
                            }
                        }
                    }
                }

                // Mirrors P/M/N into the chip extension, so the next ScanBdProperty assignment
                // copies the same values back.
                if (_scanBdProperty.ChipPropey is ChipICN2065RGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqP=_scanBdProperty.GclkFreqP;
                    (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqM=_scanBdProperty.GclkFreqM;
                    (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).GclkFreqN=_scanBdProperty.GclkFreqN;
                }
                
                UpdateCapability();
            }
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // Defaults to 1 when nothing is selected.
            int value = 1;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                // The items are boxed ints, so the unboxing cast matches. The count is also
                // mirrored into the chip extension as a byte.
                value = (int)this.comboBox_partNumPerRef.SelectedItem;
            }
            _scanBdProperty.SubFields = value;
            if (_scanBdProperty.ChipPropey != null
                && _scanBdProperty.ChipPropey is ChipICN2065RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipICN2065RGBVExtendProperty).SubField = (byte)value;
            }
        }

        #endregion

        #region ICND2065

        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            // Saving the blank count can rewrite the afterglow and fine-tune controls, whose own
            // handlers repeat this save-then-recompute pattern.
            SaveLineBlank();
            UpdateCapability();
        }

        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            // Saves the row change, then recomputes; for SM5268A the save also re-ranges the
            // afterglow end.
            SaveRowChangePoint();
            UpdateCapability();
        }

        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            // Saves the afterglow end, then recomputes; the save may re-range the row-change and
            // fine-tune controls.
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on explicit disposal; base disposal runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            label_BrightEfficiency = new System.Windows.Forms.Label();
            numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            label_StartScan2 = new System.Windows.Forms.Label();
            numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            label_StartScan1 = new System.Windows.Forms.Label();
            label_LineBlankVoltage = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label_ctrlEndPointMax = new System.Windows.Forms.Label();
            groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            label_lineMultiple50 = new System.Windows.Forms.Label();
            numTextBox_GrayScale = new System.Windows.Forms.ComboBox();
            numTextBox_RefreshRate = new System.Windows.Forms.TextBox();
            comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            label_HZ = new System.Windows.Forms.Label();
            label_LEDRefreshRate = new System.Windows.Forms.Label();
            label_GrayScale = new System.Windows.Forms.Label();
            label_BrightEcyValue = new System.Windows.Forms.Label();
            numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            groupBox_DataClock = new System.Windows.Forms.GroupBox();
            label_OccupyPercent = new System.Windows.Forms.Label();
            comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            label_MHZ = new System.Windows.Forms.Label();
            comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            label_ShiftClock = new System.Windows.Forms.Label();
            label_Occupy = new System.Windows.Forms.Label();
            label_Phase = new System.Windows.Forms.Label();
            label_lineCPCount = new System.Windows.Forms.Label();
            comboBox_GrayClockPMN = new Nova.Control.ComboBoxWithTooltip();
            groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            panel_Decode2019 = new System.Windows.Forms.Panel();
            numericUpDown_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            panel_9739Decode = new System.Windows.Forms.Panel();
            panel_5958Decode = new System.Windows.Forms.Panel();
            label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            numericUpDown_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            label_lineCP51 = new System.Windows.Forms.Label();
            numericUpDown_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            label_lineCPCount501 = new System.Windows.Forms.Label();
            panel_Decode2012 = new System.Windows.Forms.Panel();
            numericUpDown_EliminateMode = new System.Windows.Forms.NumericUpDown();
            numericUpDown_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            label_EliminatePotential = new System.Windows.Forms.Label();
            label_EliminateMode = new System.Windows.Forms.Label();
            label_TDelayNum = new System.Windows.Forms.Label();
            label_TDelay = new System.Windows.Forms.Label();
            numericUpDown_TDelayNum = new System.Windows.Forms.NumericUpDown();
            numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            label_ctrlEndPoint = new System.Windows.Forms.Label();
            label_lineCP = new System.Windows.Forms.Label();
            label_blankTimeUnit = new System.Windows.Forms.Label();
            numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
            label_LineBlanking = new System.Windows.Forms.Label();
            label_GrayClockR = new System.Windows.Forms.Label();
            textBox_gclkFreq = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label_gclkFreq = new System.Windows.Forms.Label();
            groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            label_GrayClockP = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_StartScan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_LineBlankVoltage)).BeginInit();
            groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_lineOccation)).BeginInit();
            groupBox_DataClock.SuspendLayout();
            groupBox_RowDecoding.SuspendLayout();
            panel_Decode2019.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_ShadowEliminationPotentialLevel)).BeginInit();
            panel_9739Decode.SuspendLayout();
            panel_5958Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_lineOccation1)).BeginInit();
            panel_Decode2012.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_EliminateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_TDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_lineBlank)).BeginInit();
            groupBox_GrayClock.SuspendLayout();
            SuspendLayout();
            // 
            // label_BrightEfficiency
            // 
            label_BrightEfficiency.Location = new System.Drawing.Point(9, 95);
            label_BrightEfficiency.Name = "label_BrightEfficiency";
            label_BrightEfficiency.Size = new System.Drawing.Size(87, 20);
            label_BrightEfficiency.TabIndex = 110;
            label_BrightEfficiency.Text = "亮度有效率:";
            label_BrightEfficiency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan2
            // 
            numericUpDown_StartScan2.Location = new System.Drawing.Point(148, 32);
            numericUpDown_StartScan2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_StartScan2.Name = "numericUpDown_StartScan2";
            numericUpDown_StartScan2.Size = new System.Drawing.Size(81, 21);
            numericUpDown_StartScan2.TabIndex = 216;
            numericUpDown_StartScan2.Value = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_StartScan2.ValueChanged += new System.EventHandler(numericUpDown_StartScan2_ValueChanged);
            // 
            // label_StartScan2
            // 
            label_StartScan2.AutoEllipsis = true;
            label_StartScan2.Location = new System.Drawing.Point(6, 30);
            label_StartScan2.Name = "label_StartScan2";
            label_StartScan2.Size = new System.Drawing.Size(70, 20);
            label_StartScan2.TabIndex = 215;
            label_StartScan2.Text = "起始扫描2:";
            label_StartScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan1
            // 
            numericUpDown_StartScan1.Location = new System.Drawing.Point(148, 5);
            numericUpDown_StartScan1.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            numericUpDown_StartScan1.Size = new System.Drawing.Size(82, 21);
            numericUpDown_StartScan1.TabIndex = 212;
            numericUpDown_StartScan1.Value = new decimal(new int[] { 15, 0, 0, 0 });
            numericUpDown_StartScan1.ValueChanged += new System.EventHandler(numericUpDown_StartScan1_ValueChanged);
            // 
            // numericUpDown_LineBlankVoltage
            // 
            numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(149, 59);
            numericUpDown_LineBlankVoltage.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(80, 21);
            numericUpDown_LineBlankVoltage.TabIndex = 211;
            numericUpDown_LineBlankVoltage.Value = new decimal(new int[] { 7, 0, 0, 0 });
            numericUpDown_LineBlankVoltage.ValueChanged += new System.EventHandler(numericUpDown_LineBlankVoltage_ValueChanged);
            // 
            // label_StartScan1
            // 
            label_StartScan1.AutoEllipsis = true;
            label_StartScan1.Location = new System.Drawing.Point(4, 4);
            label_StartScan1.Name = "label_StartScan1";
            label_StartScan1.Size = new System.Drawing.Size(84, 20);
            label_StartScan1.TabIndex = 214;
            label_StartScan1.Text = "起始扫描1:";
            label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlankVoltage
            // 
            label_LineBlankVoltage.AutoEllipsis = true;
            label_LineBlankVoltage.Location = new System.Drawing.Point(3, 56);
            label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            label_LineBlankVoltage.Size = new System.Drawing.Size(84, 20);
            label_LineBlankVoltage.TabIndex = 213;
            label_LineBlankVoltage.Text = "行消隐电压：";
            label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.AutoEllipsis = true;
            label6.Location = new System.Drawing.Point(246, 5);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(53, 20);
            label6.TabIndex = 145;
            label6.Text = "(0~7)";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax
            // 
            label_ctrlEndPointMax.AutoEllipsis = true;
            label_ctrlEndPointMax.Location = new System.Drawing.Point(251, 69);
            label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            label_ctrlEndPointMax.Size = new System.Drawing.Size(66, 20);
            label_ctrlEndPointMax.TabIndex = 149;
            label_ctrlEndPointMax.Text = "(1~9)";
            label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            groupBox_PerformanceParameter.Controls.Add(label_lineMultiple50);
            groupBox_PerformanceParameter.Controls.Add(numTextBox_GrayScale);
            groupBox_PerformanceParameter.Controls.Add(numTextBox_RefreshRate);
            groupBox_PerformanceParameter.Controls.Add(comboBox_partNumPerRef);
            groupBox_PerformanceParameter.Controls.Add(label_HZ);
            groupBox_PerformanceParameter.Controls.Add(label_LEDRefreshRate);
            groupBox_PerformanceParameter.Controls.Add(label_GrayScale);
            groupBox_PerformanceParameter.Controls.Add(label_BrightEcyValue);
            groupBox_PerformanceParameter.Controls.Add(label_BrightEfficiency);
            groupBox_PerformanceParameter.Location = new System.Drawing.Point(17, 115);
            groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            groupBox_PerformanceParameter.Size = new System.Drawing.Size(287, 149);
            groupBox_PerformanceParameter.TabIndex = 150;
            groupBox_PerformanceParameter.TabStop = false;
            groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_lineMultiple50
            // 
            label_lineMultiple50.AutoEllipsis = true;
            label_lineMultiple50.Location = new System.Drawing.Point(8, 68);
            label_lineMultiple50.Name = "label_lineMultiple50";
            label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            label_lineMultiple50.TabIndex = 154;
            label_lineMultiple50.Text = "刷新倍率:";
            label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            numTextBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            numTextBox_GrayScale.Enabled = false;
            numTextBox_GrayScale.FormattingEnabled = true;
            numTextBox_GrayScale.Items.AddRange(new object[] { "预设A", "预设B", "预设C", "预设D", "预设E", "自定义" });
            numTextBox_GrayScale.Location = new System.Drawing.Point(115, 41);
            numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            numTextBox_GrayScale.Size = new System.Drawing.Size(81, 20);
            numTextBox_GrayScale.TabIndex = 150;
            // 
            // numTextBox_RefreshRate
            // 
            numTextBox_RefreshRate.Enabled = false;
            numTextBox_RefreshRate.Location = new System.Drawing.Point(115, 13);
            numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            numTextBox_RefreshRate.Size = new System.Drawing.Size(82, 21);
            numTextBox_RefreshRate.TabIndex = 146;
            // 
            // comboBox_partNumPerRef
            // 
            comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_partNumPerRef.FormattingEnabled = true;
            comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 69);
            comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            comboBox_partNumPerRef.Size = new System.Drawing.Size(81, 20);
            comboBox_partNumPerRef.TabIndex = 153;
            comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_HZ
            // 
            label_HZ.AutoEllipsis = true;
            label_HZ.Location = new System.Drawing.Point(207, 15);
            label_HZ.Name = "label_HZ";
            label_HZ.Size = new System.Drawing.Size(51, 20);
            label_HZ.TabIndex = 149;
            label_HZ.Text = "Hz";
            label_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate
            // 
            label_LEDRefreshRate.AutoEllipsis = true;
            label_LEDRefreshRate.Location = new System.Drawing.Point(8, 17);
            label_LEDRefreshRate.Name = "label_LEDRefreshRate";
            label_LEDRefreshRate.Size = new System.Drawing.Size(89, 20);
            label_LEDRefreshRate.TabIndex = 148;
            label_LEDRefreshRate.Text = "视觉刷新频率:";
            label_LEDRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale
            // 
            label_GrayScale.AutoEllipsis = true;
            label_GrayScale.Location = new System.Drawing.Point(9, 40);
            label_GrayScale.Name = "label_GrayScale";
            label_GrayScale.Size = new System.Drawing.Size(77, 20);
            label_GrayScale.TabIndex = 145;
            label_GrayScale.Text = "灰度级数:";
            label_GrayScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            label_BrightEcyValue.AutoSize = true;
            label_BrightEcyValue.Location = new System.Drawing.Point(117, 101);
            label_BrightEcyValue.Name = "label_BrightEcyValue";
            label_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            label_BrightEcyValue.TabIndex = 111;
            label_BrightEcyValue.Text = "5";
            label_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation
            // 
            numericUpDown_lineOccation.Location = new System.Drawing.Point(153, 41);
            numericUpDown_lineOccation.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            numericUpDown_lineOccation.Size = new System.Drawing.Size(82, 21);
            numericUpDown_lineOccation.TabIndex = 143;
            numericUpDown_lineOccation.Value = new decimal(new int[] { 5, 0, 0, 0 });
            numericUpDown_lineOccation.ValueChanged += new System.EventHandler(numericUpDown_lineOccation_ValueChanged);
            // 
            // groupBox_DataClock
            // 
            groupBox_DataClock.Controls.Add(label_OccupyPercent);
            groupBox_DataClock.Controls.Add(comboBox_Occupy);
            groupBox_DataClock.Controls.Add(comboBox_Phase);
            groupBox_DataClock.Controls.Add(label_MHZ);
            groupBox_DataClock.Controls.Add(comboBox_ShiftClock);
            groupBox_DataClock.Controls.Add(label_ShiftClock);
            groupBox_DataClock.Controls.Add(label_Occupy);
            groupBox_DataClock.Controls.Add(label_Phase);
            groupBox_DataClock.Location = new System.Drawing.Point(17, 9);
            groupBox_DataClock.Name = "groupBox_DataClock";
            groupBox_DataClock.Size = new System.Drawing.Size(287, 100);
            groupBox_DataClock.TabIndex = 149;
            groupBox_DataClock.TabStop = false;
            groupBox_DataClock.Text = "数据时钟";
            // 
            // label_OccupyPercent
            // 
            label_OccupyPercent.AutoEllipsis = true;
            label_OccupyPercent.Location = new System.Drawing.Point(205, 71);
            label_OccupyPercent.Name = "label_OccupyPercent";
            label_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            label_OccupyPercent.TabIndex = 98;
            label_OccupyPercent.Text = "(25~75) %";
            label_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            comboBox_Occupy.FormattingEnabled = true;
            comboBox_Occupy.Items.AddRange(new object[] { "25", "50", "75" });
            comboBox_Occupy.Location = new System.Drawing.Point(115, 71);
            comboBox_Occupy.Name = "comboBox_Occupy";
            comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            comboBox_Occupy.TabIndex = 97;
            comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(comboBox_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Phase.FormattingEnabled = true;
            comboBox_Phase.Location = new System.Drawing.Point(115, 44);
            comboBox_Phase.Name = "comboBox_Phase";
            comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            comboBox_Phase.TabIndex = 96;
            comboBox_Phase.SelectedIndexChanged += new System.EventHandler(comboBox_Phase_SelectedIndexChanged);
            // 
            // label_MHZ
            // 
            label_MHZ.AutoEllipsis = true;
            label_MHZ.Location = new System.Drawing.Point(207, 20);
            label_MHZ.Name = "label_MHZ";
            label_MHZ.Size = new System.Drawing.Size(56, 20);
            label_MHZ.TabIndex = 95;
            label_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_ShiftClock.FormattingEnabled = true;
            comboBox_ShiftClock.Location = new System.Drawing.Point(115, 18);
            comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            comboBox_ShiftClock.TabIndex = 94;
            comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock
            // 
            label_ShiftClock.AutoEllipsis = true;
            label_ShiftClock.Location = new System.Drawing.Point(6, 20);
            label_ShiftClock.Name = "label_ShiftClock";
            label_ShiftClock.Size = new System.Drawing.Size(84, 20);
            label_ShiftClock.TabIndex = 90;
            label_ShiftClock.Text = "DCLK频率:";
            label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy
            // 
            label_Occupy.AutoEllipsis = true;
            label_Occupy.Location = new System.Drawing.Point(6, 72);
            label_Occupy.Name = "label_Occupy";
            label_Occupy.Size = new System.Drawing.Size(81, 20);
            label_Occupy.TabIndex = 91;
            label_Occupy.Text = "DCLK占空比:";
            label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase
            // 
            label_Phase.AutoEllipsis = true;
            label_Phase.Location = new System.Drawing.Point(6, 46);
            label_Phase.Name = "label_Phase";
            label_Phase.Size = new System.Drawing.Size(84, 20);
            label_Phase.TabIndex = 92;
            label_Phase.Text = "DCLK相位:";
            label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCPCount
            // 
            label_lineCPCount.AutoEllipsis = true;
            label_lineCPCount.Location = new System.Drawing.Point(249, 40);
            label_lineCPCount.Name = "label_lineCPCount";
            label_lineCPCount.Size = new System.Drawing.Size(64, 20);
            label_lineCPCount.TabIndex = 145;
            label_lineCPCount.Text = "(0~9)";
            label_lineCPCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayClockPMN
            // 
            comboBox_GrayClockPMN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_GrayClockPMN.FormattingEnabled = true;
            comboBox_GrayClockPMN.Location = new System.Drawing.Point(154, 40);
            comboBox_GrayClockPMN.Name = "comboBox_GrayClockPMN";
            comboBox_GrayClockPMN.Size = new System.Drawing.Size(80, 20);
            comboBox_GrayClockPMN.TabIndex = 153;
            comboBox_GrayClockPMN.SelectedIndexChanged += new System.EventHandler(comboBox_GrayClockPMN_SelectedIndexChanged);
            // 
            // groupBox_RowDecoding
            // 
            groupBox_RowDecoding.Controls.Add(panel_Decode2019);
            groupBox_RowDecoding.Controls.Add(panel_9739Decode);
            groupBox_RowDecoding.Controls.Add(panel_5958Decode);
            groupBox_RowDecoding.Controls.Add(panel_Decode2012);
            groupBox_RowDecoding.Controls.Add(label_TDelayNum);
            groupBox_RowDecoding.Controls.Add(label_TDelay);
            groupBox_RowDecoding.Controls.Add(numericUpDown_TDelayNum);
            groupBox_RowDecoding.Controls.Add(numericUpDown_ctrlEndPoint);
            groupBox_RowDecoding.Controls.Add(label_ctrlEndPointMax);
            groupBox_RowDecoding.Controls.Add(label_ctrlEndPoint);
            groupBox_RowDecoding.Controls.Add(numericUpDown_lineOccation);
            groupBox_RowDecoding.Controls.Add(label_lineCPCount);
            groupBox_RowDecoding.Controls.Add(label_lineCP);
            groupBox_RowDecoding.Controls.Add(label_blankTimeUnit);
            groupBox_RowDecoding.Controls.Add(numericUpDown_lineBlank);
            groupBox_RowDecoding.Controls.Add(label_LineBlanking);
            groupBox_RowDecoding.Location = new System.Drawing.Point(310, 84);
            groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            groupBox_RowDecoding.Size = new System.Drawing.Size(335, 176);
            groupBox_RowDecoding.TabIndex = 151;
            groupBox_RowDecoding.TabStop = false;
            groupBox_RowDecoding.Text = "行译码";
            // 
            // panel_Decode2019
            // 
            panel_Decode2019.Controls.Add(numericUpDown_ShadowEliminationPotentialLevel);
            panel_Decode2019.Controls.Add(label_ShadowEliminationPotentialLevel);
            panel_Decode2019.Controls.Add(label6);
            panel_Decode2019.Controls.Add(checkBox_ShadowEliminationEnhancedEnable);
            panel_Decode2019.Controls.Add(label_ShadowEliminationEnhanced);
            panel_Decode2019.Location = new System.Drawing.Point(6, 125);
            panel_Decode2019.Name = "panel_Decode2019";
            panel_Decode2019.Size = new System.Drawing.Size(306, 55);
            panel_Decode2019.TabIndex = 246;
            panel_Decode2019.Visible = false;
            // 
            // numericUpDown_ShadowEliminationPotentialLevel
            // 
            numericUpDown_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(151, 4);
            numericUpDown_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            numericUpDown_ShadowEliminationPotentialLevel.Name = "numericUpDown_ShadowEliminationPotentialLevel";
            numericUpDown_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(82, 21);
            numericUpDown_ShadowEliminationPotentialLevel.TabIndex = 143;
            numericUpDown_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(numericUpDown_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(5, 6);
            label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            label_ShadowEliminationPotentialLevel.TabIndex = 141;
            label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(152, 36);
            checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            checkBox_ShadowEliminationEnhancedEnable.TabIndex = 146;
            checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(checkBox_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // label_ShadowEliminationEnhanced
            // 
            label_ShadowEliminationEnhanced.AutoEllipsis = true;
            label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(6, 30);
            label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            label_ShadowEliminationEnhanced.TabIndex = 141;
            label_ShadowEliminationEnhanced.Text = "消影增强:";
            label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            panel_9739Decode.Controls.Add(numericUpDown_StartScan2);
            panel_9739Decode.Controls.Add(label_StartScan2);
            panel_9739Decode.Controls.Add(numericUpDown_StartScan1);
            panel_9739Decode.Controls.Add(numericUpDown_LineBlankVoltage);
            panel_9739Decode.Controls.Add(label_StartScan1);
            panel_9739Decode.Controls.Add(label_LineBlankVoltage);
            panel_9739Decode.Location = new System.Drawing.Point(0, 128);
            panel_9739Decode.Name = "panel_9739Decode";
            panel_9739Decode.Size = new System.Drawing.Size(325, 84);
            panel_9739Decode.TabIndex = 244;
            panel_9739Decode.Visible = false;
            // 
            // panel_5958Decode
            // 
            panel_5958Decode.Controls.Add(label_ctrlEndPoint1);
            panel_5958Decode.Controls.Add(label_ctrlEndPointMax1);
            panel_5958Decode.Controls.Add(numericUpDown_ctrlEndPoint1);
            panel_5958Decode.Controls.Add(label_lineCP51);
            panel_5958Decode.Controls.Add(numericUpDown_lineOccation1);
            panel_5958Decode.Controls.Add(label_lineCPCount501);
            panel_5958Decode.Location = new System.Drawing.Point(13, 115);
            panel_5958Decode.Name = "panel_5958Decode";
            panel_5958Decode.Size = new System.Drawing.Size(311, 69);
            panel_5958Decode.TabIndex = 331;
            panel_5958Decode.Visible = false;
            // 
            // label_ctrlEndPoint1
            // 
            label_ctrlEndPoint1.AutoEllipsis = true;
            label_ctrlEndPoint1.Location = new System.Drawing.Point(4, 7);
            label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            label_ctrlEndPoint1.TabIndex = 246;
            label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            label_ctrlEndPointMax1.AutoEllipsis = true;
            label_ctrlEndPointMax1.Location = new System.Drawing.Point(248, 3);
            label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            label_ctrlEndPointMax1.Size = new System.Drawing.Size(74, 20);
            label_ctrlEndPointMax1.TabIndex = 247;
            label_ctrlEndPointMax1.Text = "(1~9)";
            label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(149, 4);
            numericUpDown_ctrlEndPoint1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            numericUpDown_ctrlEndPoint1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_ctrlEndPoint1.Name = "numericUpDown_ctrlEndPoint1";
            numericUpDown_ctrlEndPoint1.Size = new System.Drawing.Size(83, 21);
            numericUpDown_ctrlEndPoint1.TabIndex = 245;
            numericUpDown_ctrlEndPoint1.Value = new decimal(new int[] { 7, 0, 0, 0 });
            numericUpDown_ctrlEndPoint1.ValueChanged += new System.EventHandler(numericUpDown_ctrlEndPoint1_ValueChanged);
            // 
            // label_lineCP51
            // 
            label_lineCP51.AutoEllipsis = true;
            label_lineCP51.Location = new System.Drawing.Point(8, 29);
            label_lineCP51.Name = "label_lineCP51";
            label_lineCP51.Size = new System.Drawing.Size(84, 20);
            label_lineCP51.TabIndex = 249;
            label_lineCP51.Text = "换行时刻微调:";
            label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation1
            // 
            numericUpDown_lineOccation1.Location = new System.Drawing.Point(149, 33);
            numericUpDown_lineOccation1.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            numericUpDown_lineOccation1.Name = "numericUpDown_lineOccation1";
            numericUpDown_lineOccation1.Size = new System.Drawing.Size(82, 21);
            numericUpDown_lineOccation1.TabIndex = 248;
            numericUpDown_lineOccation1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            numericUpDown_lineOccation1.ValueChanged += new System.EventHandler(numericUpDown_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            label_lineCPCount501.AutoEllipsis = true;
            label_lineCPCount501.Location = new System.Drawing.Point(250, 34);
            label_lineCPCount501.Name = "label_lineCPCount501";
            label_lineCPCount501.Size = new System.Drawing.Size(61, 20);
            label_lineCPCount501.TabIndex = 250;
            label_lineCPCount501.Text = "(0~9)";
            label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Decode2012
            // 
            panel_Decode2012.Controls.Add(numericUpDown_EliminateMode);
            panel_Decode2012.Controls.Add(numericUpDown_EliminatePotential);
            panel_Decode2012.Controls.Add(label_EliminatePotential);
            panel_Decode2012.Controls.Add(label_EliminateMode);
            panel_Decode2012.Location = new System.Drawing.Point(9, 122);
            panel_Decode2012.Name = "panel_Decode2012";
            panel_Decode2012.Size = new System.Drawing.Size(303, 62);
            panel_Decode2012.TabIndex = 245;
            panel_Decode2012.Visible = false;
            // 
            // numericUpDown_EliminateMode
            // 
            numericUpDown_EliminateMode.Location = new System.Drawing.Point(145, 6);
            numericUpDown_EliminateMode.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_EliminateMode.Name = "numericUpDown_EliminateMode";
            numericUpDown_EliminateMode.Size = new System.Drawing.Size(83, 21);
            numericUpDown_EliminateMode.TabIndex = 24;
            numericUpDown_EliminateMode.ValueChanged += new System.EventHandler(numericUpDown_EliminateMode_ValueChanged);
            // 
            // numericUpDown_EliminatePotential
            // 
            numericUpDown_EliminatePotential.Location = new System.Drawing.Point(144, 34);
            numericUpDown_EliminatePotential.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            numericUpDown_EliminatePotential.Name = "numericUpDown_EliminatePotential";
            numericUpDown_EliminatePotential.Size = new System.Drawing.Size(84, 21);
            numericUpDown_EliminatePotential.TabIndex = 26;
            numericUpDown_EliminatePotential.ValueChanged += new System.EventHandler(numericUpDown_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            label_EliminatePotential.Location = new System.Drawing.Point(4, 32);
            label_EliminatePotential.Name = "label_EliminatePotential";
            label_EliminatePotential.Size = new System.Drawing.Size(110, 20);
            label_EliminatePotential.TabIndex = 25;
            label_EliminatePotential.Text = "消影电位";
            label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_EliminateMode
            // 
            label_EliminateMode.Location = new System.Drawing.Point(3, 6);
            label_EliminateMode.Name = "label_EliminateMode";
            label_EliminateMode.Size = new System.Drawing.Size(105, 20);
            label_EliminateMode.TabIndex = 23;
            label_EliminateMode.Text = "消影模式";
            label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TDelayNum
            // 
            label_TDelayNum.AutoSize = true;
            label_TDelayNum.Location = new System.Drawing.Point(250, 100);
            label_TDelayNum.Name = "label_TDelayNum";
            label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            label_TDelayNum.TabIndex = 281;
            label_TDelayNum.Text = "(1~9)";
            // 
            // label_TDelay
            // 
            label_TDelay.AutoEllipsis = true;
            label_TDelay.Location = new System.Drawing.Point(6, 97);
            label_TDelay.Name = "label_TDelay";
            label_TDelay.Size = new System.Drawing.Size(83, 12);
            label_TDelay.TabIndex = 280;
            label_TDelay.Text = "换行时刻微调:";
            // 
            // numericUpDown_TDelayNum
            // 
            numericUpDown_TDelayNum.Location = new System.Drawing.Point(153, 95);
            numericUpDown_TDelayNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_TDelayNum.Name = "numericUpDown_TDelayNum";
            numericUpDown_TDelayNum.Size = new System.Drawing.Size(82, 21);
            numericUpDown_TDelayNum.TabIndex = 279;
            numericUpDown_TDelayNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_TDelayNum.ValueChanged += new System.EventHandler(numericUpDown_TDelayNum_ValueChanged);
            // 
            // numericUpDown_ctrlEndPoint
            // 
            numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(154, 68);
            numericUpDown_ctrlEndPoint.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(82, 21);
            numericUpDown_ctrlEndPoint.TabIndex = 147;
            numericUpDown_ctrlEndPoint.Value = new decimal(new int[] { 7, 0, 0, 0 });
            numericUpDown_ctrlEndPoint.ValueChanged += new System.EventHandler(numericUpDown_ctrlEndPoint_ValueChanged);
            // 
            // label_ctrlEndPoint
            // 
            label_ctrlEndPoint.AutoEllipsis = true;
            label_ctrlEndPoint.Location = new System.Drawing.Point(4, 68);
            label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            label_ctrlEndPoint.TabIndex = 148;
            label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP
            // 
            label_lineCP.AutoEllipsis = true;
            label_lineCP.Location = new System.Drawing.Point(6, 41);
            label_lineCP.Name = "label_lineCP";
            label_lineCP.Size = new System.Drawing.Size(84, 20);
            label_lineCP.TabIndex = 144;
            label_lineCP.Text = "换行时刻:";
            label_lineCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_blankTimeUnit
            // 
            label_blankTimeUnit.AutoEllipsis = true;
            label_blankTimeUnit.Location = new System.Drawing.Point(251, 21);
            label_blankTimeUnit.Name = "label_blankTimeUnit";
            label_blankTimeUnit.Size = new System.Drawing.Size(70, 20);
            label_blankTimeUnit.TabIndex = 142;
            label_blankTimeUnit.Text = "ms";
            // 
            // numericUpDown_lineBlank
            // 
            numericUpDown_lineBlank.Location = new System.Drawing.Point(153, 16);
            numericUpDown_lineBlank.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            numericUpDown_lineBlank.Size = new System.Drawing.Size(82, 21);
            numericUpDown_lineBlank.TabIndex = 140;
            numericUpDown_lineBlank.Value = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown_lineBlank.ValueChanged += new System.EventHandler(numericUpDown_lineBlank_ValueChanged);
            // 
            // label_LineBlanking
            // 
            label_LineBlanking.AutoEllipsis = true;
            label_LineBlanking.Location = new System.Drawing.Point(6, 16);
            label_LineBlanking.Name = "label_LineBlanking";
            label_LineBlanking.Size = new System.Drawing.Size(84, 20);
            label_LineBlanking.TabIndex = 141;
            label_LineBlanking.Text = "行消隐时间:";
            label_LineBlanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayClockR
            // 
            label_GrayClockR.AutoEllipsis = true;
            label_GrayClockR.Location = new System.Drawing.Point(7, 42);
            label_GrayClockR.Name = "label_GrayClockR";
            label_GrayClockR.Size = new System.Drawing.Size(83, 20);
            label_GrayClockR.TabIndex = 148;
            label_GrayClockR.Text = "分频系数R:";
            // 
            // textBox_gclkFreq
            // 
            textBox_gclkFreq.Enabled = false;
            textBox_gclkFreq.Location = new System.Drawing.Point(153, 14);
            textBox_gclkFreq.Name = "textBox_gclkFreq";
            textBox_gclkFreq.Size = new System.Drawing.Size(83, 21);
            textBox_gclkFreq.TabIndex = 147;
            // 
            // label4
            // 
            label4.AutoEllipsis = true;
            label4.Location = new System.Drawing.Point(251, 17);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(70, 18);
            label4.TabIndex = 134;
            label4.Text = "MHz";
            // 
            // label_gclkFreq
            // 
            label_gclkFreq.AutoEllipsis = true;
            label_gclkFreq.Location = new System.Drawing.Point(10, 17);
            label_gclkFreq.Name = "label_gclkFreq";
            label_gclkFreq.Size = new System.Drawing.Size(80, 20);
            label_gclkFreq.TabIndex = 133;
            label_gclkFreq.Text = "GCLK频率:";
            label_gclkFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_GrayClock
            // 
            groupBox_GrayClock.Controls.Add(label_GrayClockR);
            groupBox_GrayClock.Controls.Add(label_GrayClockP);
            groupBox_GrayClock.Controls.Add(textBox_gclkFreq);
            groupBox_GrayClock.Controls.Add(comboBox_GrayClockPMN);
            groupBox_GrayClock.Controls.Add(label4);
            groupBox_GrayClock.Controls.Add(label_gclkFreq);
            groupBox_GrayClock.Location = new System.Drawing.Point(311, 13);
            groupBox_GrayClock.Name = "groupBox_GrayClock";
            groupBox_GrayClock.Size = new System.Drawing.Size(334, 65);
            groupBox_GrayClock.TabIndex = 158;
            groupBox_GrayClock.TabStop = false;
            groupBox_GrayClock.Text = "灰度时钟";
            // 
            // label_GrayClockP
            // 
            label_GrayClockP.AutoSize = true;
            label_GrayClockP.Location = new System.Drawing.Point(7, 50);
            label_GrayClockP.Name = "label_GrayClockP";
            label_GrayClockP.Size = new System.Drawing.Size(17, 12);
            label_GrayClockP.TabIndex = 0;
            label_GrayClockP.Text = "p:";
            label_GrayClockP.Visible = false;
            // 
            // UC_Capability_DriverChipICN2065
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            Controls.Add(groupBox_GrayClock);
            Controls.Add(groupBox_PerformanceParameter);
            Controls.Add(groupBox_DataClock);
            Controls.Add(groupBox_RowDecoding);
            Name = "UC_Capability_DriverChipICN2065";
            Size = new System.Drawing.Size(665, 308);
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_StartScan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_LineBlankVoltage)).EndInit();
            groupBox_PerformanceParameter.ResumeLayout(false);
            groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_lineOccation)).EndInit();
            groupBox_DataClock.ResumeLayout(false);
            groupBox_RowDecoding.ResumeLayout(false);
            groupBox_RowDecoding.PerformLayout();
            panel_Decode2019.ResumeLayout(false);
            panel_Decode2019.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_ShadowEliminationPotentialLevel)).EndInit();
            panel_9739Decode.ResumeLayout(false);
            panel_5958Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_lineOccation1)).EndInit();
            panel_Decode2012.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_EliminateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_TDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_lineBlank)).EndInit();
            groupBox_GrayClock.ResumeLayout(false);
            groupBox_GrayClock.PerformLayout();
            ResumeLayout(false);

        }

        /// <summary>
        /// Component container released in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_BrightEfficiency;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan2;
        private System.Windows.Forms.Label label_StartScan2;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan1;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankVoltage;
        private System.Windows.Forms.Label label_StartScan1;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_ctrlEndPointMax;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.ComboBox numTextBox_GrayScale;
        private System.Windows.Forms.TextBox numTextBox_RefreshRate;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate;
        private System.Windows.Forms.Label label_GrayScale;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label label_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock;
        private System.Windows.Forms.Label label_Occupy;
        private System.Windows.Forms.Label label_Phase;
        private System.Windows.Forms.Label label_lineCPCount;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayClockPMN;
        private System.Windows.Forms.GroupBox groupBox_RowDecoding;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminatePotential;
        private System.Windows.Forms.Label label_EliminatePotential;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateMode;
        private System.Windows.Forms.Label label_EliminateMode;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.Label label_lineCP;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlank;
        private System.Windows.Forms.Label label_LineBlanking;
        private System.Windows.Forms.Label label_GrayClockR;
        private System.Windows.Forms.TextBox textBox_gclkFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_gclkFreq;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_GrayClockP;
        private System.Windows.Forms.Panel panel_Decode2012;
        private System.Windows.Forms.Panel panel_Decode2019;
        private System.Windows.Forms.Panel panel_5958Decode;
        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint1;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation1;
        private System.Windows.Forms.Label label_lineCPCount501;
        private System.Windows.Forms.Label label_TDelayNum;
        private System.Windows.Forms.Label label_TDelay;
        private System.Windows.Forms.NumericUpDown numericUpDown_TDelayNum;

        #endregion 组件设计器生成的代码

        #endregion 方法

        /// <summary>
        /// Forwards the interface property to the base class. InitDataClockControl reads it to
        /// choose the shortest unit cycle, so it must be set before UpdateParameters to affect the
        /// shift-clock list.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal=value;
            }
        }
    }
}
