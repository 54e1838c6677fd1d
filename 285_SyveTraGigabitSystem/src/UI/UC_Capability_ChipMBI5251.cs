/*
 * Edits the timing and grayscale parameters of one LED scan board in a WinForms control, copying a
 * ScanBoardProperty into its controls and writing user edits back. Assigning ScanBdProperty or
 * SenderProperty runs UpdateParameters. Once both are set, it fills the combo boxes and numeric
 * ranges, checks the current values, shows the panel for the board's decoder type, and ends with
 * UpdateCapability. Most change handlers call a Save method that writes into _scanBdProperty and
 * then UpdateCapability, which recomputes the capability through _chipInfo, flags invalid fields,
 * raises CapValueChanged and refreshes the derived labels. While code fills controls,
 * _bInitControl is raised so the Save methods skip writing back, and three static lookup lists map
 * displayed combo text to stored cycle counts and mode values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Nova.Control.ModuleCabinetControl;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The MEF Export attribute publishes this control under the UC_Capability_Base contract, so a
    /// composition container that imports that contract can create it without a direct reference to
    /// this type.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipMBI5251 : UC_Capability_Base, ICapabilityUserControl
    {
        #region UC_Capability_ChipMBI5251 GUI 自定义变量

        public bool IsLoadingFromFile
        {
            get;
            set;
        }

        /// <summary>
        /// Created in the constructor and never replaced. Its ScanBdCap recomputes the capability
        /// figures in UpdateCapability, and its CommonCaculator supplies the GCLK figures that the
        /// single-scan refresh-rate formula needs.
        /// </summary>
        ChipMBI5251Info _chipInfo = null;
        /// <summary>
        /// Raised while code repopulates or selects items itself, so Save methods and several
        /// handlers return early instead of writing half-built selections back to the board. It is
        /// a plain bool, so any method that resets it to false also ends the suppression for a
        /// caller that raised it.
        /// </summary>
        bool _bInitControl = false;
        /// <summary>
        /// Holds the grayscale depth chosen in the UI, 13 by default. UpdateCapability copies it
        /// into the board property before and after the capability update, so this field, not the
        /// board's own value, is the one that persists.
        /// </summary>
        byte GrayDepth = 13;// GrayScale: 13/14/15/16; Resource to UI.

        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Write-only. Each assignment runs UpdateParameters and then UpdateCapability. Both do
        /// their real work only once SenderProperty is also set, so the second of the two
        /// assignments, in either order, is the one that fills the controls.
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
        /// Read only by UpdateShiftClock. When the board's DCLK cycle count has no entry in the
        /// shift-clock table, it divides Clock by that count to build the displayed frequency.
        /// </summary>
        ClockAndPhaseValue _clkAndPhase;
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }


        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Runs the same refresh sequence as ScanBdProperty. FieldRate from this object feeds the
        /// capability update and both refresh-rate formulas in UpdateCapability.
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

        /// <summary>
        /// Static, so every instance shares it. InitClockControl rebuilds it as pairs of a DCLK
        /// cycle count and its one-decimal frequency text. SaveShiftClock maps the chosen text back
        /// to a count, and UpdateShiftClock maps a count to text.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Plays the same role for the GCLK frequency combo. InitGclkClockControl rebuilds it for
        /// cycle counts 32 down to 4, and SaveGclkClock reads it back to set GCLKRate.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// Pairs of a stored elimination mode and its displayed text. InitD7266EliminationMode
        /// rebuilds it only for SM16267 decoders, and it is used both to select the shown item and
        /// to translate a selection back to EliminateMode.
        /// </summary>
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        /// <summary>
        /// Chack if the parameters is validate or not.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // Until UpdateCapability first runs with both properties set, this returns the
                // figures of the freshly constructed ChipMBI5251Info rather than those of any
                // board.
                return _chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base-class flag, so callers going
        /// through ICapabilityUserControl and through the base class read and write the same value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return base.IsUseDSignal;
            }
            set
            {
                base.IsUseDSignal = value;
            }
        }

        /// <summary>
        /// Pattern shared by the clamping properties below. An unchanged value returns before
        /// touching the control, so no ValueChanged fires. An out-of-range value is pinned to
        /// Maximum or Minimum rather than letting NumericUpDown throw ArgumentOutOfRangeException:
        /// with the designer range 0..9, assigning 12 stores 9. A real change raises ValueChanged,
        /// which here runs SaveRowChangePoint and UpdateCapability, so setting this from code also
        /// writes to the board.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get
            {
                return (int)numericUpDown_lineOccation.Value;
            }
            set
            {
                if (value == (int)numericUpDown_lineOccation.Value)
                {
                    return;
                }

                if (value > (int)numericUpDown_lineOccation.Maximum)
                {
                    numericUpDown_lineOccation.Value = numericUpDown_lineOccation.Maximum;
                }
                else if (value < (int)numericUpDown_lineOccation.Minimum)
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
        /// A change here runs SaveLineBlank. For SM5266 decoders that recomputes the ranges of the
        /// blank, control-end and row-change controls.
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)numericUpDown_lineBlank.Value;
            }
            set
            {
                if (value == (int)numericUpDown_lineBlank.Value)
                {
                    return;
                }

                if (value > (int)numericUpDown_lineBlank.Maximum)
                {
                    numericUpDown_lineBlank.Value = numericUpDown_lineBlank.Maximum;
                }
                else if (value < (int)numericUpDown_lineBlank.Minimum)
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
        /// Used to push the board's CtrlEndPoint into the control. The resulting ValueChanged runs
        /// SaveCtrlEndPoint, which checks the row-change point against the new end point.
        /// </summary>
        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)numericUpDown_ctrlEndPoint.Value;
            }
            set
            {
                if (value == (int)numericUpDown_ctrlEndPoint.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_ctrlEndPoint.Maximum) // Above the max value
                {
                    numericUpDown_ctrlEndPoint.Value = numericUpDown_ctrlEndPoint.Maximum;
                }
                else if (value < (int)numericUpDown_ctrlEndPoint.Minimum) // Less than the min value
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
        /// The getter truncates the decimal Value to a byte. The designer range is 0..7, so
        /// assigning 9 shows and stores 7.
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                return (byte)numericUpDown_LineBlankVoltage.Value;
            }
            set
            {
                if (value == (int)numericUpDown_LineBlankVoltage.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_LineBlankVoltage.Maximum) // Above the max value
                {
                    numericUpDown_LineBlankVoltage.Value = numericUpDown_LineBlankVoltage.Maximum;
                }
                else if (value < (int)numericUpDown_LineBlankVoltage.Minimum) // Less than the min value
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
        /// Designer range 0..31. A change fires numericUpDown_StartScan1_ValueChanged, which copies
        /// the value to StartScan1 on the board.
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get
            {
                return (byte)numericUpDown_StartScan1.Value;
            }
            set
            {
                if (value == (int)numericUpDown_StartScan1.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_StartScan1.Maximum) // Above the max value
                {
                    numericUpDown_StartScan1.Value = numericUpDown_StartScan1.Maximum;
                }
                else if (value < (int)numericUpDown_StartScan1.Minimum) // Less than the min value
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
        /// Works like StartScan1: designer range 0..31, written to StartScan2 through its handler.
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            get
            {
                return (byte)numericUpDown_StartScan2.Value;
            }
            set
            {
                if (value == (int)numericUpDown_StartScan2.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_StartScan2.Maximum) // Above the max value
                {
                    numericUpDown_StartScan2.Value = numericUpDown_StartScan2.Maximum;
                }
                else if (value < (int)numericUpDown_StartScan2.Minimum) // Less than the min value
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
        /// The designer minimum is 1, so an assignment of 0 is raised to 1 even though a UInt16 can
        /// hold 0. A change fires SaveCtrlEndPoint1.
        /// </summary>
        public UInt16 NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (UInt16)numericUpDown_ctrlEndPoint1.Value;
            }
            set
            {
                if (value == (int)numericUpDown_ctrlEndPoint1.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_ctrlEndPoint1.Maximum) // Above the max value
                {
                    numericUpDown_ctrlEndPoint1.Value = numericUpDown_ctrlEndPoint1.Maximum;
                }
                else if (value < (int)numericUpDown_ctrlEndPoint1.Minimum) // Less than the min value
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
        /// A change fires SaveRowChangePoint1, which stores TinyLineFeedMoment and rechecks the
        /// fine-tune range for 5958 decoders.
        /// </summary>
        public UInt16 NumericUpDown_lineOccation1Value
        {
            get
            {
                return (UInt16)numericUpDown_lineOccation1.Value;
            }
            set
            {
                if (value == (int)numericUpDown_lineOccation1.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_lineOccation1.Maximum) // Above the max value
                {
                    numericUpDown_lineOccation1.Value = numericUpDown_lineOccation1.Maximum;
                }
                else if (value < (int)numericUpDown_lineOccation1.Minimum) // Less than the min value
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
        /// Fed by Updata2012DecodeUIShow through a UInt16 cast of the board's int. A negative
        /// stored mode therefore wraps to a large number and is pinned to the designer maximum of
        /// 3: -1 becomes 65535 and then 3.
        /// </summary>
        public UInt16 NumericUpDown_EliminateModeValue
        {
            get
            {
                return (UInt16)numericUpDown_EliminateMode.Value;
            }
            set
            {
                if (value == (int)numericUpDown_EliminateMode.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_EliminateMode.Maximum) // Above the max value
                {
                    numericUpDown_EliminateMode.Value = numericUpDown_EliminateMode.Maximum;
                }
                else if (value < (int)numericUpDown_EliminateMode.Minimum) // Less than the min value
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
        /// Same clamping as the mode value, with designer range 0..3. A change is written to
        /// EliminatePotential as an int.
        /// </summary>
        public ushort NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (UInt16)numericUpDown_EliminatePotential.Value;
            }
            set
            {
                if (value == (int)numericUpDown_EliminatePotential.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_EliminatePotential.Maximum) // Above the max value
                {
                    numericUpDown_EliminatePotential.Value = numericUpDown_EliminatePotential.Maximum;
                }
                else if (value < (int)numericUpDown_EliminatePotential.Minimum) // Less than the min value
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
        /// No range to enforce. Assigning the current state leaves Checked unchanged, and a real
        /// change fires the handler that writes ShadowEliminationEnhancedEnable.
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get
            {
                return checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
            set 
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
        }

        /// <summary>
        /// Designer range 0..7. A change is written to ShadowEliminationPotentialLevel when a board
        /// is present.
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
            set
            {
                if (value == (int)numericUpDown_ShadowEliminationPotentialLevel.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_ShadowEliminationPotentialLevel.Maximum) // Above the max value
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Value = numericUpDown_ShadowEliminationPotentialLevel.Maximum;
                }
                else if (value < (int)numericUpDown_ShadowEliminationPotentialLevel.Minimum) // Less than the min value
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
        /// UpdateSM5266DecodeUIShow recomputes Maximum for each board, so the clamp uses the 1..n
        /// range set there, not the designer value. A change runs SaveLineScanTime and
        /// UpdateCapability.
        /// </summary>
        public int NumericUpDown_TDelayNumValue
        {
            get
            {
                return (int)numericUpDown_TDelayNum.Value;
            }
            set
            {
                if (value == (int)numericUpDown_TDelayNum.Value) // Value no change
                {
                    return;
                }

                if (value > (int)numericUpDown_TDelayNum.Maximum) // Above the max value
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Maximum;
                }
                else if (value < (int)numericUpDown_TDelayNum.Minimum) // Less than the min value
                {
                    numericUpDown_TDelayNum.Value = numericUpDown_TDelayNum.Minimum;
                }
                else
                {
                    numericUpDown_TDelayNum.Value = value;
                }
            }
        }
        int REFRESH_MULTIPLY;

        /// <summary>
        /// Raised near the end of UpdateCapability, only when both properties are set. The
        /// gray-level validity flag has already been decided by then, so subscribers see the
        /// recomputed capability.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion

        #region UC_Capability_ChipMBI5251 GUI 构造函数和函数



        /// <summary>
        /// The designer controls must exist before ChipType and _chipInfo are set, because later
        /// calls read both. Double buffering reduces repaint flicker when many labels and panels
        /// change at once.
        /// </summary>
        public UC_Capability_ChipMBI5251()
        {
            InitializeComponent();
            this.ChipType = ChipType.GCHIP_5251;
            _chipInfo = new ChipMBI5251Info();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Update the GUI value from the ScanBd Properties.
        /// </summary>
        public void UpdateParameters()
        {
            // Does nothing until both the board and sender properties are set. The Init steps fill
            // lists and ranges before the Update steps select values in them: UpdateShiftClock
            // looks up the table that InitClockControl builds, and UpdatePhaseControl sets text
            // among the items that InitPhaseControl adds. InitGrayDepth runs first so GrayDepth is
            // correct when UpdateCapability writes it. The decoder-panel methods run after
            // UpdateCapability, so values they push into controls can start their own saves.
            if (null != _scanBdProperty && null != _senderProperty)
            {
                InitGrayDepth();

                InitClockControl();

                //初始化GCLK频率
                InitGclkClockControl();

                InitPhaseControl();

                InitLinkBlankControl();

                InitPartNumPerRef();

                InitialParam();

                UpdatePatrNumPerRef();

                UpdateLineBlank();

                UpdateCtrlEndPoint();

                UpdateRowChangePoint();

                // Update the refresh rate.
                UpdateRefreshRate();

                // Update affected parameters and gray scale and HZ and pixel time and Shift clock and breaking angle.
                UpdateShiftClock();

                UpdatePhaseControl();

                UpdateDutyControl();

                Update18BitUI();

                UpdateGclk();

                UpdateCapability();
                Update9739DecodeUIShow();
                Update2018DecodeUIShow();
                Updata2012DecodeUIShow();
                Update5958DecodeUIShow();
                UpdateSM5266DecodeUIShow();
                InitD7266EliminationMode();
            }
        }

        #region 对于新增需求进行设置
        /// <summary>
        /// 刷新9739解码芯片面板选择
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // Only a 9739 decoder shows this panel, placed 5 pixels below panel_5253BBlankTime.
            // The three values are pushed through the clamping properties, whose ValueChanged
            // handlers write the same values straight back to the board.
            if (null != _scanBdProperty && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_9739)
            {
                panel_9739Decode.Visible = true;
                panel_9739Decode.Location = new Point(panel_5253BBlankTime.Location.X, panel_5253BBlankTime.Location.Y + panel_5253BBlankTime.Size.Height + 5);

                NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }



        /// <summary>
        /// Writes the control value to the board without recomputing the capability. The null guard
        /// covers changes made before any board is assigned.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }

        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }






        /// <summary>
        /// 刷新2018解码芯片面板选择
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            // For a 2018 decoder the panel is shown below panel_5253BBlankTime, and the four
            // shadow-elimination controls are also made visible one by one. Their values come from
            // the board through the clamping setters, whose handlers write them back.
            if (null != _scanBdProperty)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_2018)
                {
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new Point(panel_5253BBlankTime.Location.X, panel_5253BBlankTime.Location.Y + panel_5253BBlankTime.Size.Height + 5);

                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = true;

                    CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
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
        /// Copies the check state to the board. Ignored while no board is assigned.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (null != _scanBdProperty)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (null != _scanBdProperty)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }





        /// <summary>
        /// 刷新2012芯片解码芯片面板选择
        /// </summary>
        private void Updata2012DecodeUIShow()
        {
            // Called only from UpdateParameters, after its null check, so the board is present
            // here. Both values pass through UInt16 casts before being clamped to the 0..3 range.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_2012)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new Point(panel_5253BBlankTime.Location.X, panel_5253BBlankTime.Location.Y + panel_5253BBlankTime.Size.Height + 5);

                NumericUpDown_EliminateModeValue = (UInt16)_scanBdProperty.EliminateMode;

                NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        /// <summary>
        /// Writes the raw numeric value to EliminateMode as an int, with no capability recompute.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }





        /// <summary>
        /// 刷新5958解码芯片面板选择
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            // Both 5958 and 5958I decoders show this panel, placed like the other decoder panels.
            // Their CtrlEndPoint is pushed into the main end-point control.
            if (null == _scanBdProperty)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958I)
            {
                panel_5958Decode.Visible = true;
                panel_5958Decode.Location = new Point(panel_5253BBlankTime.Location.X, panel_5253BBlankTime.Location.Y + panel_5253BBlankTime.Size.Height + 5);

                NumericUpDown_ctrlEndPointValue = (UInt16)_scanBdProperty.CtrlEndPoint;
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }

        /// <summary>
        /// Stores the fine-tune value as TinyAfterglowMoment, then for 5958 decoders recomputes
        /// both fine-tune ranges in GCLK-duty units. With BlankUnitNumPerScan 10, GCLKDuty 2,
        /// CtrlEndPoint 7, RowChangePoint 5 and TinyAfterglowMoment 3, this control's range is
        /// 0..(10*2-7*2) = 0..6. The row fine-tune range is 0..(7*2+3-5*2) = 0..7, shown as
        /// "(0~7)".
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958I)
            {
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                bool isValid = false;
                // The value passed in is the one just read from this control, so
                // SetValidateControl reassigns an unchanged Value and raises no further
                // ValueChanged. Only the range and colour change.
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out isValid);
                SetParametesValid(SBCapNameType.SBCAP_CES, numericUpDown_ctrlEndPoint1, isValid);
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out isValid);
                SetParametesValid(SBCapNameType.SBCAP_RCP, numericUpDown_lineOccation1, isValid);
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

        /// <summary>
        /// Stores TinyLineFeedMoment and pins a negative RowChangePoint to 0 in both the board and
        /// the main row-change control. For 5958 decoders it then checks the fine-tune value
        /// against 0..CtrlEndPoint*GCLKDuty+TinyAfterglowMoment-RowChangePoint*GCLKDuty. A value
        /// outside that range widens the control, turns red and is flagged invalid.
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0M;
                _scanBdProperty.RowChangePoint = 0;
            }

            bool isValid = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958I)
            {
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out isValid);
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.SBCAP_RCP, numericUpDown_lineOccation1, isValid);
            }
        }










        /// <summary>
        /// 刷新SM5266解码芯片面板选择
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            // For SM5266 decoders, hides every other decoder panel and shows the line-scan delay
            // control. Its maximum depends on the blank count, the DCLK cycle and the integer
            // value of ScanType.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_SM5266)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;

                label_TDelay.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;

                //范围是1-n，n的计算是2*扫描类型+16+2+63=2*(16/扫描类型)+16+2+63,且n小于等于64
                int maxValue = (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8)));
                // When ScanType's integer value is a multiple of 8, the scan-type term drops out.
                // With BlankUnitNumPerScan 20 and DclkUnitCycle 5, a value of 16 gives 100-63 =
                // 37. A value of 4 gives 100-63-16*4 = -27, which the checks below raise to 1.
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    maxValue = (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63);
                }

                // The result is forced into 1..64, so the NumericUpDown always gets a maximum at
                // least equal to its designer minimum of 1.
                if (maxValue < 1)
                {
                    maxValue = 1;
                }
                if (maxValue > 64)
                {
                    maxValue = 64;
                }
                numericUpDown_TDelayNum.Maximum = maxValue;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";
                // Pushing the board's LineScanTime through the clamping setter fires
                // numericUpDown_TDelayNum_ValueChanged when the value differs, so SaveLineScanTime
                // and UpdateCapability run here too.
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
            SaveLineScanTime();
            UpdateCapability();
        }

        /// <summary>
        /// Skipped while controls are being filled. For SM5266 decoders the three ranges are
        /// recomputed in this order because each depends on the one before: the control-end range
        /// uses the stored blank count and RowChangePoint, and the row-change range uses the stored
        /// CtrlEndPoint.
        /// </summary>
        private void SaveLineScanTime()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            if (_bInitControl)
            {
               return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_SM5266)
            {
                _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;

                //更新行消隐值
                SetLineBlankValueRange();

                //更新余辉控制结束时刻
                SetCtrEndPointRange();

                //更新换行时刻
                SetLineMomentRange();
            }
        }

        /// <summary>
        /// 更新行消隐阈值
        /// </summary>
        private void SetLineBlankValueRange()
        {
            // The lower bound is integer arithmetic on GCLKRate and LineScanTime. With GCLKRate 5
            // and LineScanTime 1: 1024+(10+1+2)*8 = 1128, divided by 8 is 141, divided by 5 is 28,
            // giving a range of 28..300. A GCLKRate of 0 throws DivideByZeroException here.
            int maxValue = 300;
            int minValue = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;

            int minValue2 = minValue;

            //限制行消隐范围
            bool isValid = false;
            SetControlValueRange(numericUpDown_lineBlank, minValue2, maxValue, _scanBdProperty.BlankUnitNumPerScan, out isValid);
            //限制值
            SetParametesValid(SBCapNameType.SBCAP_BlankTime, numericUpDown_lineBlank, isValid);

            // SetControlValueRange only moves the limits. NumericUpDown pulls its Value inside the
            // new limits, and that coerced value is what gets stored: a blank count of 20 under
            // the minimum of 28 becomes 28. The label then reads 5*28*8/1000 = "(=1.12us)".
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * (int)numericUpDown_lineBlank.Value * 8 / 1000f).ToString("f2") + "us)";
        }

        /// <summary>
        /// 更新余辉控制结束时刻
        /// </summary>
        private void SetCtrEndPointRange()
        {
            // The end point must lie between that same base plus RowChangePoint and one less than
            // the blank count. With base 28, RowChangePoint 3 and BlankUnitNumPerScan 40, the
            // range is 31..39. If the minimum passes the maximum, SetControlValueRange collapses
            // both to one value.
            int minValue = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;

            //余辉控制结束时刻最大值
            int maxValue = _scanBdProperty.BlankUnitNumPerScan - 1;

            //余辉控制结束时刻最小值
            int minValue2 = minValue + _scanBdProperty.RowChangePoint;

            bool isValid = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, minValue2, maxValue, _scanBdProperty.CtrlEndPoint, out isValid);
            //限制值
            SetParametesValid(SBCapNameType.SBCAP_CES, numericUpDown_ctrlEndPoint, isValid);
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// 更新换行时刻
        /// </summary>
        private void SetLineMomentRange()
        {
            //换行值最小值
            int minValue = 0;

            // The row-change point may run from 0 up to CtrlEndPoint minus the same base; with
            // CtrlEndPoint 35 and base 28 that is 0..7. A negative result collapses the range to
            // 0..0 inside SetControlValueRange.
            int minValue1 = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;

            int minValue2 = minValue1;

            //换行值最大值
            int maxValue = _scanBdProperty.CtrlEndPoint - minValue2;

            //限制行消隐范围
            bool isValid = false;
            SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, out isValid);
            // Reads back the control value after any coercion, so the board holds the row-change
            // point as it fits the range just set.
            _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;
            label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
        }



        /// <summary>
        /// Rebuilds the elimination-mode list on every parameter refresh. For any decoder other
        /// than SM16267, both controls are hidden and the static map is left empty.
        /// </summary>
        private void InitD7266EliminationMode()
        {
            if (_scanBdProperty != null)
            {
                comboBox_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_SM16267)
                {
                    label_EliminationMode.Visible = true;
                    comboBox_EliminationMode.Visible = true;

                    for (int i = 1; i <= 4; i++)
                    {
                        // The SM16267 modes shown as "1".."4" map to stored values 1, 4, 5 and 6.
                        // The first entry keeps its own number, and the others are offset by 2.
                        byte tmp = (byte)(i + 2);
                        string tmpStr = i.ToString();
                        if (i == 1)
                        {
                            tmp = (byte)i;
                        }
                        // A stored value already in the map is not added twice. The four values
                        // produced here are distinct, so all four items appear.
                        bool exitFlag = false;
                        for (int j = 0; j < stc_EliminationModeMap.Count; j++)
                        {
                            if (stc_EliminationModeMap[j].Value == tmp)
                            {
                                exitFlag = true;
                                break;
                            }
                        }
                        if (!exitFlag)
                        {
                            comboBox_EliminationMode.Items.Add(tmpStr);
                            EliminationModeMapTable item;
                            item.Value = tmp;
                            item.UIValue = tmpStr;
                            stc_EliminationModeMap.Add(item);
                        }
                    }
                    // The item matching the board is selected while _bInitControl is set, so the
                    // selection is not written straight back.
                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    comboBox_EliminationMode.Visible = false;
                }
            }
        }


        /// <summary>
        /// Finds the displayed text for the board's EliminateMode; for example, 5 shows as "3".
        /// When the mode has no entry, index 0 ("1") is shown but EliminateMode is left unchanged,
        /// because the handler ignores changes while the flag is set.
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    comboBox_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }

        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bInitControl)
            {
                return;
            }

            // Exceptions are only written to the debug output, so a failed translation leaves
            // EliminateMode as it was and shows the user no message.
            try
            {
                if (comboBox_EliminationMode.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    string strText = comboBox_EliminationMode.Text;
                    for (int i = 0; i < stc_EliminationModeMap.Count; i++)
                    {
                        if (stc_EliminationModeMap[i].UIValue == strText)
                        {
                            // The stored value is looked up by the displayed text, not by the
                            // index, so the gap between 1 and 4 is preserved.
                            _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Update the Capability.
        /// </summary>
        public void UpdateCapability()
        {
            // The numeric-text refresh runs even without a board. After the guard, the chosen
            // depth is written to the board before the capability update, because that update
            // reads the board and may lower the depth.
            UpdateNumberUpDownText();
            if(null == _scanBdProperty ||  null == _senderProperty)
            {
                return;
            }
            // Update the the other info.
            _scanBdProperty.GrayDepth = GrayDepth;//将灰度传递到扫描板属性

            // The capability object recomputes its figures from the board and the sender's field
            // rate. BrightEfficiency and RefNumPerVs, read below, come from this pass.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // A lowered depth means the chosen depth does not fit the current timing, for example
            // 16 chosen and 14 left on the board. The combo is flagged invalid, yet the chosen
            // value is still written back in both branches.
            if (_scanBdProperty.GrayDepth < GrayDepth)
            {
                SetParametesValid(SBCapNameType.SBCAP_GrayLevel, comboBox_GrayDepth, false);
                _scanBdProperty.GrayDepth = GrayDepth;//重写灰度值，因为会被scanBdProperty自动修改
            }
            else
            {
                SetParametesValid(SBCapNameType.SBCAP_GrayLevel, comboBox_GrayDepth, true);
                _scanBdProperty.GrayDepth = GrayDepth;//重写灰度值，因为会被scanBdProperty自动修改
                // The extended chip property receives the depth only when the depth was accepted.
                if (_scanBdProperty.ChipPropey is ChipMBI5251RGBVExtendProperty)
                {
                    (_scanBdProperty.ChipPropey as ChipMBI5251RGBVExtendProperty).GrayDepth = GrayDepth;
                }
            }

            if (CapValueChanged != null)
            {
                CapValueChanged(this, new EventArgs());
            }

            Update18BitUI();

            // 亮度有效率
            float fBrightEcy = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
            // A negative efficiency is shown as 0; 0.8734 is shown as "87.34%".
            label_BrightEcyValue.Text = (fBrightEcy * 100).ToString("f2") + "%";

            int refreshRateIndex;
            int clockRateIndex;
            int scanLine;
            // Of the three outputs, only clockRateIndex is used here, as the divisor in the
            // single-scan formula.
            _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out refreshRateIndex, out clockRateIndex, out scanLine);

            //确定刷新率
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TYPE_1)
            {
                // Divides 125 by GCLKRate, multiplies by 1000000 and divides by clockRateIndex.
                // The integer divide-then-multiply by FieldRate then rounds down to a whole
                // multiple of it. With GCLKRate 5, clockRateIndex 10000 and FieldRate 60:
                // 25000000/10000 = 2500, then 2500/60*60 = 2460. A clockRateIndex of 0 yields
                // infinity, which Convert.ToInt32 rejects with an OverflowException.
                int refreshRate = Convert.ToInt32((125.0f / _scanBdProperty.GCLKRate * 1000000) / clockRateIndex);
                string strRefreshRate = (refreshRate / (int)_senderProperty.FieldRate * (int)_senderProperty.FieldRate).ToString();
                numTextBox_RefreshRate.Text = strRefreshRate;
            }
            else
            {
                // Other scan types multiply the capability's RefNumPerVs by the field rate and
                // truncate. This requires ScanBdCap to be a ChipMBI5251ScannerCapability.
                string strRefreshRate = ((int)((_chipInfo.ScanBdCap as ChipMBI5251ScannerCapability).RefNumPerVs * _senderProperty.FieldRate)).ToString();
                numTextBox_RefreshRate.Text = strRefreshRate;
            }

            // Shows the blank time in microseconds as GCLKRate * blank count * 8 / 1000, to two
            // decimals; 5*40*8/1000 gives "(=1.60us)".
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000f).ToString("f2") + "us)";
        }

        /// <summary>
        /// Visits only direct children, so the NumericUpDowns inside the decoder and 5253 panels
        /// keep whatever text they show. For the others, text typed but not yet committed is
        /// replaced by the committed Value.
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            for (int iLoop = 0; iLoop < Controls.Count; iLoop++)
            {
                NumericUpDown control = Controls[iLoop] as NumericUpDown;
                if (control != null)
                {
                    control.Text = control.Value.ToString();
                }
            }
        }

        #region 保存参数

        /// <summary>
        /// 保存所有参数
        /// </summary>
        public void SaveParameter()
        {
            // Writes every editable value to the board in one pass. The shift clock is saved
            // before the duty because SaveOccupy scales the duty by the DclkUnitCycle that
            // SaveShiftClock sets. Several of these return at once while _bInitControl is set.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();
            SaveLineScanTime();
        }
        #endregion

        #region 是否启用18BIT
        // Display whether to start 18Bit.
        public override void Update18BitUI()
        {
            // In 18-bit mode the depth combo is swapped for read-only text two bits above the
            // board's depth, so 14 shows as "16Bit". Otherwise the combo is shown and the hidden
            // text holds the plain depth.
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.Enable18BitModel == true)
            {
                numTextBox_GrayScale.Visible = true;
                comboBox_GrayDepth.Visible = false;
                numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2).ToString() + "Bit";
            }
            else
            {
                numTextBox_GrayScale.Visible = false;
                comboBox_GrayDepth.Visible = true;
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth.ToString() + "Bit";
            }
        }

        #endregion

        private void InitPhaseControl()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            // Offers one phase per DCLK cycle, 0 to DclkUnitCycle-1, so a cycle of 5 gives "0" to
            // "4". Clearing the items also clears the selection, so the caller reselects
            // afterwards.
            comboBox_Phase.Items.Clear();
            for (byte d = 0; d < _scanBdProperty.DclkUnitCycle; ++d)
            {
                comboBox_Phase.Items.Add(d.ToString());
            }
        }

        private void InitClockControl()
        {
            // Lists cycle counts from 64 down to 4, so frequencies rise down the list. Each
            // entry's text is 125 divided by the count, to one decimal. When two counts round to
            // the same text, the larger count, which comes first, keeps it: 64 and 63 both give
            // "2.0", so 63 gets no entry. UIValue is parsed from that same text, which lets
            // SaveShiftClock match on the parsed value.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                //计算DCLK 的范围
                byte MINDCLK = 4;
                byte MXDCLK = 64;
                comboBox_ShiftClock.Items.Clear();

                stc_ShiftClockUnitCycle.Clear();
                float shiftFreq;
                string freq;
                for (int i = MXDCLK; i >= MINDCLK; i--)
                {
                    shiftFreq = 125.0f / (i);
                    freq = shiftFreq.ToString("f1");
                    if (!comboBox_ShiftClock.Items.Contains(freq))
                    {
                        comboBox_ShiftClock.Items.Add(freq);
                        ShiftClockMapTable map;
                        map.Value = (byte)i;
                        map.UIValue = float.Parse(freq);
                        stc_ShiftClockUnitCycle.Add(map);
                    }
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Reads the board before the null check, so it depends on UpdateParameters having checked
        /// it. A cycle count with no table entry, such as 63, is shown as Clock divided by the
        /// count and flagged invalid.
        /// </summary>
        private void UpdateShiftClock()
        {
            byte dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
            int clock = _clkAndPhase.Clock;

            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isFind = false;
                //优化频率显示
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == dclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    float val = clock / (float)dclkUnitCycle;
                    comboBox_ShiftClock.Text = val.ToString("f1");
                    //下拉框中没有此速率的参数，给出提示
                    SetParametesValid(SBCapNameType.SBCAP_DCLKLevel, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAP_DCLKLevel, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Saves every duty change and recomputes the capability. SaveOccupy flags text that does
        /// not parse and does not write it.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// Forwards typed text to the selection handler, so a duty entered from the keyboard is
        /// saved on each keystroke, not only when the user leaves the box.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Cancelling keeps focus in the box until the text is a whole number from 25 to 75.
        /// Decimals such as "50.5" are refused here, although SaveOccupy parses floats. Messages
        /// come from the language table, with the built-in text used when the key is missing.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, CancelEventArgs e)
        {
            //允许输入25-75之间任意整数
            int val = 0;
            if (!Int32.TryParse(comboBox_Occupy.Text, out val))
            {
                e.Cancel = true;
                string msg;
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out msg))
                {
                    msg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
            else if (val < 25
                || val > 75)
            {
                e.Cancel = true;
                string msg;
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out msg))
                {
                    msg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);
            }
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// Sends phase changes straight to DclkPhase, followed by a capability pass.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// Builds the GCLK list from 32 down to 4 cycles. In that range no two counts round to the
        /// same one-decimal text, so every pass adds an item and i1 equals the item index. The item
        /// whose count equals GCLKRate is selected; if none does, index 10 (22 cycles, "5.7") is.
        /// The selection change still runs UpdateCapability and a repaint, but SaveGclkClock
        /// returns at once because the flag is set.
        /// </summary>
        private void InitGclkClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                float gclkFreq;
                string freq;
                int selectIndex = 10;
                int i1 = 0;
                byte MINDCLK = 4;
                byte MXDCLK = 32;
                comboBox_gclkFreq.Items.Clear();

                stc_GCLKlockUnitCycle.Clear();

                for (int i = MXDCLK; i >= MINDCLK; i--)
                {
                    gclkFreq = 125.0f / i;
                    freq = gclkFreq.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(freq))
                    {
                        comboBox_gclkFreq.Items.Add(freq);
                        ShiftClockMapTable map;
                        map.Value = (byte)i;
                        map.UIValue = float.Parse(freq);
                        stc_GCLKlockUnitCycle.Add(map);

                        if (_scanBdProperty.GCLKRate == i)
                        {
                            selectIndex = i1;
                        }
                    }
                    i1++;
                }
                if (comboBox_gclkFreq.Items.Count > selectIndex)//选择默认值
                {
                    comboBox_gclkFreq.SelectedIndex = selectIndex;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// For SCAN_TYPE_1 the blank count, end point and row change are forced to 5, 4 and 3, and
        /// the three controls are disabled. Pushing these through SetValidateControl changes the
        /// control values, which fires their save handlers and writes the same fixed values back.
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            // Special handling for 1/32 bit.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TYPE_1)
            {
                bool isValid = true;

                // No input allowed, change to fixed value:
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;

                SetValidateBlinkTime(_scanBdProperty, 5, out isValid);
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, out isValid);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, out isValid);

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

                // Check if row blank time is valid.
                if (_scanBdProperty != null)
                {
                    bool isValid = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out isValid);
                    SetParametesValid(SBCapNameType.SBCAP_BlankTime, numericUpDown_lineBlank, isValid);

                    // 解决5023驱动，的最大值在，根据行消隐值增大
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.GCHIP_5023)
                    {
                        // For 5023 drivers the end-point maximum becomes the current value plus 1,
                        // and the label shows that limit. Other drivers show
                        // 1..BlankUnitNumPerScan-1.
                        numericUpDown_ctrlEndPoint.Maximum = numericUpDown_ctrlEndPoint.Value + 1;
                        label_ctrlEndPointMax.Text = "(1~" + numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
                    }
                    else
                    {
                        label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    }
                    // The row-change label shows 0..CtrlEndPoint-1, the range UpdateRowChangePoint
                    // applies.
                    label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }
            }

            // Update panel for sm5266
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_SM5266)
            {
                //更新行消隐值
                SetLineBlankValueRange();

                //更新余辉控制结束时刻
                SetCtrEndPointRange();

                //初始化换行时刻范围
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// 初始化换行时刻范围
        /// </summary>
        private void InitialLineMomentRange()
        {
            //换行值最小值
            int minValue = 0;

            // Uses the same range as SetLineMomentRange, but the data flows the other way: once
            // the range is set, the board's RowChangePoint is pushed into the control through the
            // clamping setter instead of the control value being stored.
            int minValue1 = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;

            int minValue2 = minValue1;

            //换行值最大值
            int maxValue = _scanBdProperty.CtrlEndPoint - minValue2;

            //限制行消隐范围
            bool isValid = false;
            SetControlValueRange(numericUpDown_lineOccation, minValue, maxValue, _scanBdProperty.RowChangePoint, out isValid);
            label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        private void InitialParam()
        {
            //解决低浓环渐变过渡芯片修改bug
            if ((int)_scanBdProperty.StandardLedModuleProp.DriverChipType == (int)ChipType.GCHIP_5251)
            {
                // The as-cast reads EnGCLKMutiRate directly, so for a 5251 driver ChipPropey has
                // to be the extended 5251 type.
                checkBox_GclkMutiplier.Checked = ((_scanBdProperty.ChipPropey as ChipMBI5251RGBVExtendProperty).EnGCLKMutiRate);
            }
            //芯片2小数部分默认值为1
            if (_scanBdProperty.LowAshCompensationOne < 1)
            {
                // Values below 1 are raised to 1 before being assigned, because these controls
                // have a designer minimum of 1 and assigning a smaller Value would throw
                // ArgumentOutOfRangeException.
                _scanBdProperty.LowAshCompensationOne = 1;
            }

            if (_scanBdProperty.LowAshCompensationTwo < 1)
            {
                _scanBdProperty.LowAshCompensationTwo = 1;
            }
            numericUpDown_HBlankingTime.Value = _scanBdProperty.LowAshCompensationOne;
            numericUpDown_LBlankingTime.Value = _scanBdProperty.LowAshCompensationTwo;
            //解决5253时长修改
            if (_scanBdProperty.LowAshCompensationOne5253 == 0)
            {
                // The 5253 pair replaces only 0. These assignments run without _bInitControl, so
                // each changed value fires its handler, which stores it and runs UpdateCapability.
                _scanBdProperty.LowAshCompensationOne5253 = 1;
            }

            if (_scanBdProperty.LowAshCompensationTwo5253 == 0)
            {
                _scanBdProperty.LowAshCompensationTwo5253 = 1;
            }

            numericUpDown_LowAshCompensationOne5253.Value = _scanBdProperty.LowAshCompensationOne5253;
            numericUpDown_LowAshCompensationTwo5253.Value = _scanBdProperty.LowAshCompensationTwo5253;
        }


        /// <summary>
        /// Offers two entries, "1" and "2", and selects the one whose name matches the board's
        /// SubFields text, falling back to the first. The Data values 0 and 2 are carried, but
        /// SavePatrNumPerRef stores the parsed name as SubFields.
        /// </summary>
        private void InitPartNumPerRef()
        {
            _bInitControl = true;

            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 2));

            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                int value = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; ++i)
                {
                    ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                    if (null != item && item.Name == _scanBdProperty.SubFields.ToString())
                    {
                        value = i;
                        break;
                    }
                }
                if (value == -1)
                {
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = value;
                }
            }

            _bInitControl = false;
        }

        private void InitGrayDepth()
        {
            _bInitControl = true;

            // The items are boxed bytes 13 to 16. The board's depth is selected if present,
            // otherwise 13, and GrayDepth takes the selected item. Any exception is written to the
            // debug output and GrayDepth keeps its previous value.
            SetParametesValid(SBCapNameType.SBCAP_GrayLevel, comboBox_GrayDepth, true);

            numTextBox_GrayScale.Visible = false;
            comboBox_GrayDepth.Visible = true;
            // Init items.
            comboBox_GrayDepth.Items.Clear();
            comboBox_GrayDepth.Items.Add((byte)13);
            comboBox_GrayDepth.Items.Add((byte)14);
            comboBox_GrayDepth.Items.Add((byte)15);
            comboBox_GrayDepth.Items.Add((byte)16);

            // Init current parameter value.
            if (_scanBdProperty != null)
            {
                try
                {
                    //重写灰度值,因为扫描板属性还没更新
                    int pos = comboBox_GrayDepth.Items.IndexOf(_scanBdProperty.GrayDepth);
                    if (pos != -1)
                    {
                        comboBox_GrayDepth.SelectedItem = _scanBdProperty.GrayDepth;
                    }
                    else
                    {
                        comboBox_GrayDepth.SelectedItem = (byte)13;
                    }

                    GrayDepth = (byte)comboBox_GrayDepth.SelectedItem;
                }
                catch (Exception exc)
                {
                    Debug.WriteLine(exc.ToString());
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.SBCAP_GrayLevel, comboBox_GrayDepth, true);

                comboBox_GrayDepth.SelectedItem = (byte)13;
                GrayDepth = (byte)comboBox_GrayDepth.SelectedItem;
            }

            _bInitControl = false;
        }

        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // 将扫描类型14/16扫+6/8类型的视觉刷新值，修改为可输入
                bool bEditable = true;
                if (bEditable)
                {
                    bEditable = _scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TYPE_1 ? false
                                                       : true;
                }


            }
            _bInitControl = false;
        }

        /// <summary>
        /// The phase is valid only when it is below the cycle count, so phase 5 with DclkUnitCycle
        /// 5 is flagged.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase < _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.SBCAP_DCLKPhase, comboBox_Phase, true);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAP_DCLKPhase, comboBox_Phase, false);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Setting the text fires the duty TextChanged handler. SaveOccupy returns because the flag
        /// is set, but UpdateCapability still runs. Duties outside 25..75 are shown unchanged and
        /// flagged.
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int dutyVal = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = dutyVal.ToString();
                if (dutyVal > 75
                    || dutyVal < 25)
                {
                    SetParametesValid(SBCapNameType.SBCAP_DCLKDuty, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAP_DCLKDuty, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Same lookup as InitPartNumPerRef but without raising _bInitControl, so a changed index
        /// runs the selection handler with its save and capability pass.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            comboBox_partNumPerRef.Visible = true;

            int value = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; ++i)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.Items[i];
                if (null != item && item.Name == _scanBdProperty.SubFields.ToString())
                {
                    value = i;
                    break;
                }
            }
            if (value == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = value;
            }
        }

        /// <summary>
        /// SCAN_TYPE_1 boards have their blank count reset to 5 before validation, the fixed value
        /// InitLinkBlankControl uses.
        /// </summary>
        private void UpdateLineBlank()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            // Special handling for 1/32 bit.
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TYPE_1)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }

            bool isValid = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out isValid);
            SetParametesValid(SBCapNameType.SBCAP_BlankTime, numericUpDown_lineBlank, isValid);
        }

        /// <summary>
        /// SCAN_TYPE_1 is skipped because InitLinkBlankControl fixed and disabled its controls. For
        /// other types the value must lie in 0..CtrlEndPoint-1.
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TYPE_1)
            {
                return;
            }

            bool isValid = true;
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out isValid);
            SetParametesValid(SBCapNameType.SBCAP_RCP, numericUpDown_lineOccation, isValid);
        }

        /// <summary>
        /// The end point must lie in 1..BlankUnitNumPerScan-1. A board value outside that range
        /// widens the control and is flagged invalid through SBCAP_CES.
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.SCAN_TYPE_1)
            {
                return;
            }

            bool isValid = true;

            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out isValid);
            SetParametesValid(SBCapNameType.SBCAP_CES, numericUpDown_ctrlEndPoint, isValid);
        }

        /// <summary>
        /// The blank count must lie in minBlankTime..300. The minimum is 5, except for serial
        /// decoders other than 5958 and 5958I, which use the default blank time CustomTransform
        /// returns for the scan type and repeat count.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, out bool isValid)
        {
            int minBlankTime = 5; // default value.
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType)
                && (scanBdProp.StandardLedModuleProp.DecType != DecodeType.DECODE_TYPE_CHIP_5958 && scanBdProp.StandardLedModuleProp.DecType != DecodeType.DECODE_TYPE_CHIP_5958I))
            {
                minBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }

            SetValidateControl(numericUpDown_lineBlank, minBlankTime, 300, blankTime, out isValid);
        }

        private void numTextBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        /// <summary>
        /// Also fires when UpdateCapability writes the computed rate into this box, which starts
        /// another capability pass.
        /// </summary>
        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }

        private void numTextBox_partNumPerRef_TextChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// The blank count is saved first so UpdateCapability sees the new value.
        /// </summary>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// A repaint is forced after the capability pass has rewritten the labels for the new GCLK
        /// rate.
        /// </summary>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            this.Refresh();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        #region 保存所有值到property中
        /// <summary>
        /// 保存ShiftClock下来框的值到property中
        /// </summary>
        private void SaveShiftClock()
        {
            // Parses the chosen text and matches it against the table's UIValue to find
            // DclkUnitCycle; text with no match leaves the cycle unchanged. The phase list is then
            // rebuilt for the new cycle. The old phase is kept when it still fits; otherwise the
            // last phase is taken, so old phase 6 with a new cycle of 4 becomes 3.
            if (_bInitControl)
            {
                return;
            }

            try
            {
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    //优化频率显示
                    float shiftValue = float.Parse(comboBox_ShiftClock.Text);
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == shiftValue)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }


                    //在改变移位时钟，保存相位时，检查相位的调整范围该不该调整
                    int oldPhase = comboBox_Phase.SelectedIndex;
                    //need't,在comboBox_Phase.SelectedIndexChanged中有相关的处理
                    InitPhaseControl();
                    if (oldPhase >= _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        comboBox_Phase.SelectedIndex = oldPhase;
                    }
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;

                    SetParametesValid(SBCapNameType.SBCAP_DCLKLevel, comboBox_ShiftClock, true);
                }
            }
            catch (Exception exc)
            {
                // A parse failure flags the DCLK field invalid and shows the exception message,
                // and the board keeps its previous cycle.
                SetParametesValid(SBCapNameType.SBCAP_DCLKLevel, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exc.Message);
            }
        }

        /// <summary>
        /// 保存Gclk的频率值到property中
        /// </summary>
        private void SaveGclkClock()
        {
            // Maps the selected text back to a GCLK cycle count through the static table, stores
            // it as GCLKRate, and flags the field valid once parsing succeeds.
            if (_bInitControl)
            {
                return;
            }

            try
            {
                if (comboBox_gclkFreq.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    float shiftValue = float.Parse(comboBox_gclkFreq.Text);
                    for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                    {
                        if (stc_GCLKlockUnitCycle[i].UIValue == shiftValue)
                        {
                            _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                            break;
                        }
                    }
                }

                SetParametesValid(SBCapNameType.SBCAP_GclkClock, comboBox_gclkFreq, true);
            }
            catch (Exception exc)
            {
                SetParametesValid(SBCapNameType.SBCAP_GclkClock, comboBox_gclkFreq, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exc.Message);
            }
        }

        /// <summary>
        /// 保存占空比滚动框的值到property中
        /// </summary>
        private void SaveOccupy()
        {
            // Values outside 25..75 are stored as 75 and flagged invalid. The percentage is cast
            // to a byte, so 62.7 becomes 62. DclkHigh is the rounded share of the cycle, capped at
            // cycle-1: 50% of 5 cycles is 2.5, which Convert.ToByte rounds to the even 2; 75% of 5
            // is 3.75, which rounds to 4 and stays 4.
            if (_bInitControl)
            {
                return;
            }

            try
            {
                float val = 0.0f;
                // When the text does not parse as a number, it is flagged invalid and nothing
                // is written.
                if (float.TryParse(comboBox_Occupy.Text, out val))
                {
                    //允许输入25-75之间整数
                    if (val > 75 || val < 25)
                    {
                        val = 75;
                        SetParametesValid(SBCapNameType.SBCAP_DCLKDuty, comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.SBCAP_DCLKDuty, comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAP_DCLKDuty, comboBox_Occupy, false);
                    return;
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)val;

                    byte dutyValue = System.Convert.ToByte((val * _scanBdProperty.DclkUnitCycle) / 100.0f);
                    //避免占空比设置成0 的情况
                    dutyValue = (byte)Math.Min(dutyValue, _scanBdProperty.DclkUnitCycle - 1);

                    _scanBdProperty.DclkHigh = dutyValue;
                }
            }
            catch (Exception exc)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exc.Message);
            }
        }

        /// <summary>
        /// The selected index is the phase itself, since InitPhaseControl lists phases in order
        /// from 0.
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl)
            {
                return;
            }

            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// With no selection, SubFields becomes 1. The extended 5251 property receives the same
        /// count through SubFeild.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            int value = 1;
            int value2 = 0;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet item = (ComboBoxDataSet)comboBox_partNumPerRef.SelectedItem;
                if (null != item)
                {
                    value = Convert.ToInt32(item.Name);
                    value2 = (int)item.Data;
                }
            }
            REFRESH_MULTIPLY = value;
            _scanBdProperty.SubFields = (byte)value;
            //扩展属性设置多子场
            if (_scanBdProperty.ChipPropey is ChipMBI5251RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5251RGBVExtendProperty).SubFeild = (byte)value;
            }
        }

        /// <summary>
        /// Stores the blank count, then refreshes the ranges that depend on it. SM5266 decoders
        /// recompute all three ranges, and 9739 decoders stop here. For other decoders the end
        /// point is checked against 1..blank-1. For 5958 and 5958I the fine-tune ranges are
        /// rescaled by GCLKDuty: with blank 12, GCLKDuty 2 and CtrlEndPoint 7, the end-point
        /// fine-tune range is 0..10.
        /// </summary>
        private void SaveLineBlank()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            _scanBdProperty.BlankUnitNumPerScan = NumericUpDown_lineBlankValue;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_SM5266)
            {
                //更新行消隐值
                SetLineBlankValueRange();

                //更新余辉控制结束时刻
                SetCtrEndPointRange();

                //更新换行时刻
                SetLineMomentRange();
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_9739)
                {
                    return;
                }

                bool isValid = false;

                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";

                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out isValid);
                SetParametesValid(SBCapNameType.SBCAP_CES, numericUpDown_ctrlEndPoint, isValid);

                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958I)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    bool isValid1 = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out isValid1);
                    SetParametesValid(SBCapNameType.SBCAP_CES, numericUpDown_ctrlEndPoint1, isValid1);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out isValid1);
                    SetParametesValid(SBCapNameType.SBCAP_RCP, numericUpDown_lineOccation1, isValid1);
                }
                else
                {

                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out isValid);
                    SetParametesValid(SBCapNameType.SBCAP_CES, numericUpDown_ctrlEndPoint, isValid);
                }
            }
        }

        /// <summary>
        /// Stores the row-change point, pinning negatives to 0. SM5266 decoders then recompute only
        /// the end-point range, whose minimum depends on this value, and 9739 decoders stop after
        /// storing. For other decoders the value is checked against 0..CtrlEndPoint-1, and for 5958
        /// decoders the fine-tune range is recomputed.
        /// </summary>
        private void SaveRowChangePoint()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_SM5266)
            {
                //更新余辉控制结束时刻
                SetCtrEndPointRange();
                return;
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_9739)
                {
                    return;
                }

                bool isValid = false;
                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out isValid);
                SetParametesValid(SBCapNameType.SBCAP_RCP, numericUpDown_lineOccation, isValid);

                bool isValid1 = false;
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958I)
                {
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out isValid1);
                    SetParametesValid(SBCapNameType.SBCAP_RCP, numericUpDown_lineOccation1, isValid1);
                }
            }
        }

        /// <summary>
        /// Stores the end point and, except for 9739 decoders, sets the row-change label to
        /// 0..CtrlEndPoint-1. SM5266 decoders recompute the end-point and row-change ranges. Other
        /// decoders recheck the fine-tune controls for 5958 and then both main controls, so
        /// lowering the end point to 4 flags a row-change point of 5 as outside 0..3.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_9739)
            {
                return;
            }

            label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";


            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_SM5266)
            {
                //更新余辉控制结束时刻
                SetCtrEndPointRange();

                //更新换行时刻
                SetLineMomentRange();
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_CHIP_5958I)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    bool isValid1 = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out isValid1);
                    SetParametesValid(SBCapNameType.SBCAP_CES, numericUpDown_ctrlEndPoint1, isValid1);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out isValid1);
                    SetParametesValid(SBCapNameType.SBCAP_RCP, numericUpDown_lineOccation1, isValid1);
                }
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_TYPE_9739)
                {
                    return;
                }

                bool isValid = false;
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out isValid);
                SetParametesValid(SBCapNameType.SBCAP_CES, numericUpDown_ctrlEndPoint, isValid);

                SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out isValid);
                SetParametesValid(SBCapNameType.SBCAP_RCP, numericUpDown_lineOccation, isValid);
            }
        }

        /// <summary>
        /// Fits a NumericUpDown around a value. In range, the limits become minValue..maxValue and
        /// the text is black. Out of range, only the bound on the offending side moves to the value
        /// itself, the text turns red and isValidate is false: range 1..9 with value 12 becomes
        /// 1..12, in red. Either way Value is set last, so a changed value fires the control's
        /// ValueChanged handler and its save.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool isChanged = false;
                NumericUpDown num = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    num.Maximum = realValue;
                    isChanged = true;
                }
                else if (realValue < minValue)
                {
                    num.Minimum = realValue;
                    isChanged = true;
                }
                else
                {
                    num.Maximum = maxValue;
                    num.Minimum = minValue;
                }

                if (isChanged)
                {
                    num.ForeColor = Color.Red;
                    isValidate = false; //三种情况，即要修改设置的值
                }
                else
                {
                    num.ForeColor = Color.Black;
                }

                num.Value = realValue;
            }
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        /// <summary>
        /// Saves the GCLK phase as a byte straight from the control. Skipped while the flag is set.
        /// </summary>
        private void SaveGCLKPhase()
        {
            if (_bInitControl)
            {
                return;
            }

            if (_scanBdProperty != null)
            {
                _scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
            }
        }

        /// <summary>
        /// 更新gclk值
        /// </summary>
        private void UpdateGclk()
        {
            // Phases outside 0..9 are shown as 5. The duty percentage is GCLKDuty over GCLKRate,
            // snapped to 25, 50 or 75 when that preset converts back to the same GCLKDuty: rate 5
            // with duty 2 gives 40%, but 50% of 5 is 2.5, which Convert.ToByte rounds to 2, so 50
            // is shown. GetRealValue then rounds for display only, and the text change does not
            // save because the flag is set.
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int gclkPhase = _scanBdProperty.GCLKPhase;
                if (gclkPhase < 0 || gclkPhase > 9)
                {
                    gclkPhase = 5;
                }
                numericUpDown_GCLKPhase.Value = gclkPhase;
                //显示GCLK占空比
                //GCLK占空比（GCLK高电平时间占GCLK时钟周期的比例），（GCLK占空比在50-60%左右（这个是经验值，没有严格的要求），此时可靠性较好）。
                int GclkDuanty = _scanBdProperty.GCLKDuty;
                //GCLK占空比（显示转换成占百分比）
                int GclkDan = (int)((GclkDuanty / (float)_scanBdProperty.GCLKRate) * 100);
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    if (Convert.ToByte(((float)v * _scanBdProperty.GCLKRate) / (100)) == GclkDuanty)
                    {
                        GclkDan = v;
                    }
                }

                comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(GclkDan).ToString();
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 四舍五入显示百分比，不改动值
        /// </summary>
        private int GetRealValue(int occupy)
        {
            // Maps a percentage to a preset for display: 74 to 76 gives 75, 49 to 51 gives 50, 24
            // to 26 gives 25, and any other value, such as 40 or 60, gives 50.
            int val = 50;
            if (occupy > 76 || occupy < 24)
                val = 50;

            if (occupy <= 76 && occupy >= 74)
                val = 75;

            if (occupy <= 51 && occupy >= 49)
                val = 50;

            if (occupy <= 26 && occupy >= 24)
                val = 25;
            return val;
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        /// <summary>
        /// Text that does not parse leaves occupy at 0, which fails the 25..75 check and is
        /// flagged. An accepted percentage becomes the GCLK high time in cycles: 75% at GCLKRate 8
        /// is 6.
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (_bInitControl)
            {
                return;
            }

            if (_scanBdProperty != null)
            {
                float occupy;
                float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out occupy);
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.SBCAP_GclkDuty, comboBoxWithTooltip_GCLKOccupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SBCAP_GclkDuty, comboBoxWithTooltip_GCLKOccupy, true);
                    // 25,50,75，通过GCLK速率转化为高电平时间
                    byte GClkDanty = System.Convert.ToByte((occupy * _scanBdProperty.GCLKRate) / 100.0f);
                    _scanBdProperty.GCLKDuty = GClkDanty;
                }
            }
        }

        /// <summary>
        /// Sets limits without judging the current value: the text is reset to black and isValidate
        /// comes back true. When the minimum exceeds the maximum, both collapse to one value: the
        /// maximum if it is not negative, otherwise the minimum. So 31..20 becomes 20..20, and
        /// 28..-5 becomes 28..28.
        /// </summary>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                NumericUpDown num = (NumericUpDown)ctrl;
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

                num.Maximum = maxValue;
                num.Minimum = minValue;
                num.ForeColor = Color.Black;
            }
        }

        private void numericUpDown_DHT_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 5023有特殊校正需求，其驱动芯片为5023倍频并加长高灰芯片也要使用此参数
        /// </summary>
        private void checkBox_GclkMutiplier_CheckedChanged(object sender, EventArgs e)
        {
            // The extended property is written only for 5251 drivers, but the capability is
            // recomputed either way.
            if (null == _scanBdProperty || _bInitControl)
            {
                return;
            }
            //解决低浓环渐变过渡芯片修改bug
            if ((int)_scanBdProperty.StandardLedModuleProp.DriverChipType == (int)ChipType.GCHIP_5251)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5251RGBVExtendProperty).EnGCLKMutiRate = checkBox_GclkMutiplier.Checked;
            }
            UpdateCapability();
        }

        /// <summary>
        /// Stores the value as a byte, followed by a capability pass. The designer range 1..255
        /// fits a byte.
        /// </summary>
        private void numericUpDown_LowAshCompensationOne5253_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty || _bInitControl)
            {
                return;
            }
            _scanBdProperty.LowAshCompensationOne5253 = (byte)numericUpDown_LowAshCompensationOne5253.Value;

            UpdateCapability();
        }

        private void numericUpDown_LowAshCompensationTwo5253_ValueChanged(object sender, EventArgs e)
        {
            if (null == _scanBdProperty || _bInitControl)
            {
                return;
            }
            _scanBdProperty.LowAshCompensationTwo5253 = (byte)numericUpDown_LowAshCompensationTwo5253.Value;

            UpdateCapability();
        }


        /// <summary>
        /// 低浓环渐变代偿均化
        /// </summary>
        private void numericUpDown_HBlankingTime_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern for the first compensation value. InitialParam pushes the board value
            // here after raising it to at least 1.
            if (null == _scanBdProperty || _bInitControl)
            {
                return;
            }
            _scanBdProperty.LowAshCompensationOne = (byte)numericUpDown_HBlankingTime.Value;

            UpdateCapability();
        }

        /// <summary>
        /// 低浓环渐变代偿均化
        /// </summary>
        private void numericUpDown_LBlankingTime_ValueChanged(object sender, EventArgs e)
        {
            // This control is disabled in the designer, so only code changes its value.
            if (null == _scanBdProperty || _bInitControl)
            {
                return;
            }
            _scanBdProperty.LowAshCompensationTwo = (byte)numericUpDown_LBlankingTime.Value;

            UpdateCapability();
        }

        /// <summary>
        /// 对于<=128 的屏不限制其灰度级数， 针对复用产品初始化灰度级数只有13 和16
        /// </summary>
        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen depth goes into GrayDepth first. UpdateCapability then writes it to the
            // board and checks whether it fits.
            SaveGrayDepth();
            UpdateCapability();
        }

        private void SaveGrayDepth()
        {
            // Returns while the list is empty, so a selection event raised as InitGrayDepth clears
            // the items changes nothing. With no selection, the depth falls back to 16.
            if (null == _scanBdProperty || null == comboBox_GrayDepth.Items || comboBox_GrayDepth.Items.Count == 0)
            {
                return;
            }

            byte scanBdGrayDepth = 16;
            if (comboBox_GrayDepth.SelectedIndex != -1)
            {
                scanBdGrayDepth = (byte)comboBox_GrayDepth.SelectedItem;
            }

            //如果扫描板属性不存在，则以灰度UI值作为灰度值
            GrayDepth = scanBdGrayDepth;      // User inputs.
        }
        #endregion

        private void UC_Capability_ChipMBI5251_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose: the component container is released only on an explicit dispose,
            // then the base class disposes the controls.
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
            this.comboBoxWithTooltip_GCLKOccupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_blankTimeUnit = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.numTextBox_RefreshRate = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_GCLKMHZ50 = new System.Windows.Forms.Label();
            this.comboBox_gclkFreq = new Nova.Control.ComboBoxWithTooltip();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.numericUpDown_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount50 = new System.Windows.Forms.Label();
            this.label_lineCP50 = new System.Windows.Forms.Label();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.label_MHZ50 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_TDelay = new System.Windows.Forms.Label();
            this.numericUpDown_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numericUpDown_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_SatrtScan2 = new System.Windows.Forms.Label();
            this.numericUpDown_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.panel_Decode2012 = new System.Windows.Forms.Panel();
            this.numericUpDown_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numericUpDown_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.panel_Decode2019 = new System.Windows.Forms.Panel();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.panel_5958Decode = new System.Windows.Forms.Panel();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.numericUpDown_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numericUpDown_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.comboBox_EliminationMode = new Nova.Control.ComboBoxWithTooltip();
            this.label_EliminationMode = new System.Windows.Forms.Label();
            this.panel_5253BBlankTime = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_LBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDown_HBlankingTime = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationTwo5253 = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshCompensationOne5253 = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimization = new System.Windows.Forms.Label();
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
            this.comboBox_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).BeginInit();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).BeginInit();
            this.panel_Decode2012.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).BeginInit();
            this.panel_Decode2019.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).BeginInit();
            this.panel_5958Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).BeginInit();
            this.panel_5253BBlankTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(434, 109);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(94, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 266;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_TextChanged);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(532, 109);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(75, 20);
            this.label_GCLKOccupyLable.TabIndex = 268;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(279, 109);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(110, 20);
            this.label_GCLKOccupy.TabIndex = 267;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(99, 133);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 264;
            this.numericUpDown_GCLKPhase.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GCLKPhase_ValueChanged);
            // 
            // label__GCLKPhase
            // 
            this.label__GCLKPhase.AutoEllipsis = true;
            this.label__GCLKPhase.Location = new System.Drawing.Point(199, 133);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(65, 20);
            this.label__GCLKPhase.TabIndex = 265;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(9, 133);
            this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
            this.label__GCLKPhaseLable.Size = new System.Drawing.Size(84, 20);
            this.label__GCLKPhaseLable.TabIndex = 263;
            this.label__GCLKPhaseLable.Text = "GCLK相位:";
            this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(434, 59);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(94, 20);
            this.comboBox_partNumPerRef.TabIndex = 224;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(205, 83);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(72, 20);
            this.label_blankTimeUnit.TabIndex = 250;
            this.label_blankTimeUnit.Text = "ms";
            this.label_blankTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(435, 133);
            this.numericUpDown_ctrlEndPoint.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_ctrlEndPoint.TabIndex = 225;
            this.numericUpDown_ctrlEndPoint.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint_ValueChanged);
            // 
            // label_ctrlEndPointMax
            // 
            this.label_ctrlEndPointMax.AutoEllipsis = true;
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(533, 133);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(68, 20);
            this.label_ctrlEndPointMax.TabIndex = 249;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(279, 134);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 248;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(101, 8);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_RefreshRate.TabIndex = 216;
            this.numTextBox_RefreshRate.Text = "4";
            this.numTextBox_RefreshRate.TextChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(535, 83);
            this.label_GCLKMHZ50.Name = "label_GCLKMHZ50";
            this.label_GCLKMHZ50.Size = new System.Drawing.Size(68, 20);
            this.label_GCLKMHZ50.TabIndex = 247;
            this.label_GCLKMHZ50.Text = "MHz";
            this.label_GCLKMHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(435, 83);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(94, 20);
            this.comboBox_gclkFreq.TabIndex = 226;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(280, 83);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(110, 20);
            this.label_gclkFreq50.TabIndex = 246;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(434, 8);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GrayScale.TabIndex = 222;
            this.numTextBox_GrayScale.Text = "4";
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(98, 108);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_lineOccation.TabIndex = 221;
            this.numericUpDown_lineOccation.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation_ValueChanged);
            // 
            // numericUpDown_lineBlank
            // 
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(100, 83);
            this.numericUpDown_lineBlank.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.Name = "numericUpDown_lineBlank";
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_lineBlank.TabIndex = 220;
            this.numericUpDown_lineBlank.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_lineBlank.ValueChanged += new System.EventHandler(this.numericUpDown_lineBlank_ValueChanged);
            // 
            // label_lineCPCount50
            // 
            this.label_lineCPCount50.AutoEllipsis = true;
            this.label_lineCPCount50.Location = new System.Drawing.Point(198, 108);
            this.label_lineCPCount50.Name = "label_lineCPCount50";
            this.label_lineCPCount50.Size = new System.Drawing.Size(70, 20);
            this.label_lineCPCount50.TabIndex = 244;
            this.label_lineCPCount50.Text = "(0~9)";
            this.label_lineCPCount50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(10, 108);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP50.TabIndex = 243;
            this.label_lineCP50.Text = "换行时刻:";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(279, 59);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple50.TabIndex = 242;
            this.label_lineMultiple50.Text = "换行倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(10, 83);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking50.TabIndex = 236;
            this.label_LineBlanking50.Text = "行消隐时间:";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ50
            // 
            this.label_MHZ50.AutoEllipsis = true;
            this.label_MHZ50.Location = new System.Drawing.Point(207, 35);
            this.label_MHZ50.Name = "label_MHZ50";
            this.label_MHZ50.Size = new System.Drawing.Size(56, 20);
            this.label_MHZ50.TabIndex = 235;
            this.label_MHZ50.Text = "MHz";
            this.label_MHZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(434, 35);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(94, 20);
            this.comboBox_Occupy.TabIndex = 223;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.comboBox_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.comboBox_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(100, 59);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Phase.TabIndex = 219;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 59);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 234;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(532, 35);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(69, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(279, 35);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(110, 20);
            this.label_Occupy50.TabIndex = 232;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(100, 35);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 218;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 35);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(279, 10);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(110, 20);
            this.label_GrayScale50.TabIndex = 230;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(207, 10);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 229;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(10, 10);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 228;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(99, 191);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(12, 188);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(543, 241);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 278;
            this.label_TDelayNum.Text = "(1~9)";
            // 
            // label_TDelay
            // 
            this.label_TDelay.AutoEllipsis = true;
            this.label_TDelay.Location = new System.Drawing.Point(282, 244);
            this.label_TDelay.Name = "label_TDelay";
            this.label_TDelay.Size = new System.Drawing.Size(83, 12);
            this.label_TDelay.TabIndex = 277;
            this.label_TDelay.Text = "换行时刻微调:";
            // 
            // numericUpDown_TDelayNum
            // 
            this.numericUpDown_TDelayNum.Location = new System.Drawing.Point(434, 237);
            this.numericUpDown_TDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TDelayNum.Name = "numericUpDown_TDelayNum";
            this.numericUpDown_TDelayNum.Size = new System.Drawing.Size(102, 21);
            this.numericUpDown_TDelayNum.TabIndex = 276;
            this.numericUpDown_TDelayNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TDelayNum.ValueChanged += new System.EventHandler(this.numericUpDown_TDelayNum_ValueChanged);
            // 
            // numericUpDown_LineBlankVoltage
            // 
            this.numericUpDown_LineBlankVoltage.Location = new System.Drawing.Point(158, 53);
            this.numericUpDown_LineBlankVoltage.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.Name = "numericUpDown_LineBlankVoltage";
            this.numericUpDown_LineBlankVoltage.Size = new System.Drawing.Size(92, 21);
            this.numericUpDown_LineBlankVoltage.TabIndex = 211;
            this.numericUpDown_LineBlankVoltage.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlankVoltage_ValueChanged);
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(5, 53);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(80, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numericUpDown_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_SatrtScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Location = new System.Drawing.Point(10, 205);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(293, 84);
            this.panel_9739Decode.TabIndex = 325;
            this.panel_9739Decode.Visible = false;
            // 
            // numericUpDown_StartScan2
            // 
            this.numericUpDown_StartScan2.Location = new System.Drawing.Point(158, 27);
            this.numericUpDown_StartScan2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan2.Name = "numericUpDown_StartScan2";
            this.numericUpDown_StartScan2.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_StartScan2.TabIndex = 216;
            this.numericUpDown_StartScan2.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan2.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan2_ValueChanged);
            // 
            // label_SatrtScan2
            // 
            this.label_SatrtScan2.AutoEllipsis = true;
            this.label_SatrtScan2.Location = new System.Drawing.Point(6, 28);
            this.label_SatrtScan2.Name = "label_SatrtScan2";
            this.label_SatrtScan2.Size = new System.Drawing.Size(78, 20);
            this.label_SatrtScan2.TabIndex = 215;
            this.label_SatrtScan2.Text = "起始扫描2:";
            this.label_SatrtScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartScan1
            // 
            this.numericUpDown_StartScan1.Location = new System.Drawing.Point(157, 3);
            this.numericUpDown_StartScan1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.Name = "numericUpDown_StartScan1";
            this.numericUpDown_StartScan1.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_StartScan1.TabIndex = 212;
            this.numericUpDown_StartScan1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_StartScan1.ValueChanged += new System.EventHandler(this.numericUpDown_StartScan1_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(5, 2);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(76, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Decode2012
            // 
            this.panel_Decode2012.Controls.Add(this.numericUpDown_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.label_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.numericUpDown_EliminateMode);
            this.panel_Decode2012.Controls.Add(this.label_EliminateMode);
            this.panel_Decode2012.Location = new System.Drawing.Point(3, 292);
            this.panel_Decode2012.Name = "panel_Decode2012";
            this.panel_Decode2012.Size = new System.Drawing.Size(267, 56);
            this.panel_Decode2012.TabIndex = 331;
            this.panel_Decode2012.Visible = false;
            // 
            // numericUpDown_EliminatePotential
            // 
            this.numericUpDown_EliminatePotential.Location = new System.Drawing.Point(159, 30);
            this.numericUpDown_EliminatePotential.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EliminatePotential.Name = "numericUpDown_EliminatePotential";
            this.numericUpDown_EliminatePotential.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_EliminatePotential.TabIndex = 245;
            this.numericUpDown_EliminatePotential.ValueChanged += new System.EventHandler(this.numericUpDown_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(5, 30);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(69, 20);
            this.label_EliminatePotential.TabIndex = 244;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_EliminateMode
            // 
            this.numericUpDown_EliminateMode.Location = new System.Drawing.Point(159, 3);
            this.numericUpDown_EliminateMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_EliminateMode.Name = "numericUpDown_EliminateMode";
            this.numericUpDown_EliminateMode.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_EliminateMode.TabIndex = 243;
            this.numericUpDown_EliminateMode.ValueChanged += new System.EventHandler(this.numericUpDown_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(7, 5);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(80, 20);
            this.label_EliminateMode.TabIndex = 242;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Decode2019
            // 
            this.panel_Decode2019.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.panel_Decode2019.Controls.Add(this.numericUpDown_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.panel_Decode2019.Location = new System.Drawing.Point(323, 264);
            this.panel_Decode2019.Name = "panel_Decode2019";
            this.panel_Decode2019.Size = new System.Drawing.Size(275, 64);
            this.panel_Decode2019.TabIndex = 332;
            this.panel_Decode2019.Visible = false;
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(157, 11);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 240;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.checkBox_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numericUpDown_ShadowEliminationPotentialLevel
            // 
            this.numericUpDown_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(156, 37);
            this.numericUpDown_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationPotentialLevel.Name = "numericUpDown_ShadowEliminationPotentialLevel";
            this.numericUpDown_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_ShadowEliminationPotentialLevel.TabIndex = 239;
            this.numericUpDown_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(7, 38);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 237;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            this.label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(9, 11);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 238;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_5958Decode
            // 
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPointMax1);
            this.panel_5958Decode.Controls.Add(this.numericUpDown_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_lineCP51);
            this.panel_5958Decode.Controls.Add(this.numericUpDown_lineOccation1);
            this.panel_5958Decode.Controls.Add(this.label_lineCPCount501);
            this.panel_5958Decode.Location = new System.Drawing.Point(311, 267);
            this.panel_5958Decode.Name = "panel_5958Decode";
            this.panel_5958Decode.Size = new System.Drawing.Size(325, 69);
            this.panel_5958Decode.TabIndex = 330;
            this.panel_5958Decode.Visible = false;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(8, 7);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 246;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(258, 2);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(63, 20);
            this.label_ctrlEndPointMax1.TabIndex = 247;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            this.numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(159, 3);
            this.numericUpDown_ctrlEndPoint1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.Name = "numericUpDown_ctrlEndPoint1";
            this.numericUpDown_ctrlEndPoint1.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_ctrlEndPoint1.TabIndex = 245;
            this.numericUpDown_ctrlEndPoint1.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numericUpDown_ctrlEndPoint1_ValueChanged);
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(10, 29);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 249;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation1
            // 
            this.numericUpDown_lineOccation1.Location = new System.Drawing.Point(159, 32);
            this.numericUpDown_lineOccation1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation1.Name = "numericUpDown_lineOccation1";
            this.numericUpDown_lineOccation1.Size = new System.Drawing.Size(93, 21);
            this.numericUpDown_lineOccation1.TabIndex = 248;
            this.numericUpDown_lineOccation1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_lineOccation1.ValueChanged += new System.EventHandler(this.numericUpDown_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(260, 33);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(61, 20);
            this.label_lineCPCount501.TabIndex = 250;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_EliminationMode
            // 
            this.comboBox_EliminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EliminationMode.FormattingEnabled = true;
            this.comboBox_EliminationMode.Location = new System.Drawing.Point(98, 160);
            this.comboBox_EliminationMode.Name = "comboBox_EliminationMode";
            this.comboBox_EliminationMode.Size = new System.Drawing.Size(93, 20);
            this.comboBox_EliminationMode.TabIndex = 332;
            this.comboBox_EliminationMode.Visible = false;
            this.comboBox_EliminationMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EliminationMode_SelectedIndexChanged);
            // 
            // label_EliminationMode
            // 
            this.label_EliminationMode.AutoEllipsis = true;
            this.label_EliminationMode.Location = new System.Drawing.Point(10, 162);
            this.label_EliminationMode.Name = "label_EliminationMode";
            this.label_EliminationMode.Size = new System.Drawing.Size(84, 20);
            this.label_EliminationMode.TabIndex = 333;
            this.label_EliminationMode.Text = "消隐模式:";
            this.label_EliminationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_EliminationMode.Visible = false;
            // 
            // panel_5253BBlankTime
            // 
            this.panel_5253BBlankTime.Controls.Add(this.label2);
            this.panel_5253BBlankTime.Controls.Add(this.label1);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LBlankingTime);
            this.panel_5253BBlankTime.Controls.Add(this.label33);
            this.panel_5253BBlankTime.Controls.Add(this.label32);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_HBlankingTime);
            this.panel_5253BBlankTime.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LowAshCompensationTwo5253);
            this.panel_5253BBlankTime.Controls.Add(this.label31);
            this.panel_5253BBlankTime.Controls.Add(this.label30);
            this.panel_5253BBlankTime.Controls.Add(this.numericUpDown_LowAshCompensationOne5253);
            this.panel_5253BBlankTime.Controls.Add(this.label_GradualTransitionOptimization);
            this.panel_5253BBlankTime.Location = new System.Drawing.Point(259, 180);
            this.panel_5253BBlankTime.Name = "panel_5253BBlankTime";
            this.panel_5253BBlankTime.Size = new System.Drawing.Size(405, 52);
            this.panel_5253BBlankTime.TabIndex = 334;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(350, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.TabIndex = 212;
            this.label2.Text = "(1~255)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(350, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 211;
            this.label1.Text = "(1~255)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LBlankingTime
            // 
            this.numericUpDown_LBlankingTime.Enabled = false;
            this.numericUpDown_LBlankingTime.Location = new System.Drawing.Point(295, 29);
            this.numericUpDown_LBlankingTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.Name = "numericUpDown_LBlankingTime";
            this.numericUpDown_LBlankingTime.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LBlankingTime.TabIndex = 210;
            this.numericUpDown_LBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LBlankingTime.ValueChanged += new System.EventHandler(this.numericUpDown_LBlankingTime_ValueChanged);
            // 
            // label33
            // 
            this.label33.AutoEllipsis = true;
            this.label33.Location = new System.Drawing.Point(226, 30);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(61, 21);
            this.label33.TabIndex = 209;
            this.label33.Text = "时间(L)：";
            // 
            // label32
            // 
            this.label32.AutoEllipsis = true;
            this.label32.Location = new System.Drawing.Point(94, 28);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(63, 20);
            this.label32.TabIndex = 207;
            this.label32.Text = "时间(H)：";
            // 
            // numericUpDown_HBlankingTime
            // 
            this.numericUpDown_HBlankingTime.Location = new System.Drawing.Point(160, 29);
            this.numericUpDown_HBlankingTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.Name = "numericUpDown_HBlankingTime";
            this.numericUpDown_HBlankingTime.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_HBlankingTime.TabIndex = 208;
            this.numericUpDown_HBlankingTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HBlankingTime.ValueChanged += new System.EventHandler(this.numericUpDown_HBlankingTime_ValueChanged);
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(6, 28);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(76, 23);
            this.label_ShadowEliminationTime.TabIndex = 206;
            this.label_ShadowEliminationTime.Text = "消影时间：";
            // 
            // numericUpDown_LowAshCompensationTwo5253
            // 
            this.numericUpDown_LowAshCompensationTwo5253.Location = new System.Drawing.Point(295, 2);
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
            this.numericUpDown_LowAshCompensationTwo5253.Size = new System.Drawing.Size(50, 21);
            this.numericUpDown_LowAshCompensationTwo5253.TabIndex = 200;
            this.numericUpDown_LowAshCompensationTwo5253.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationTwo5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationTwo5253_ValueChanged);
            // 
            // label31
            // 
            this.label31.AutoEllipsis = true;
            this.label31.Location = new System.Drawing.Point(225, 6);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 22);
            this.label31.TabIndex = 199;
            this.label31.Text = "时间(L)：";
            // 
            // label30
            // 
            this.label30.AutoEllipsis = true;
            this.label30.Location = new System.Drawing.Point(95, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(62, 19);
            this.label30.TabIndex = 197;
            this.label30.Text = "时间(H)：";
            // 
            // numericUpDown_LowAshCompensationOne5253
            // 
            this.numericUpDown_LowAshCompensationOne5253.Location = new System.Drawing.Point(159, 4);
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
            this.numericUpDown_LowAshCompensationOne5253.Size = new System.Drawing.Size(52, 21);
            this.numericUpDown_LowAshCompensationOne5253.TabIndex = 198;
            this.numericUpDown_LowAshCompensationOne5253.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowAshCompensationOne5253.ValueChanged += new System.EventHandler(this.numericUpDown_LowAshCompensationOne5253_ValueChanged);
            // 
            // label_GradualTransitionOptimization
            // 
            this.label_GradualTransitionOptimization.AutoEllipsis = true;
            this.label_GradualTransitionOptimization.Location = new System.Drawing.Point(3, 7);
            this.label_GradualTransitionOptimization.Name = "label_GradualTransitionOptimization";
            this.label_GradualTransitionOptimization.Size = new System.Drawing.Size(86, 12);
            this.label_GradualTransitionOptimization.TabIndex = 182;
            this.label_GradualTransitionOptimization.Text = "渐变过渡优化";
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoEllipsis = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(284, 160);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(81, 16);
            this.checkBox_GclkMutiplier.TabIndex = 338;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.CheckedChanged += new System.EventHandler(this.checkBox_GclkMutiplier_CheckedChanged);
            // 
            // comboBox_GrayDepth
            // 
            this.comboBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayDepth.FormattingEnabled = true;
            this.comboBox_GrayDepth.Location = new System.Drawing.Point(434, 8);
            this.comboBox_GrayDepth.Name = "comboBox_GrayDepth";
            this.comboBox_GrayDepth.Size = new System.Drawing.Size(94, 20);
            this.comboBox_GrayDepth.TabIndex = 339;
            this.comboBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayDepth_SelectedIndexChanged);
            // 
            // UC_Capability_ChipMBI5251
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.comboBox_GrayDepth);
            this.Controls.Add(this.checkBox_GclkMutiplier);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.panel_5253BBlankTime);
            this.Controls.Add(this.panel_5958Decode);
            this.Controls.Add(this.panel_Decode2019);
            this.Controls.Add(this.panel_Decode2012);
            this.Controls.Add(this.comboBox_EliminationMode);
            this.Controls.Add(this.label_EliminationMode);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.label_TDelay);
            this.Controls.Add(this.numericUpDown_TDelayNum);
            this.Controls.Add(this.label_BrightEcyValue);
            this.Controls.Add(this.label_BrightEfficiency50);
            this.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
            this.Controls.Add(this.label_GCLKOccupyLable);
            this.Controls.Add(this.label_GCLKOccupy);
            this.Controls.Add(this.numericUpDown_GCLKPhase);
            this.Controls.Add(this.label__GCLKPhase);
            this.Controls.Add(this.label__GCLKPhaseLable);
            this.Controls.Add(this.comboBox_partNumPerRef);
            this.Controls.Add(this.label_blankTimeUnit);
            this.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.Controls.Add(this.label_ctrlEndPointMax);
            this.Controls.Add(this.label_ctrlEndPoint);
            this.Controls.Add(this.numTextBox_RefreshRate);
            this.Controls.Add(this.label_GCLKMHZ50);
            this.Controls.Add(this.comboBox_gclkFreq);
            this.Controls.Add(this.label_gclkFreq50);
            this.Controls.Add(this.numTextBox_GrayScale);
            this.Controls.Add(this.numericUpDown_lineOccation);
            this.Controls.Add(this.numericUpDown_lineBlank);
            this.Controls.Add(this.label_lineCPCount50);
            this.Controls.Add(this.label_lineCP50);
            this.Controls.Add(this.label_lineMultiple50);
            this.Controls.Add(this.label_LineBlanking50);
            this.Controls.Add(this.label_MHZ50);
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase50);
            this.Controls.Add(this.label_OccupyPercent50);
            this.Controls.Add(this.label_Occupy50);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock50);
            this.Controls.Add(this.label_GrayScale50);
            this.Controls.Add(this.label_HZ50);
            this.Controls.Add(this.label_LEDRefreshRate50);
            this.Name = "UC_Capability_ChipMBI5251";
            this.Size = new System.Drawing.Size(667, 357);
            this.Load += new System.EventHandler(this.UC_Capability_ChipMBI5251_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TDelayNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlankVoltage)).EndInit();
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartScan1)).EndInit();
            this.panel_Decode2012.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EliminateMode)).EndInit();
            this.panel_Decode2019.ResumeLayout(false);
            this.panel_Decode2019.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationPotentialLevel)).EndInit();
            this.panel_5958Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineOccation1)).EndInit();
            this.panel_5253BBlankTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationTwo5253)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshCompensationOne5253)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        #region 5253 UI components

        /// <summary>
        /// Offers 25, 50 and 75, but free text is accepted. SaveGclkOccupy parses whatever is typed
        /// and flags values outside 25..75.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupyLable;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseLable;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.Label label_blankTimeUnit;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint;
        private System.Windows.Forms.Label label_ctrlEndPointMax;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        /// <summary>
        /// Disabled in the designer. UpdateCapability writes the computed refresh rate into it.
        /// </summary>
        private NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        /// <summary>
        /// Shares its position with comboBox_GrayDepth, and Update18BitUI makes one of the two
        /// visible.
        /// </summary>
        private NumTextBox numTextBox_GrayScale;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineBlank;
        private System.Windows.Forms.Label label_lineCPCount50;
        private System.Windows.Forms.Label label_lineCP50;
        private System.Windows.Forms.Label label_lineMultiple50;
        private System.Windows.Forms.Label label_LineBlanking50;
        private System.Windows.Forms.Label label_MHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private System.Windows.Forms.Label label_Occupy50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private Label label_BrightEcyValue;
        private Label label_BrightEfficiency50;
        private Label label_TDelayNum;
        private Label label_TDelay;
        /// <summary>
        /// For SM5266 decoders its maximum is recomputed for each board, while the designer minimum
        /// of 1 stays.
        /// </summary>
        private NumericUpDown numericUpDown_TDelayNum;

        #region 行消隐电压
        private NumericUpDown numericUpDown_LineBlankVoltage;
        private Label label_LineBlankVoltage;
        #endregion

        #region 9739解码芯片UI
        /// <summary>
        /// Hidden by default. Update9739DecodeUIShow shows it and moves it below
        /// panel_5253BBlankTime.
        /// </summary>
        private Panel panel_9739Decode;
        private NumericUpDown numericUpDown_StartScan2;
        private Label label_SatrtScan2;
        private NumericUpDown numericUpDown_StartScan1;
        private Label label_StartScan1;
        #endregion

        #region 2012解码芯片UI
        private Panel panel_Decode2012;
        private NumericUpDown numericUpDown_EliminatePotential;
        private Label label_EliminatePotential;
        private NumericUpDown numericUpDown_EliminateMode;
        private Label label_EliminateMode;
        #endregion



        #region 2019解码芯片UI
        private Panel panel_Decode2019;
        private CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private NumericUpDown numericUpDown_ShadowEliminationPotentialLevel;
        private Label label_ShadowEliminationPotentialLevel;
        private Label label_ShadowEliminationEnhanced;
        #endregion

        #region 5958解码芯片UI
        private Label label_lineCPCount501;
        private NumericUpDown numericUpDown_lineOccation1;
        private Label label_lineCP51;
        private NumericUpDown numericUpDown_ctrlEndPoint1;
        private Label label_ctrlEndPointMax1;
        private Label label_ctrlEndPoint1;
        /// <summary>
        /// Hidden by default and shown only for 5958 and 5958I decoders. Its two fine-tune controls
        /// take ranges scaled by GCLKDuty.
        /// </summary>
        private Panel panel_5958Decode;
        private Nova.Control.ComboBoxWithTooltip comboBox_EliminationMode;
        private Label label_EliminationMode;
        #endregion

        #region GD5253B 增加行间隔调节

        /// <summary>
        /// Never hidden by this code. Each decoder panel is placed 5 pixels below its bottom edge
        /// when shown.
        /// </summary>
        private Panel panel_5253BBlankTime;
        private Label label2;
        private Label label1;
        private NumericUpDown numericUpDown_LBlankingTime;
        private Label label33;
        private Label label32;
        private NumericUpDown numericUpDown_HBlankingTime;
        private Label label_ShadowEliminationTime;
        private NumericUpDown numericUpDown_LowAshCompensationTwo5253;
        private Label label31;
        private Label label30;
        private NumericUpDown numericUpDown_LowAshCompensationOne5253;
        private Label label_GradualTransitionOptimization;
        private CheckBox checkBox_GclkMutiplier;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayDepth;
        #endregion
        #endregion
    }
}
