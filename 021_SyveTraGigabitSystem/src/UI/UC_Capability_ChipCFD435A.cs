/*
 * A WinForms capability panel, exported through MEF under the UC_Capability_Base contract, that
 * edits scan-board timing: DCLK and GCLK clocks, duty, phase, line blanking, control end point,
 * row change point and sub-fields. It also shows a computed refresh rate and brightness
 * efficiency. Assigning ScanBdProperty or SenderProperty runs UpdateParameters. Once both are set,
 * it rebuilds the choice lists and ranges, loads the stored values into the controls, and lets the
 * decoder type choose which extra panels appear. Control events call Save* methods that write back
 * into the shared ScanBoardProperty, then UpdateCapability recomputes through _chipInfo.ScanBdCap
 * and raises CapValueChanged. While controls are filled in code, _bInitControl is held true so the
 * handlers that check it skip their write-back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MEF exports this type under the base-class contract, so an importing container can pick it
    /// up alongside other capability panels.
    /// </summary>
    [Export(typeof(UI.NewChip.UC_Capability_Base))]
    public class UC_Capability_ChipCFD435A : UI.NewChip.UC_Capability_Base, NewChip.ICapabilityUserControl
    {
        /// <summary>
        /// Supplies ScanBdCap, which UpdateCapability recomputes, and CommonCaculator, which gives
        /// the GCLK figures for the refresh-rate display; created once in the constructor.
        /// </summary>
        private ChipCFD435AInfo _chipInfo = null;
        /// <summary>
        /// Re-entrancy guard. It is set true while code fills combo boxes and numeric controls, so
        /// that the Save* methods which test it do not write half-loaded UI values back into the
        /// property. SaveLineBlank, SaveRowChangePoint, SaveCtrlEndPoint and SavePatrNumPerRef do
        /// not test it.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// Copied into _scanBdProperty.GrayDepth on every UpdateCapability that has both
        /// properties; no method here assigns it, so 13 is what gets written.
        /// </summary>
        byte GrayDepth = 13;
        /// <summary>
        /// Shared model that every Save* method mutates. Nearly all logic is skipped while it is
        /// null.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// Supplies FieldRate for the capability recompute and the refresh-rate text;
        /// UpdateParameters does nothing until it is set.
        /// </summary>
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Its Clock is the numerator for the DCLK text shown when the stored unit cycle has no
        /// entry in the list, so it must be assigned before UpdateParameters runs.
        /// </summary>
        private SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// Pairs each displayed DCLK frequency string with the unit cycle it came from. It is
        /// static, so every instance shares it, and InitClockControl clears and refills it.
        /// </summary>
        private static List<NewChip.ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<NewChip.ShiftClockMapTable>();
        /// <summary>
        /// The GCLK counterpart of the DCLK map, rebuilt by InitGclkClockControl and searched by
        /// SaveGclkClock.
        /// </summary>
        private static List<NewChip.ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<NewChip.ShiftClockMapTable>();
        /// <summary>
        /// Maps the elimination-mode strings "1".."4" to the raw mode values stored in
        /// EliminateMode; rebuilt by InitD7266EliminationMode.
        /// </summary>
        private static List<NewChip.EliminationModeMapTable> stc_EliminationModeMap = new List<NewChip.EliminationModeMapTable>();

        private static List<NewChip.AddedGclkNumberMapTable> stc_AddedGclkNumber = new List<NewChip.AddedGclkNumberMapTable>();
        /// <summary>
        /// Raised by UpdateCapability right after the capability object has been recomputed, so
        /// listeners can read fresh ScanBdCapability figures.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Set by SavePatrNumPerRef to the chosen sub-field count (1, 2, 4 or 8).
        /// </summary>
        private int REFRESH_MULTIPLY;

        private System.ComponentModel.IContainer components = null;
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
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_RefreshRate;
        private System.Windows.Forms.Label label_GCLKMHZ50;
        private Nova.Control.ComboBoxWithTooltip comboBox_gclkFreq;
        private System.Windows.Forms.Label label_gclkFreq50;
        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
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
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.Label label_TDelayNum;
        private System.Windows.Forms.Label label_TDelay;
        private System.Windows.Forms.NumericUpDown numericUpDown_TDelayNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineBlankVoltage;
        private System.Windows.Forms.Label label_LineBlankVoltage;
        private System.Windows.Forms.Panel panel_9739Decode;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan2;
        private System.Windows.Forms.Label label_StartScan2;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartScan1;
        private System.Windows.Forms.Label label_StartScan1;
        private System.Windows.Forms.Panel panel_Decode2012;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminatePotential;
        private System.Windows.Forms.Label label_EliminatePotential;
        private System.Windows.Forms.NumericUpDown numericUpDown_EliminateMode;
        private System.Windows.Forms.Label label_EliminateMode;
        private System.Windows.Forms.Panel panel_Decode2019;
        private System.Windows.Forms.CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationPotentialLevel;
        private System.Windows.Forms.Label label_ShadowEliminationEnhanced;
        private System.Windows.Forms.Label label_lineCPCount501;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineOccation1;
        private System.Windows.Forms.Label label_lineCP51;
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint1;
        private System.Windows.Forms.Label label_ctrlEndPointMax1;
        private System.Windows.Forms.Label label_ctrlEndPoint1;
        private System.Windows.Forms.Panel panel_5958Decode;
        private Nova.Control.ComboBoxWithTooltip comboBox_EliminationMode;
        private System.Windows.Forms.Label label_EliminationMode;
        private System.Windows.Forms.CheckBox checkBox_GclkMutiplier;

        public UC_Capability_ChipCFD435A()
        {
            InitializeComponent();
            // Starts as CFD435A; the ScanBdProperty that is assigned later decides the real
            // decoder and driver branches.
            ChipType = ChipType.Chip_CFD435A;//default
            _chipInfo = new ChipCFD435AInfo();
            // Double buffering cuts repaint flicker when many labels and panels change at once
            // during UpdateParameters.
            this.DoubleBuffered = true;
        }

        #region ICapabilityUserControl Members

        public bool IsLoadingFromFile { get; set; }

        /// <summary>
        /// Write-only. Each assignment reloads the whole panel, and nothing on the panel shows
        /// until SenderProperty has also been set.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // UpdateParameters also calls UpdateCapability when both properties are present.
                // The extra call here still refreshes the numeric text when SenderProperty is
                // still missing.
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Only stored. UpdateShiftClock later dereferences it, so it must be set before the first
        /// full UpdateParameters.
        /// </summary>
        public SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// Same reload as the ScanBdProperty setter, so the two may be assigned in either order.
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
        /// Delegates to IsAllParasValid. That check reflects the validity flags that
        /// SetParametesValid records for each control.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Returns the capability object that UpdateCapability recomputes, so its figures are
        /// current only after the last UpdateCapability.
        /// </summary>
        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Order matters. The Init* calls rebuild lists and ranges, the Update* calls then load
        /// stored values into those lists, and the decoder panels come last. For example,
        /// UpdateShiftClock searches the map that InitClockControl just filled, and
        /// UpdatePhaseControl needs the items InitPhaseControl added.
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                InitGrayDepth();
                InitClockControl();
                InitGclkClockControl();
                InitPhaseControl();
                InitLinkBlankControl();
                InitPartNumPerRef();
                InitialParam();

                // The value loads below go through controls whose change handlers also save and
                // recompute, so the property can be rewritten with clamped values while loading.
                UpdatePatrNumPerRef();
                UpdateLineBlank();
                UpdateCtrlEndPoint();
                UpdateRowChangePoint();
                UpdateRefreshRate();
                UpdateShiftClock();
                UpdatePhaseControl();

                UpdateDutyControl();
                Update18BitUI();
                UpdateGclk();
                // Recomputes before the decoder panels load their own values. The panel controls'
                // handlers then trigger further saves as needed.
                UpdateCapability();
                Update9739DecodeUIShow();
                Update2018DecodeUIShow();
                Updata2012DecodeUIShow();
                Update5958DecodeUIShow();
                UpdateSM5266DecodeUIShow();
                // Runs for every decoder: it clears the elimination-mode list first and shows the
                // combo only for ZD7266.
                InitD7266EliminationMode();
            }
        }


        #endregion

        /// <summary>
        /// Shows the Z9739 panel just below the multiplier checkbox and loads its three values
        /// through clamping properties. Any other decoder hides it.
        /// </summary>
        private void Update9739DecodeUIShow()
        {

            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z9739)
            {
                panel_9739Decode.Visible = true;
                // The panel is placed 5 px under the checkbox, so its location follows that
                // checkbox rather than the designer position.
                panel_9739Decode.Location = new System.Drawing.Point(checkBox_GclkMutiplier.Location.X, checkBox_GclkMutiplier.Location.Y + checkBox_GclkMutiplier.Size.Height + 5);
                // The setter clamps to the control's 0..7 range, and the ValueChanged handler
                // writes the clamped value back. A stored 9, for example, becomes 7 in both the
                // control and the property.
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
        /// Writes the 0..7 voltage level straight back as a byte whenever the control changes.
        /// </summary>
        private void numericUpDown_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.LineBlankVoltage = (byte)numericUpDown_LineBlankVoltage.Value;
        }
        /// <summary>
        /// Stores start scan 1 (designer range 0..31) as a byte.
        /// </summary>
        private void numericUpDown_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan1 = (byte)numericUpDown_StartScan1.Value;
        }

        /// <summary>
        /// Stores start scan 2 (designer range 0..31) as a byte.
        /// </summary>
        private void numericUpDown_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.StartScan2 = (byte)numericUpDown_StartScan2.Value;
        }

        /// <summary>
        /// Shows the SM2018 shadow-elimination controls and loads them. For other decoders the
        /// panel and each of its four controls are hidden.
        /// </summary>
        private void Update2018DecodeUIShow()
        {

            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.SM2018)
                {
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new System.Drawing.Point(checkBox_GclkMutiplier.Location.X, checkBox_GclkMutiplier.Location.Y + checkBox_GclkMutiplier.Size.Height + 5);
                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numericUpDown_ShadowEliminationPotentialLevel.Visible = true;
         
                    // Setting Checked raises CheckedChanged, whose handler stores the same value
                    // back, so the load is idempotent.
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
        /// Mirrors the checkbox into ShadowEliminationEnhancedEnable as soon as it toggles.
        /// </summary>
        private void checkBox_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        /// <summary>
        /// Mirrors the 0..7 potential level into ShadowEliminationPotentialLevel as a byte.
        /// </summary>
        private void numericUpDown_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }
        /// <summary>
        /// Shows the Z2012 elimination panel. It relies on UpdateParameters having checked
        /// _scanBdProperty for null.
        /// </summary>
        private void Updata2012DecodeUIShow()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z2012)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new System.Drawing.Point(checkBox_GclkMutiplier.Location.X , checkBox_GclkMutiplier.Location.Y + checkBox_GclkMutiplier.Size.Height+5);
                // Both values pass through ushort setters that clamp to the designer range 0..3.
                NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        /// <summary>
        /// Stores the Z2012 elimination mode chosen in the numeric control.
        /// </summary>
        private void numericUpDown_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminateMode = (int)numericUpDown_EliminateMode.Value;
        }

        private void numericUpDown_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            // Stores the Z2012 elimination potential chosen in the numeric control.
            _scanBdProperty.EliminatePotential = (int)numericUpDown_EliminatePotential.Value;
        }

        /// <summary>
        /// For Z5958 and Z5958A, shows the fine-tune panel and loads the end point and its two
        /// fine-tune values.
        /// </summary>
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958A)
            {
                panel_5958Decode.Visible = true;
                panel_5958Decode.Location = new System.Drawing.Point(checkBox_GclkMutiplier.Location.X, checkBox_GclkMutiplier.Location.Y + checkBox_GclkMutiplier.Size.Height+5);
                // Loading through the clamping setter may raise ValueChanged, which saves the end
                // point and recomputes the capability.
                NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
                // Run before the fine-tune values are loaded, so both fine-tune controls already
                // carry ranges derived from the current end point, GCLK duty and row change point.
                SaveCtrlEndPoint();
                NumericUpDown_ctrlEndPoint1Value = (ushort)_scanBdProperty.TinyAfterglowMoment;
                NumericUpDown_lineOccation1Value = (ushort)_scanBdProperty.TinyLineFeedMoment;
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }

        /// <summary>
        /// Stores the afterglow fine-tune value, then for the 5958 family re-derives both fine-tune
        /// ranges. The afterglow bound is (BlankUnitNumPerScan − CtrlEndPoint) × GCLKDuty; with
        /// blank 10, end point 7 and duty 2 that is 6.
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.TinyAfterglowMoment = (int)numericUpDown_ctrlEndPoint1.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958A)
            {
                // Row-change fine-tune upper bound = CtrlEndPoint×GCLKDuty + TinyAfterglowMoment −
                // RowChangePoint×GCLKDuty. With 7, 2, 3 and 5 that is 14 + 3 − 10 = 7, shown as
                // "(0~7)".
                label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint*_scanBdProperty.GCLKDuty).ToString() + ")";
                bool bValidation = false;
                // SetValidateControl widens the range to hold an out-of-range value and marks it
                // red, instead of clamping it.
                SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out bValidation);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, bValidation);
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out bValidation);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, bValidation);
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
        /// Stores the line-feed fine-tune value and, for the 5958 family, re-checks it against the
        /// bound that depends on end point, afterglow and row change point.
        /// </summary>
        private void SaveRowChangePoint1()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
            // A negative row change point is reset to 0 in both the main control and the property
            // before the bound is computed.
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            bool bValidation = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958A)
            {
                SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out bValidation);
                // Read back after SetValidateControl, which has assigned the control its value.
                _scanBdProperty.TinyLineFeedMoment = (int)numericUpDown_lineOccation1.Value;
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, bValidation);
            }

        }

        /// <summary>
        /// Z5266 only. Hides the other decoder panels and shows the T-delay control with a maximum
        /// derived from blanking and DCLK cycle. It dereferences _scanBdProperty without a check,
        /// so it relies on the caller.
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5266)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;
                label_TDelay.Visible = true;
                numericUpDown_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;
                // Max = BlankUnitNumPerScan × DclkUnitCycle − 63 − 16 × (8 − ScanType mod 8). With
                // blank 20, cycle 8 and a scan type whose value mod 8 is 4: 160 − 63 − 64 = 33.
                int nMaxValue = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType % 8);
                // When the scan type value is a multiple of 8, the 16× term is dropped. With blank
                // 20 and cycle 8 that gives 97, which the clamp below reduces to 64.
                if ((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8 == 0)
                {
                    nMaxValue = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }
                if (nMaxValue < 1)
                    nMaxValue = 1;
                if (nMaxValue > 64)
                    nMaxValue = 64;
                // The maximum is set before the stored value is loaded, so the setter clamps
                // against the new bound. The ValueChanged handler then stores that clamped value
                // and recomputes.
                numericUpDown_TDelayNum.Maximum = nMaxValue;
                label_TDelayNum.Text = "(1~" + numericUpDown_TDelayNum.Maximum.ToString() + ")";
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

        /// <summary>
        /// Saves the T-delay and its dependent ranges, then recomputes the capability.
        /// </summary>
        private void numericUpDown_TDelayNum_ValueChanged(object sender, EventArgs e)
        {

            SaveLineScanTime();
            UpdateCapability();
        }

        /// <summary>
        /// Skipped while controls are being filled. For Z5266 it stores the T-delay, then refreshes
        /// blank, end-point and line-moment ranges in that order, because each later range reads
        /// what the earlier step stored.
        /// </summary>
        private void SaveLineScanTime()
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5266)
            {
                _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
        }

        /// <summary>
        /// Z5266 line-blank range. Minimum = (1024 + (2×GCLKRate + LineScanTime + 2)×8) / 8 /
        /// GCLKRate using integer division, maximum 300.
        /// </summary>
        private void SetLineBlankValueRange()
        {
            int nValue = 300;
            // Example with GCLKRate 5 and LineScanTime 10: 1024 + 22×8 = 1200, then 1200/8 = 150,
            // then 150/5 = 30, so blanking runs 30..300.
            int nCtrEndPoint = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int MinValue = nCtrEndPoint;
            bool bValidation = false;
            // SetControlValueRange always reports valid and only moves bounds. Changing the bounds
            // makes the NumericUpDown pull its own Value into range.
            SetControlValueRange(numericUpDown_lineBlank, MinValue, nValue, _scanBdProperty.BlankUnitNumPerScan, out bValidation);
            SetParametesValid(SBCapNameType.BlankUnitNum, numericUpDown_lineBlank, bValidation);
            // Reads the value back after the bounds change, so a blanking below the new minimum is
            // stored as that minimum.
            _scanBdProperty.BlankUnitNumPerScan = (int)numericUpDown_lineBlank.Value;
            // The label converts blanking to microseconds as GCLKRate × blank × 8 / 1000; 5 × 40 ×
            // 8 / 1000 shows "(=1.60us)".
            label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * (int)numericUpDown_lineBlank.Value * 8 / 1000f).ToString("f2") + "us)";
        }

        /// <summary>
        /// Z5266 end-point range runs from the line-blank base minimum plus RowChangePoint up to
        /// BlankUnitNumPerScan − 1. With base 30, row change 3 and blank 40 that is 33..39.
        /// </summary>
        private void SetCtrEndPointRange()
        {
            int nCtrEndPoint = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int MinValue = nCtrEndPoint;
            int MaxValue = _scanBdProperty.BlankUnitNumPerScan - 1;
            int temp = MinValue + _scanBdProperty.RowChangePoint;
            bool bValidation = false;
            SetControlValueRange(numericUpDown_ctrlEndPoint, temp, MaxValue, _scanBdProperty.CtrlEndPoint, out bValidation);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_lineBlank, bValidation);
            // Stores whatever value the control holds after its bounds moved.
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            label_ctrlEndPointMax.Text = "(" + numericUpDown_ctrlEndPoint.Minimum.ToString() + "~" + numericUpDown_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// Z5266 row-change range: 0..CtrlEndPoint − base. With end point 35 and base 30 that is
        /// 0..5.
        /// </summary>
        private void SetLineMomentRange()
        {
            int MinValue = 0;
            int nCtrEndPoint = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int MaxValue = nCtrEndPoint;
            int realValuer = _scanBdProperty.CtrlEndPoint - MaxValue;
            bool bValidation = false;
            // If the upper bound comes out negative, SetControlValueRange raises it to the
            // minimum, so the range collapses to 0..0.
            SetControlValueRange(numericUpDown_lineOccation, MinValue, realValuer, _scanBdProperty.RowChangePoint, out bValidation);
            // Read back through the property after the bounds change, so a row change point beyond
            // the new maximum is stored clamped.
            _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;
            label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// Rebuilds the elimination-mode list and shows it only for ZD7266. The list is cleared for
        /// every decoder first.
        /// </summary>
        private void InitD7266EliminationMode()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            comboBox_EliminationMode.Items.Clear();
            stc_EliminationModeMap.Clear();
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.ZD7266)
            {
                label_EliminationMode.Visible = true;
                comboBox_EliminationMode.Visible = true;
                for (int i = 1; i <= 4; ++i)
                {
                    // UI value i maps to raw i + 2, except that 1 maps to 1, giving the pairs 1→1,
                    // 2→4, 3→5 and 4→6.
                    byte nRealValue = (byte)(i + 2);
                    string strUiValue = i.ToString(); ;
                    if (i == 1)
                    {
                        nRealValue = (byte)(i);
                    }
                    // Skips adding a raw value that is already in the map. The four raw values are
                    // distinct, so all four entries are added.
                    bool bFound = false;
                    foreach (NewChip.EliminationModeMapTable stcObj in stc_EliminationModeMap)
                    {
                        if (stcObj.Value == nRealValue)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        comboBox_EliminationMode.Items.Add(strUiValue);
                        NewChip.EliminationModeMapTable stcValueMapTable = new NewChip.EliminationModeMapTable();
                        stcValueMapTable.Value = nRealValue;
                        stcValueMapTable.UIValue = strUiValue;
                        stc_EliminationModeMap.Add(stcValueMapTable);
                    }
                }
                // Selection runs only after the map is complete, because it searches that map.
                UpdateD7266EliminationMode();
            }
            else
            {
                label_EliminationMode.Visible = false;
                comboBox_EliminationMode.Visible = false;
            }
        }

        /// <summary>
        /// Selects the entry whose raw value equals EliminateMode; a stored 5, for example, shows
        /// "3". Under the init flag, so the handler does not write back.
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFoundD7266Mode = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; ++i)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        comboBox_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        bFoundD7266Mode = true;
                        break;
                    }
                }
                if (!bFoundD7266Mode)
                {
                    // An unmatched mode shows the first entry, "1". Because the handler is
                    // suppressed, the property keeps its unmatched value.
                    comboBox_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Maps the chosen display string back to its raw mode value and stores it, ignoring
        /// changes made during init.
        /// </summary>
        private void comboBox_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bInitControl)
            {
                try
                {
                    // -1 means nothing is selected, for example right after the list is cleared.
                    if (comboBox_EliminationMode.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        string strValue = comboBox_EliminationMode.Text;
                        for (int i = 0; i < stc_EliminationModeMap.Count; ++i)
                        {
                            if (stc_EliminationModeMap[i].UIValue == strValue)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                                break;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Recomputes the capability from the current properties and refreshes the derived
        /// displays: gray depth, brightness efficiency, refresh rate and blanking time. Without
        /// both properties it only refreshes numeric text.
        /// </summary>
        public void UpdateCapability()
        {
            UpdateNumberUpDownText();


            if (_scanBdProperty != null && _senderProperty != null)
            {
                _scanBdProperty.GrayDepth = GrayDepth;
                // The recompute must come before the event and the displays below, because they
                // read ScanBdCap's fresh figures.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                Update18BitUI();
                //亮度有效率百分比

                float nBrightEfficiency;
                // A negative efficiency is shown as 0; 0.8765 is shown as "87.65%".
                if (_chipInfo.ScanBdCap.BrightEfficiency >= 0)
                {
                    nBrightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency;
                }
                else
                {
                    nBrightEfficiency = 0;
                }
                label_BrightEcyValue.Text = (nBrightEfficiency * 100).ToString("f2") + "%";
                ///计算刷新率。
                int gclkFreq;
                int realValue;
                int unitCycle;
                // gclkFreq is stored as GclkNumPerScan, and realValue is the divisor of the
                // plain-scan refresh formula below.
                _chipInfo.CommonCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkFreq, out realValue, out unitCycle);
                _scanBdProperty.GclkNumPerScan = (ushort)gclkFreq;

                // Plain scan computes the refresh rate directly. Other scan types take RefNumPerVs
                // from the CFD435A capability object and multiply it by the field rate.
                if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Scan)
                {
                    // refNumPerVs = 125 / GCLKRate × 1e6 / realValue, rounded. With GCLKRate 5 and
                    // realValue 50000: 25 × 1e6 / 50000 = 500.
                    int refNumPerVs = Convert.ToInt32(125f / _scanBdProperty.GCLKRate * 1000000f / realValue);
                    // Integer division truncates the rate to a whole multiple of the field rate.
                    // With 500 and FieldRate 60: 500/60 = 8, and 8 × 60 = 480.
                    string strText = ((refNumPerVs / (int)_senderProperty.FieldRate) * (int)_senderProperty.FieldRate).ToString();
                    // This text box's TextChanged handler saves the GCLK selection and calls
                    // UpdateCapability again when the text changes.
                    numTextBox_RefreshRate.Text = strText;
                }
                else
                {
                    // The cast assumes ScanBdCap is a ChipCFD435AScannerCapability. The product is
                    // truncated to an integer.
                    string strText = ((int)(((ChipCFD435AScannerCapability)_chipInfo.ScanBdCap).RefNumPerVs * _senderProperty.FieldRate)).ToString();
                    numTextBox_RefreshRate.Text = strText;
                }
                label_blankTimeUnit.Text = "(=" + (_scanBdProperty.GCLKRate * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000f).ToString("f2") + "us)";
            }
        }

        /// <summary>
        /// Makes each NumericUpDown's displayed text match its Value. It only walks direct children
        /// of the panel, so controls inside the decoder sub-panels are not touched.
        /// </summary>
        private void UpdateNumberUpDownText()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                NumericUpDown myObj = this.Controls[i] as NumericUpDown;
                if (myObj != null)
                {
                    myObj.Text = myObj.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Flushes every control into the property. The shift clock is saved before the duty
        /// because SaveOccupy derives DclkHigh from DclkUnitCycle, and the GCLK clock before the
        /// GCLK duty because the duty derives from GCLKRate.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveGclkClock();
            SaveCtrlEndPoint();
            SaveGclkOccupy();
            SaveGCLKPhase();
            SaveLineScanTime();
        }

        /// <summary>
        /// Shows the gray depth in bits. With the 18-bit model enabled it adds 2, capped at 16, so
        /// 13 shows "15Bit" and 15 shows "16Bit".
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (_scanBdProperty.Enable18BitModel)
            {
                numTextBox_GrayScale.Text = (_scanBdProperty.GrayDepth + 2 > 16 ? 16 : _scanBdProperty.GrayDepth + 2)
                                            + "Bit";
            }
            else
            {
                numTextBox_GrayScale.Text = _scanBdProperty.GrayDepth + "Bit";
            }
        }


        /// <summary>
        /// Phase items run from 0 to DclkUnitCycle − 1, so an item's index equals its phase value.
        /// SavePhase and SaveShiftClock rely on that.
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                for (byte phase = 0; phase < _scanBdProperty.DclkUnitCycle; phase++)
                {
                    comboBox_Phase.Items.Add(phase.ToString());
                }
            }
        }

        /// <summary>
        /// Lists DCLK frequencies 125 / unitCycle MHz for cycles 64 down to 4, so the list runs
        /// from slowest to fastest.
        /// </summary>
        private void InitClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte nMaxCycle = 64;
                byte nMinCycle = 4;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                for (int unitCycle = nMaxCycle; unitCycle >= nMinCycle; unitCycle--)
                {
                    float value = 125f / unitCycle;
                    string strText = value.ToString("f1");
                    // Cycles that round to the same one-decimal text keep only the first, larger
                    // cycle. 125/64 = 1.95 and 125/63 = 1.98 both show "2.0", so 64 is kept.
                    if (!comboBox_ShiftClock.Items.Contains(strText))
                    {
                        comboBox_ShiftClock.Items.Add(strText);
                        NewChip.ShiftClockMapTable stcClockMapTable = new NewChip.ShiftClockMapTable();
                        stcClockMapTable.Value = (byte)unitCycle;
                        // UIValue is parsed back from the displayed text, so the later exact float
                        // comparison in SaveShiftClock matches the parsed combo text.
                        stcClockMapTable.UIValue = float.Parse(strText);
                        stc_ShiftClockUnitCycle.Add(stcClockMapTable);
                    }
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Selects the DCLK entry for the stored unit cycle. If none exists, it shows
        /// _clkAndPhase.Clock / cycle and flags the value invalid. DclkUnitCycle is read before the
        /// null test, so the caller must supply a property.
        /// </summary>
        private void UpdateShiftClock()
        {
            byte nDateCycle = _scanBdProperty.DclkUnitCycle;
            int curRefreshRate = _clkAndPhase.Clock;
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFoundClock = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == nDateCycle)
                    {
                        // Setting Text on this drop-down list selects the matching item. The
                        // resulting SaveShiftClock call is suppressed by the flag, but its handler
                        // still runs UpdateCapability.
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFoundClock = true;
                        break;
                    }
                }
                if (!bFoundClock)
                {
                    // A cycle that has no list entry, such as 3 (below the minimum of 4), shows
                    // Clock/3 as free text instead of a list item.
                    float vValue = (float)curRefreshRate / nDateCycle;
                    comboBox_ShiftClock.Text = vValue.ToString("f1");
                    SetParametesValid(SBCapNameType.DclkFreq, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkFreq, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }



        /// <summary>
        /// 换行时刻 用于异常处理
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            // Returns the control value as an int.
            get
            {
                return (int)numericUpDown_lineOccation.Value;
            }
            // Assigning an in-range value changes Value, which raises ValueChanged and runs
            // SaveRowChangePoint. Out-of-range values clamp to the nearest bound, so 12 with a
            // maximum of 9 becomes 9.
            set
            {
                // An equal value raises no ValueChanged, so only the displayed text is refreshed.
                if (value == numericUpDown_lineOccation.Value)
                {
                    numericUpDown_lineOccation.Text = numericUpDown_lineOccation.Value.ToString();
                    return;
                }
                if (value > numericUpDown_lineOccation.Maximum)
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
                numericUpDown_lineOccation.Text = numericUpDown_lineOccation.Value.ToString();
            }
        }

        /// <summary>
        /// 行消隐时间
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get
            {
                return (int)numericUpDown_lineBlank.Value;
            }
            // Same clamp-and-assign pattern; a changed value runs SaveLineBlank through
            // ValueChanged.
            set
            {
                if (value == numericUpDown_lineBlank.Value)
                {
                    numericUpDown_lineBlank.Text = numericUpDown_lineBlank.Value.ToString();
                    return;
                }
                if (value > numericUpDown_lineBlank.Maximum)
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
                numericUpDown_lineBlank.Text = numericUpDown_lineBlank.Value.ToString();
            }
        }

        /// <summary>
        /// 余辉控制结束时刻
        /// </summary>
        public int NumericUpDown_ctrlEndPointValue
        {
            get
            {
                return (int)numericUpDown_ctrlEndPoint.Value;
            }
            // Same clamp-and-assign pattern; a changed value runs SaveCtrlEndPoint and a
            // capability recompute.
            set
            {
                if (value == numericUpDown_ctrlEndPoint.Value)
                {
                    numericUpDown_ctrlEndPoint.Text = numericUpDown_ctrlEndPoint.Value.ToString();
                    return;
                }
                if (value > numericUpDown_ctrlEndPoint.Maximum)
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
                numericUpDown_ctrlEndPoint.Text = numericUpDown_ctrlEndPoint.Value.ToString();
            }
        }

        /// <summary>
        /// 行消隐电压
        /// </summary>
        public Byte NumericUpDown_LineBlankVoltageValue
        {
            get
            {
                return (Byte)numericUpDown_LineBlankVoltage.Value;
            }
            // Clamps the byte to the control range (0..7 from the designer). The handler then
            // stores it back.
            set
            {
                if (value == numericUpDown_LineBlankVoltage.Value)
                {
                    numericUpDown_LineBlankVoltage.Text = numericUpDown_LineBlankVoltage.Value.ToString();
                    return;
                }
                if (value > numericUpDown_LineBlankVoltage.Maximum)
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
                numericUpDown_LineBlankVoltage.Text = numericUpDown_LineBlankVoltage.Value.ToString();
            }
        }

        /// <summary>
        /// 起始扫描1
        /// </summary>
        public Byte NumericUpDown_StartScan1Value
        {
            get
            {
                return (Byte)numericUpDown_StartScan1.Value;
            }
            // Clamps to 0..31; a change is stored back by the StartScan1 handler.
            set
            {
                if (value == numericUpDown_StartScan1.Value)
                {
                    numericUpDown_StartScan1.Text = numericUpDown_StartScan1.Value.ToString();
                    return;
                }
                if (value > numericUpDown_StartScan1.Maximum)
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
                numericUpDown_StartScan1.Text = numericUpDown_StartScan1.Value.ToString();
            }
        }
        /// <summary>
        /// 起始扫描2
        /// </summary>
        public Byte NumericUpDown_StartScan2Value
        {
            get
            {
                return (Byte)numericUpDown_StartScan2.Value;
            }
            // Clamps to 0..31; a change is stored back by the StartScan2 handler.
            set
            {
                if (value == numericUpDown_StartScan2.Value)
                {
                    numericUpDown_StartScan2.Text = numericUpDown_StartScan2.Value.ToString();
                    return;
                }
                if (value > numericUpDown_StartScan2.Maximum)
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
                numericUpDown_StartScan2.Text = numericUpDown_StartScan2.Value.ToString();
            }
        }

        /// <summary>
        ///余辉控制结束时间微调
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            get
            {
                return (ushort)numericUpDown_ctrlEndPoint1.Value;
            }
            // Clamps the afterglow fine-tune value; a change runs SaveCtrlEndPoint1, which
            // re-derives both fine-tune ranges.
            set
            {
                if (value == numericUpDown_ctrlEndPoint1.Value)
                {
                    numericUpDown_ctrlEndPoint1.Text = numericUpDown_ctrlEndPoint1.Value.ToString();
                    return;
                }
                if (value > numericUpDown_ctrlEndPoint1.Maximum)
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
                numericUpDown_ctrlEndPoint1.Text = numericUpDown_ctrlEndPoint1.Value.ToString();
            }
        }

        /// <summary>
        ///换行时刻微调
        /// </summary>
        public ushort NumericUpDown_lineOccation1Value
        {
            get
            {
                return (ushort)numericUpDown_lineOccation1.Value;
            }
            // Unlike the other setters, an equal value returns without refreshing the text.
            // Changed values clamp and then run SaveRowChangePoint1.
            set
            {
                if (value == numericUpDown_lineOccation1.Value)
                {
                    return;
                }
                if (value > numericUpDown_lineOccation1.Maximum)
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
                numericUpDown_lineOccation1.Text = numericUpDown_lineOccation1.Value.ToString();
            }
        }
        /// <summary>
        /// 消影模式属性
        /// </summary>
        public ushort NumericUpDown_EliminateModeValue
        {
            get
            {
                return (ushort)numericUpDown_EliminateMode.Value;
            }
            // Clamps the ushort to the control's 0..3 range.
            set
            {
                if (value == numericUpDown_EliminateMode.Value)
                {
                    numericUpDown_EliminateMode.Text = numericUpDown_EliminateMode.Value.ToString();
                    return;
                }
                if (value > numericUpDown_EliminateMode.Maximum)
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
                numericUpDown_EliminateMode.Text = numericUpDown_EliminateMode.Value.ToString();
            }
        }
        /// <summary>
        /// 消影电位属性
        /// </summary>
        public ushort NumericUpDown_EliminatePotentialValue
        {
            get
            {
                return (ushort)numericUpDown_EliminatePotential.Value;
            }
            // Clamps the ushort to the control's 0..3 range.
            set
            {
                if (value == numericUpDown_EliminatePotential.Value)
                {
                    numericUpDown_EliminatePotential.Text = numericUpDown_EliminatePotential.Value.ToString();
                    return;
                }
                if (value > numericUpDown_EliminatePotential.Maximum)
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
                numericUpDown_EliminatePotential.Text = numericUpDown_EliminatePotential.Value.ToString();
            }
        }

        /// <summary>
        /// 是否开启消影增强属性
        /// </summary>
        public Boolean CheckBox_ShadowEliminationEnhancedEnableValue
        {
            get
            {
                return checkBox_ShadowEliminationEnhancedEnable.Checked;
            }
            // Plain pass-through. Changing Checked raises CheckedChanged, which stores it.
            set
            {
                checkBox_ShadowEliminationEnhancedEnable.Checked = value;
            }
        }
        /// <summary>
        /// 消影电位等级属性
        /// </summary>
        public Byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get
            {
                return (byte)numericUpDown_ShadowEliminationPotentialLevel.Value;
            }
            // Clamps to the control's 0..7 range before assigning.
            set
            {
                if (value == numericUpDown_ShadowEliminationPotentialLevel.Value)
                {
                    numericUpDown_ShadowEliminationPotentialLevel.Text = numericUpDown_ShadowEliminationPotentialLevel.Value.ToString();
                    return;
                }
                if (value > numericUpDown_ShadowEliminationPotentialLevel.Maximum)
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
                numericUpDown_ShadowEliminationPotentialLevel.Text = numericUpDown_ShadowEliminationPotentialLevel.Value.ToString();
            }
        }


        /// <summary>
        /// 换行时刻微调
        /// </summary>
        public int NumericUpDown_TDelayNumValue
        {
            get
            {
                return (int)numericUpDown_TDelayNum.Value;
            }
            // Clamps to the range UpdateSM5266DecodeUIShow set (minimum 1, maximum up to 64). A
            // change runs SaveLineScanTime and UpdateCapability.
            set
            {
                if (value == numericUpDown_TDelayNum.Value)
                {
                    numericUpDown_TDelayNum.Text = numericUpDown_TDelayNum.Value.ToString();
                    return;
                }
                if (value > numericUpDown_TDelayNum.Maximum)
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
                numericUpDown_TDelayNum.Text = numericUpDown_TDelayNum.Value.ToString();
            }
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// Free-typed text is routed through the same save-and-recompute path as a list selection,
        /// so each keystroke updates the property.
        /// </summary>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            comboBox_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// On leaving the box, rejects text that is not an integer or lies outside 25..75 and
        /// cancels the focus change. This is stricter than SaveOccupy, which accepts any float.
        /// </summary>
        private void comboBox_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int nOutValue = 0;
            if (!int.TryParse(comboBox_Occupy.Text, out nOutValue))
            {
                e.Cancel = true;
                String strOriginalLanguage = "";
                // The warning text is looked up by key in _hsTable; the literal is used when no
                // translation is found.
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strOriginalLanguage))
                {
                    strOriginalLanguage = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strOriginalLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (nOutValue < 25 || nOutValue > 75)
            {
                e.Cancel = true;
                String strOriginalLanguage = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strOriginalLanguage))
                {
                    strOriginalLanguage = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strOriginalLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// Builds the GCLK frequency list the same way as the DCLK list and preselects the entry
        /// whose unit cycle equals GCLKRate.
        /// </summary>
        private void InitGclkClockControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                byte nMinCycle, nMaxCycle;
                // Index used when no listed cycle matches GCLKRate. That includes a rate whose
                // text was deduplicated away, such as 63, whose "2.0" entry belongs to 64.
                int gclkStep = 10;
                nMaxCycle = 64;
                nMinCycle = 4;
                int gclkIndex = 0;
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();
                for (int unitCycle = nMaxCycle; unitCycle >= nMinCycle; unitCycle--)
                {
                    float value = 125f / unitCycle;
                    string strText = value.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(strText))
                    {
                        comboBox_gclkFreq.Items.Add(strText);
                        NewChip.ShiftClockMapTable stcClockMapTable = new NewChip.ShiftClockMapTable();
                        stcClockMapTable.Value = (byte)unitCycle;
                        stcClockMapTable.UIValue = float.Parse(strText);
                        stc_GCLKlockUnitCycle.Add(stcClockMapTable);
                        if (_scanBdProperty.GCLKRate == unitCycle)
                        {
                            // gclkIndex counts only added entries, so it equals the item's
                            // position in the combo box.
                            gclkStep = gclkIndex;
                        }
                        gclkIndex++;
                    }
                }
                if (comboBox_gclkFreq.Items.Count > gclkStep)
                {
                    // Selected under the init flag, so SaveGclkClock skips; the wired handler
                    // still recomputes the capability.
                    comboBox_gclkFreq.SelectedIndex = gclkStep;
                }
            }
            _bInitControl = false;
        }

        private void UpdateGlockControl()
        {

        }

        /// <summary>
        /// Sets the blanking, end-point and row-change controls. Plain scan forces fixed values and
        /// locks the controls. Other scan types validate the stored values and set the range
        /// labels. Z5266 then replaces the ranges with its own formulas.
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType ==  ScanType.Scan)
            {
                bool bValidation = true;
                // Plain scan fixes blanking 5, end point 4 and row change 3.
                _scanBdProperty.BlankUnitNumPerScan = 5;
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                // Setting these controls raises their change handlers, which also write into the
                // property.
                SetValidateBlinkTime(_scanBdProperty, 5, out bValidation);
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, 4, 4, out bValidation);
                SetValidateControl(numericUpDown_lineOccation, 0, 3, 3, out bValidation);
                // Reasserted after the control updates so that blanking is 5 whatever those
                // handlers stored.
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
                    bool bValidation = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out bValidation);
                    SetParametesValid(SBCapNameType.BlankUnitNum, numericUpDown_lineBlank, bValidation);

                    //情况2：DM9348只支持1-9，所以特殊处理
                    if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MY9348)
                    {
                        // The maximum becomes one above the control's current value, so the spin
                        // box can step up by one at most.
                        numericUpDown_ctrlEndPoint.Maximum = numericUpDown_ctrlEndPoint.Value + 1;
                        label_ctrlEndPointMax.Text = "(1~" + numericUpDown_ctrlEndPoint.Maximum.ToString() + ")";
                    }
                    else
                    {
                        // With blanking 10 the label reads "(1~9)", matching the end-point range
                        // that UpdateCtrlEndPoint applies.
                        label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1) + ")";
                    }

                    //换行时刻
                    label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1) + ")";
                    // Loaded through the clamping setter; a change runs SaveCtrlEndPoint.
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;

                }
            }
            // Z5266 runs after the generic setup so its formula-based ranges override the simple
            // ones.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// Same 0..CtrlEndPoint − base range as SetLineMomentRange. It then loads RowChangePoint
        /// through the clamping setter instead of reading the control back into the property.
        /// </summary>
        private void InitialLineMomentRange()
        {
            int MinValue = 0;
            int nCtrEndPoint = (1024 + (2 * _scanBdProperty.GCLKRate + _scanBdProperty.LineScanTime + 2) * 8) / 8 / _scanBdProperty.GCLKRate;
            int MaxValue = nCtrEndPoint;
            int realValuer = _scanBdProperty.CtrlEndPoint - MaxValue;
            bool bValidation = false;
            SetControlValueRange(numericUpDown_lineOccation, MinValue, realValuer, _scanBdProperty.RowChangePoint, out bValidation);
            label_lineCPCount50.Text = "(" + numericUpDown_lineOccation.Minimum.ToString() + "~" + numericUpDown_lineOccation.Maximum.ToString().ToString() + ")";

            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        /// <summary>
        /// For a CFD435A driver, the multiplier checkbox shows EnGCLKMutiRate from the extended
        /// chip property. The cast assumes ChipPropey is that type.
        /// </summary>
        private void InitialParam()
        {
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_CFD435A)//5A模式倍频与通用模式共用同一开关
            {
                checkBox_GclkMutiplier.Checked = ((ChipCFD435ARGBVExtendProperty)_scanBdProperty.ChipPropey).EnGCLKMutiRate;
            }
        }
        /// <summary>
        /// Fills the sub-field list 1, 2, 4, 8 (data 0..3) and selects the entry whose name equals
        /// SubFields. An unmatched value such as 3 selects "1".
        /// </summary>
        private void InitPartNumPerRef()
        {
            _bInitControl = true;
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 2));
            comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("8", 3));

            // Item display and value come from ComboBoxDataSet's Name and Data properties.
            comboBox_partNumPerRef.DisplayMember = "Name";
            comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty != null)
            {
                int nSelectIndex = -1;
                for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
                {
                    ComboBoxDataSet item = comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;
                    if (item != null)
                    {
                        if (item.Name == _scanBdProperty.SubFields.ToString())
                        {
                            nSelectIndex = i;
                            break;
                        }
                    }
                }
                if (nSelectIndex == -1)
                {
                    // SavePatrNumPerRef ignores the init flag, so this fallback selection can
                    // store 1 into SubFields when the index actually changes.
                    comboBox_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = nSelectIndex;
                }
            }

            _bInitControl = false;
        }

        private void InitGrayDepth()
        {

        }

        private void UpdateRefreshRate()
        {
            _bInitControl = true;
            _bInitControl = false;
        }

        /// <summary>
        /// Shows the stored DCLK phase and flags it invalid when it is not below DclkUnitCycle. For
        /// example, phase 8 with cycle 8 is invalid.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // On a drop-down list, text that matches no item leaves nothing selected.
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Shows the stored DCLK high ratio, valid only inside 25..75 percent.
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int nTemp = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = nTemp.ToString();
                if (nTemp > 75 || nTemp < 25)
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Same name lookup as InitPartNumPerRef but without the init flag, so the selection change
        /// saves and recomputes.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            comboBox_partNumPerRef.Visible = true;
            int nSelectIndex = -1;
            for (int i = 0; i < comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet item = comboBox_partNumPerRef.Items[i] as ComboBoxDataSet;
                if (item != null)
                {
                    if (item.Name == _scanBdProperty.SubFields.ToString())
                    {
                        nSelectIndex = i;
                        break;
                    }
                }
            }
            if (nSelectIndex == -1)
            {
                comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                comboBox_partNumPerRef.SelectedIndex = nSelectIndex;
            }
        }

        /// <summary>
        /// Plain scan forces blanking to 5. Every scan type then checks blanking against the
        /// decoder's minimum and a maximum of 300.
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType ==  ScanType.Scan)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool bValidation = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out bValidation);
            SetParametesValid(SBCapNameType.BlankUnitNum, numericUpDown_lineBlank, bValidation);
        }

        /// <summary>
        /// Checks the row change point against 0..CtrlEndPoint − 1. Skipped for plain scan, whose
        /// values are fixed in InitLinkBlankControl.
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType ==  ScanType.Scan)
            {
                return;
            }
            bool bValidation = true;
            SetValidateControl(numericUpDown_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out bValidation);
            SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, bValidation);
        }

        /// <summary>
        /// Checks the end point against 1..BlankUnitNumPerScan − 1. Skipped for plain scan.
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.ScanType ==  ScanType.Scan)
            {
                return;
            }
            bool bValidation = true;
            SetValidateControl(numericUpDown_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out bValidation);
            SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, bValidation);
        }


        /// <summary>
        /// The blanking minimum is 5, except for serial decoders outside the 5958 family, which
        /// take a minimum from scan type and repeat count. The maximum is always 300.
        /// </summary>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, out bool isValid)
        {
            int minValue = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType))
            {
                if (scanBdProp.StandardLedModuleProp.DecType == DecodeType.Z5958 ||
                    scanBdProp.StandardLedModuleProp.DecType == DecodeType.Z5958A)
                {
                    minValue = 5;
                }
                else
                {
                    minValue = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
                }
            }
            SetValidateControl(numericUpDown_lineBlank, minValue, 300, blankTime, out isValid);
        }

        /// <summary>
        /// Also wired to the GCLK frequency combo's SelectedIndexChanged, so choosing a GCLK
        /// frequency saves GCLKRate and recomputes.
        /// </summary>
        private void numTextBox_RefreshRate_TextChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the blanking and re-derives the dependent ranges before recomputing.
        /// </summary>
        private void numericUpDown_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the row change point, re-checks its range, then recomputes.
        /// </summary>
        private void numericUpDown_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the end point and re-derives both row-change ranges before recomputing.
        /// </summary>
        private void numericUpDown_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the chosen sub-field count, then recomputes.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// Maps the selected DCLK text back to its unit cycle, rebuilds the phase list for that
        /// cycle and keeps the previous phase when it still fits. A parse failure flags the field
        /// invalid and shows the message.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float value = float.Parse(comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                        {
                            // Exact float equality holds because both values come from parsing the
                            // same one-decimal text.
                            if (stc_ShiftClockUnitCycle[i].UIValue == value)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // The index is captured before InitPhaseControl clears the list.
                        int nSeleIndex = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        // A phase that no longer fits moves to the last phase. For example, index
                        // 9 with a new cycle of 8 selects 7.
                        if (nSeleIndex < 0 || nSeleIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = nSeleIndex;
                        }
                        // The index equals the phase value because InitPhaseControl lists phases
                        // in order from 0.
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.DclkFreq, comboBox_ShiftClock, true);
                    }
                }
                catch (System.Exception ex)
                {
                    SetParametesValid(SBCapNameType.DclkFreq, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存GCLK频率
        /// </summary>
        private void SaveGclkClock()
        {
            // Maps the selected GCLK text back to its unit cycle and stores it as GCLKRate. The
            // field is flagged valid even when no entry matches.
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float value = float.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; ++i)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == value)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.GclkFreq, comboBox_gclkFreq, true);
                }
                catch (System.Exception ex)
                {
                    SetParametesValid(SBCapNameType.GclkFreq, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            // Parses the DCLK duty as a float. An out-of-range number is flagged invalid but still
            // saved as 75; non-numeric text is flagged and nothing is saved.
            if (!_bInitControl)
            {
                try
                {
                    float nTemp;
                    if (float.TryParse(comboBox_Occupy.Text, out nTemp))
                    {
                        if (nTemp > 75 || nTemp < 25)
                        {
                            nTemp = 75;
                            SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DclkOccupy, comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // The byte cast truncates the percentage, so 33.7 is stored as 33.
                        _scanBdProperty.DclkHighRatio = (byte)nTemp;
                        // DclkHigh = ratio × DclkUnitCycle / 100, rounded by Convert.ToByte to the
                        // nearest even on ties: 50 with cycle 10 gives 5, and 50 with cycle 5
                        // gives 2.5, which becomes 2.
                        byte DclkHigh = Convert.ToByte((nTemp * _scanBdProperty.DclkUnitCycle) / 100f);
                        // Capped so at least one cycle stays low. 75 with cycle 4 gives 3, which
                        // equals the cap of 3.
                        DclkHigh = (byte)Math.Min(DclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = DclkHigh;
                    }
                }
                catch (System.Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Stores the selected index as the phase, skipping init-time selections.
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Parses the selected item's name as the sub-field count (1, 2, 4 or 8) and stores it.
        /// With no selection it stores 1.
        /// </summary>
        private void SavePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            Int32 partNumberPerScan = 1;
            Int32 realPartNumberPerScan = 0;
            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ///因为扫描板默认是1个料片一个刷新， 所以不需要处理
                ComboBoxDataSet cbd = comboBox_partNumPerRef.SelectedItem as ComboBoxDataSet;

                if (cbd != null)
                {
                    partNumberPerScan = Convert.ToInt32(cbd.Name);
                    realPartNumberPerScan = (Int32)cbd.Data;
                }
            }
            REFRESH_MULTIPLY = partNumberPerScan;
            _scanBdProperty.SubFields = (byte)(partNumberPerScan);
            // When the extended CFD435A chip property is present, its SubField is kept equal to
            // SubFields.
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipCFD435ARGBVExtendProperty)
            {
                ((ChipCFD435ARGBVExtendProperty)_scanBdProperty.ChipPropey).SubField = (byte)_scanBdProperty.SubFields;
            }
        }

        /// <summary>
        /// Stores the blanking, then re-derives dependent ranges by decoder. Z5266 uses its formula
        /// ranges, Z9739 stops here, and the others bound the end point to 1..blank − 1.
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.BlankUnitNumPerScan = NumericUpDown_lineBlankValue;

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5266)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z9739)
            {
                return;
            }
            else
            {
                bool bValidation = false;
                // With blanking 10 the end-point label reads "(1~9)".
                label_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, out bValidation);
                SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, bValidation);
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958A)
                {
                    // 5958 afterglow fine-tune bound = (blank − end point) × GCLKDuty. With 10, 7
                    // and 2 that is "(0~6)".
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                    bValidation = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out bValidation);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, bValidation);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out bValidation);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, bValidation);
                }
                else
                {
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, out bValidation);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, bValidation);
                }
            }
        }

        /// <summary>
        /// Stores the row change point and clamps a negative value to 0. Z5266 then re-derives the
        /// end-point range, which depends on the row change point.
        /// </summary>
        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.RowChangePoint = (int)numericUpDown_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numericUpDown_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5266)
            {
                SetCtrEndPointRange();
            }
            else if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z9739)
            {
                return;
            }
            else
            {
                bool bValidation = false;
                // Non-Z5266 decoders bound the row change point to 0..CtrlEndPoint − 1, widening
                // and marking red when the value lies outside.
                SetValidateControl(numericUpDown_lineOccation, 0, (_scanBdProperty.CtrlEndPoint - 1), _scanBdProperty.RowChangePoint, out bValidation);
                SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, bValidation);
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958A)
                {
                    // The 5958 line-feed fine-tune bound shrinks as the row change point grows.
                    // Each extra step lowers it by GCLKDuty.
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out bValidation);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, bValidation);
                }
            }

        }

        /// <summary>
        /// Stores the end point and updates everything bounded by it: the row-change label, the
        /// Z5266 ranges, or the 5958 fine-tune ranges plus both main controls.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            _scanBdProperty.CtrlEndPoint = (int)numericUpDown_ctrlEndPoint.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z9739)
            {
                return;
            }
            // With an end point of 7 the label reads "(0~6)". Z9739 has already returned before
            // this point.
            label_lineCPCount50.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5266)
            {
                SetCtrEndPointRange();
                SetLineMomentRange();
            }
            else
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.Z5958A)
                {
                    label_ctrlEndPointMax1.Text = "(0~" + (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty).ToString() + ")";
                    label_lineCPCount501.Text = "(0~" + (_scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty).ToString() + ")";

                    bool bValidation = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint1, 0, _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.GCLKDuty - _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyAfterglowMoment, out bValidation);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint1, bValidation);
                    SetValidateControl(numericUpDown_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.GCLKDuty + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.GCLKDuty, _scanBdProperty.TinyLineFeedMoment, out bValidation);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation1, bValidation);
                }

                // Always true here, because Z9739 returned earlier.
                if (_scanBdProperty.StandardLedModuleProp.DecType != DecodeType.Z9739)
                {
                    bool bValidation = false;
                    SetValidateControl(numericUpDown_ctrlEndPoint, 1, (_scanBdProperty.BlankUnitNumPerScan - 1), _scanBdProperty.CtrlEndPoint, out bValidation);
                    SetParametesValid(SBCapNameType.CtrlEndPoint, numericUpDown_ctrlEndPoint, bValidation);
                    SetValidateControl(numericUpDown_lineOccation, 0, (_scanBdProperty.CtrlEndPoint - 1), _scanBdProperty.RowChangePoint, out bValidation);
                    SetParametesValid(SBCapNameType.RowChangePoint, numericUpDown_lineOccation, bValidation);
                }
            }
        }

        /// <summary>
        /// Applies a range and a value without clamping. An out-of-range value moves only the bound
        /// it breaks, the control turns red, and the result is invalid. The other bound keeps its
        /// previous setting.
        /// </summary>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool errorFlag = false;
                NumericUpDown nud = (NumericUpDown)ctrl;
                if (realValue > maxValue)
                {
                    // Example: range 1..9 with value 12 sets Maximum to 12, and the control shows
                    // 12 in red.
                    nud.Maximum = realValue;
                    errorFlag = true;
                }
                else if (realValue < minValue)
                {
                    nud.Minimum = realValue;
                    errorFlag = true;
                }
                else
                {
                    // Maximum is set before Minimum. If the new minimum were above the old
                    // maximum, setting Minimum first would be adjusted by the control.
                    nud.Maximum = maxValue;
                    nud.Minimum = minValue;
                }

                if (errorFlag)
                {
                    nud.ForeColor = System.Drawing.Color.Red;
                    isValidate = false;
                }
                else
                {
                    nud.ForeColor = System.Drawing.Color.Black;
                }
                // Value is assigned after the bounds so it always lies inside them and the
                // assignment does not throw.
                nud.Value = realValue;
                nud.Text = nud.Value.ToString();
            }
        }


        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        /// <summary>
        /// Stores the 0..9 GCLK phase unless controls are being filled.
        /// </summary>
        private void SaveGCLKPhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.GCLKPhase = (byte)numericUpDown_GCLKPhase.Value;
                }
            }
        }


        /// <summary>
        /// Loads the GCLK phase and duty under the init flag so their handlers do not write back.
        /// </summary>
        private void UpdateGclk()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int gclkPhase = _scanBdProperty.GCLKPhase;
                // A stored phase outside the control's 0..9 range is shown as 5, and the property
                // keeps its own value.
                if (gclkPhase < 0 || gclkPhase > 9)
                {
                    gclkPhase = 5;
                }
                numericUpDown_GCLKPhase.Value = gclkPhase;
                ///占空比计算方法 参考CFD210文档，3.21.5 GCLK信号相关组件>GCLK：移位时钟输出控制器>Register 0
                int gclkDuty = _scanBdProperty.GCLKDuty;
                // Duty percent = GCLKDuty / GCLKRate × 100, truncated. With duty 3 and rate 8,
                // 37.5 shows 37.
                int realOccupy = (int)(gclkDuty / (float)_scanBdProperty.GCLKRate * 100);
                // The displayed percentage is clamped to 25..75 to match the list's range, even
                // when the stored duty is outside it.
                if (realOccupy < 25)
                {
                    realOccupy = 25;
                }
                if (realOccupy > 75)
                {
                    realOccupy = 75;
                }
                comboBoxWithTooltip_GCLKOccupy.Text = realOccupy.ToString();
            }
            _bInitControl = false;
        }

        private int GetRealValue(int occupy)
        {
            int realValue = 50;
            if (occupy > 76 || occupy < 24)
                realValue = 50;

            if (occupy <= 76 && occupy >= 74)
                realValue = 75;

            if (occupy <= 51 && occupy >= 49)
                realValue = 50;

            if (occupy <= 26 && occupy >= 24)
                realValue = 25;
            return realValue;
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
        /// Converts the GCLK duty percent into a duty count of GCLK cycles. Unparsable text leaves
        /// 0, which is flagged invalid and leaves GCLKDuty unchanged.
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    ///占空比计算方法 参考CFD210文档，3.21.5 GCLK信号相关组件>GCLK：移位时钟输出控制器>Register 0
                    float realOccupy;
                    float.TryParse(comboBoxWithTooltip_GCLKOccupy.Text, out realOccupy);
                    if (realOccupy > 75 || realOccupy < 25)
                    {
                        SetParametesValid(SBCapNameType.GclkOccupy, comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.GclkOccupy, comboBoxWithTooltip_GCLKOccupy, true);
                        // Duty = percent × GCLKRate / 100, rounded by Convert.ToByte to the
                        // nearest even on ties. With 50 and rate 5, 2.5 becomes 2.
                        byte gclkDuty = Convert.ToByte(realOccupy * _scanBdProperty.GCLKRate / 100);
                        _scanBdProperty.GCLKDuty = gclkDuty;
                    }
                }
            }
        }

        /// <summary>
        /// 设置控件值得范围值
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="realValue"></param>
        /// <param name="isValidate"></param>
        private void SetControlValueRange(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            // Moves only the bounds and always reports valid; the realValue argument is not
            // applied. The NumericUpDown pulls its Value into the new bounds itself.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                NumericUpDown nud = (NumericUpDown)ctrl;
                // An inverted range collapses to one value. With min 30 and max 20 it becomes
                // 20..20; with min 0 and max −5, max is raised to 0, giving 0..0.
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
                nud.Maximum = maxValue;
                nud.Minimum = minValue;
                nud.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void SaveGrayDepth()
        {

        }

        /// <summary>
        /// Handles Click rather than CheckedChanged, so setting Checked in code (as InitialParam
        /// does) does not write back. User clicks store the multiplier flag for CFD435A drivers and
        /// then recompute.
        /// </summary>
        private void checkBox_GclkMutiplier_Click(object sender, EventArgs e)
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_CFD435A)//5A模式倍频与通用模式共用同一开关
            {
                ((ChipCFD435ARGBVExtendProperty)_scanBdProperty.ChipPropey).EnGCLKMutiRate = checkBox_GclkMutiplier.Checked;
            }
            UpdateCapability();
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only when called from Dispose, not from
            // a finalizer.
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
            this.label_StartScan2 = new System.Windows.Forms.Label();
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
            this.checkBox_GclkMutiplier = new System.Windows.Forms.CheckBox();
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
            this.SuspendLayout();
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(477, 106);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(94, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 266;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_TextChanged);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(575, 106);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(75, 20);
            this.label_GCLKOccupyLable.TabIndex = 268;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(322, 106);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(110, 20);
            this.label_GCLKOccupy.TabIndex = 267;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(100, 85);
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
            this.label__GCLKPhase.Location = new System.Drawing.Point(200, 85);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(65, 20);
            this.label__GCLKPhase.TabIndex = 265;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(10, 85);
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
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(477, 56);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(94, 20);
            this.comboBox_partNumPerRef.TabIndex = 224;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_blankTimeUnit
            // 
            this.label_blankTimeUnit.AutoEllipsis = true;
            this.label_blankTimeUnit.Location = new System.Drawing.Point(205, 109);
            this.label_blankTimeUnit.Name = "label_blankTimeUnit";
            this.label_blankTimeUnit.Size = new System.Drawing.Size(111, 20);
            this.label_blankTimeUnit.TabIndex = 250;
            this.label_blankTimeUnit.Text = "ms";
            this.label_blankTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(478, 130);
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
            this.label_ctrlEndPointMax.Location = new System.Drawing.Point(576, 130);
            this.label_ctrlEndPointMax.Name = "label_ctrlEndPointMax";
            this.label_ctrlEndPointMax.Size = new System.Drawing.Size(68, 20);
            this.label_ctrlEndPointMax.TabIndex = 249;
            this.label_ctrlEndPointMax.Text = "(1~9)";
            this.label_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(322, 131);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 248;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_RefreshRate
            // 
            this.numTextBox_RefreshRate.Enabled = false;
            this.numTextBox_RefreshRate.Location = new System.Drawing.Point(100, 10);
            this.numTextBox_RefreshRate.Name = "numTextBox_RefreshRate";
            this.numTextBox_RefreshRate.Size = new System.Drawing.Size(95, 21);
            this.numTextBox_RefreshRate.TabIndex = 216;
            this.numTextBox_RefreshRate.Text = "4";
            this.numTextBox_RefreshRate.TextChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_GCLKMHZ50
            // 
            this.label_GCLKMHZ50.AutoEllipsis = true;
            this.label_GCLKMHZ50.Location = new System.Drawing.Point(578, 80);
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
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(477, 82);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(94, 20);
            this.comboBox_gclkFreq.TabIndex = 226;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.numTextBox_RefreshRate_TextChanged);
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(323, 80);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(110, 20);
            this.label_gclkFreq50.TabIndex = 246;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(477, 5);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(94, 21);
            this.numTextBox_GrayScale.TabIndex = 222;
            this.numTextBox_GrayScale.Text = "4";
            // 
            // numericUpDown_lineOccation
            // 
            this.numericUpDown_lineOccation.Location = new System.Drawing.Point(100, 134);
            this.numericUpDown_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_lineOccation.Name = "numericUpDown_lineOccation";
            this.numericUpDown_lineOccation.Size = new System.Drawing.Size(96, 21);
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
            this.numericUpDown_lineBlank.Location = new System.Drawing.Point(100, 109);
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
            this.numericUpDown_lineBlank.Size = new System.Drawing.Size(96, 21);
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
            this.label_lineCPCount50.Location = new System.Drawing.Point(201, 134);
            this.label_lineCPCount50.Name = "label_lineCPCount50";
            this.label_lineCPCount50.Size = new System.Drawing.Size(68, 20);
            this.label_lineCPCount50.TabIndex = 244;
            this.label_lineCPCount50.Text = "(0~9)";
            this.label_lineCPCount50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(8, 133);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(82, 20);
            this.label_lineCP50.TabIndex = 243;
            this.label_lineCP50.Text = "换行时刻:";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(322, 56);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(110, 20);
            this.label_lineMultiple50.TabIndex = 242;
            this.label_lineMultiple50.Text = "换行倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(8, 109);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(82, 20);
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
            this.comboBox_Occupy.Location = new System.Drawing.Point(477, 32);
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
            this.label_OccupyPercent50.Location = new System.Drawing.Point(575, 32);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(69, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(322, 32);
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
            this.label_GrayScale50.Location = new System.Drawing.Point(322, 7);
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
            this.label_BrightEcyValue.Location = new System.Drawing.Point(99, 164);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(9, 164);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 19);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(577, 157);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 278;
            this.label_TDelayNum.Text = "(1~9)";
            // 
            // label_TDelay
            // 
            this.label_TDelay.AutoEllipsis = true;
            this.label_TDelay.Location = new System.Drawing.Point(322, 160);
            this.label_TDelay.Name = "label_TDelay";
            this.label_TDelay.Size = new System.Drawing.Size(83, 12);
            this.label_TDelay.TabIndex = 277;
            this.label_TDelay.Text = "换行时刻微调:";
            // 
            // numericUpDown_TDelayNum
            // 
            this.numericUpDown_TDelayNum.Location = new System.Drawing.Point(478, 153);
            this.numericUpDown_TDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TDelayNum.Name = "numericUpDown_TDelayNum";
            this.numericUpDown_TDelayNum.Size = new System.Drawing.Size(95, 21);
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
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(9, 53);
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
            this.panel_9739Decode.Controls.Add(this.label_StartScan2);
            this.panel_9739Decode.Controls.Add(this.numericUpDown_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Location = new System.Drawing.Point(3, 283);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(264, 84);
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
            // label_StartScan2
            // 
            this.label_StartScan2.AutoEllipsis = true;
            this.label_StartScan2.Location = new System.Drawing.Point(10, 28);
            this.label_StartScan2.Name = "label_StartScan2";
            this.label_StartScan2.Size = new System.Drawing.Size(78, 20);
            this.label_StartScan2.TabIndex = 215;
            this.label_StartScan2.Text = "起始扫描2:";
            this.label_StartScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.label_StartScan1.Location = new System.Drawing.Point(9, 2);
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
            this.panel_Decode2012.Location = new System.Drawing.Point(3, 221);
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
            this.panel_Decode2019.Location = new System.Drawing.Point(315, 229);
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
            this.panel_5958Decode.Location = new System.Drawing.Point(315, 175);
            this.panel_5958Decode.Name = "panel_5958Decode";
            this.panel_5958Decode.Size = new System.Drawing.Size(329, 59);
            this.panel_5958Decode.TabIndex = 330;
            this.panel_5958Decode.Visible = false;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(6, 7);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 246;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(262, 2);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(64, 20);
            this.label_ctrlEndPointMax1.TabIndex = 247;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ctrlEndPoint1
            // 
            this.numericUpDown_ctrlEndPoint1.Location = new System.Drawing.Point(163, 3);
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
            this.label_lineCP51.Location = new System.Drawing.Point(7, 31);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 249;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_lineOccation1
            // 
            this.numericUpDown_lineOccation1.Location = new System.Drawing.Point(162, 30);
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
            this.label_lineCPCount501.Size = new System.Drawing.Size(66, 20);
            this.label_lineCPCount501.TabIndex = 250;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_EliminationMode
            // 
            this.comboBox_EliminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EliminationMode.FormattingEnabled = true;
            this.comboBox_EliminationMode.Location = new System.Drawing.Point(477, 297);
            this.comboBox_EliminationMode.Name = "comboBox_EliminationMode";
            this.comboBox_EliminationMode.Size = new System.Drawing.Size(93, 20);
            this.comboBox_EliminationMode.TabIndex = 332;
            this.comboBox_EliminationMode.Visible = false;
            this.comboBox_EliminationMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_EliminationMode_SelectedIndexChanged);
            // 
            // label_EliminationMode
            // 
            this.label_EliminationMode.AutoEllipsis = true;
            this.label_EliminationMode.Location = new System.Drawing.Point(321, 296);
            this.label_EliminationMode.Name = "label_EliminationMode";
            this.label_EliminationMode.Size = new System.Drawing.Size(84, 20);
            this.label_EliminationMode.TabIndex = 333;
            this.label_EliminationMode.Text = "消隐模式:";
            this.label_EliminationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_EliminationMode.Visible = false;
            // 
            // checkBox_GclkMutiplier
            // 
            this.checkBox_GclkMutiplier.AutoSize = true;
            this.checkBox_GclkMutiplier.Location = new System.Drawing.Point(10, 193);
            this.checkBox_GclkMutiplier.Name = "checkBox_GclkMutiplier";
            this.checkBox_GclkMutiplier.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GclkMutiplier.TabIndex = 338;
            this.checkBox_GclkMutiplier.Text = "倍频";
            this.checkBox_GclkMutiplier.UseVisualStyleBackColor = true;
            this.checkBox_GclkMutiplier.Click += new System.EventHandler(this.checkBox_GclkMutiplier_Click);
            // 
            // UC_Capability_ChipCFD435A
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.checkBox_GclkMutiplier);
            this.Controls.Add(this.panel_5958Decode);
            this.Controls.Add(this.panel_9739Decode);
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
            this.Name = "UC_Capability_ChipCFD435A";
            this.Size = new System.Drawing.Size(690, 394);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        /// <summary>
        /// Explicit interface implementation that forwards to the inherited IsUseDSignal member in
        /// both directions.
        /// </summary>
        bool NewChip.ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return this.IsUseDSignal; ;
            }
            set
            {
                this.IsUseDSignal = value;
            }
        }
    }
}
